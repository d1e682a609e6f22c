using System;
using System.Globalization;
using System.Threading;
using Welsabex;
using Xunit;

[Collection("Welsabex")]
public class GlobalsTests
{
    [Fact]
    public void RegisterApplicationRefusedLeavesTheRegistrationAsItWas()
    {
        Solar.Solarcontrol control = globals.oSolar;
        globals.oSolar = new Stubs.Solarcontrol();
        globals.ProductSerial = globals.oSolar.GenerateSerial(null, null);
        globals.RegType = RegistrationType.Trial;
        Functions.RegisterApplication("1234-5678");
        Assert.Equal(RegistrationType.Trial, globals.RegType);
        globals.oSolar = control;
    }

    // globals reads the culture once, so each culture gets a domain of its own.
    [Theory]
    [InlineData("bg-BG", ",", ".")]
    [InlineData("en-US", ".", ",")]
    public void DecimalSeparatorsSwapForTheCulture(string culture, string decPoint, string falseDecPoint)
    {
        AppDomain domain = AppDomain.CreateDomain(culture, null, AppDomain.CurrentDomain.SetupInformation);
        domain.SetData("culture", culture);
        domain.DoCallBack(SetCulture);
        domain.DoCallBack(ReadSeparators);
        Assert.Equal(new[] { decPoint, falseDecPoint }, (string[])domain.GetData("separators"));
        Assert.Equal(new[] { 1.5f, 1.5f }, (float[])domain.GetData("quantities"));
        AppDomain.Unload(domain);
    }

    // A call of its own: globals may start as soon as ReadSeparators is compiled.
    static void SetCulture()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo((string)AppDomain.CurrentDomain.GetData("culture"));
    }

    static void ReadSeparators()
    {
        AppDomain.CurrentDomain.SetData("separators", new[] { globals.DecPoint, globals.FalseDecPoint });
        // As frmBuyReceipt reads a quantity: either separator gives the same number.
        AppDomain.CurrentDomain.SetData("quantities", new[] {
            Convert.ToSingle("1.5".Replace(globals.FalseDecPoint, globals.DecPoint)),
            Convert.ToSingle("1,5".Replace(globals.FalseDecPoint, globals.DecPoint)) });
    }
}
