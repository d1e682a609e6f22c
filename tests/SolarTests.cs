/*
 * Checks that __Solarcontrol_EventProvider carries handlers over an in-memory connection point.
 * Each test hands a Source to the provider, adds or removes handlers through the
 * __Solarcontrol_Event view, and then either raises calls on the advised sinks or inspects which
 * cookies were unadvised.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Solar;
using Xunit;

public class SolarTests
{
    // Plays the control: one connection point that numbers the sinks advised on it from 1.
    private class Source : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Holds the interface id last passed to FindConnectionPoint, so a test can check which id
        /// the provider asked for.
        /// </summary>
        public Guid Asked;
        /// <summary>
        /// Keyed by cookie; Advise casts each sink to __Solarcontrol, so a sink lacking that
        /// interface fails there with InvalidCastException.
        /// </summary>
        public readonly Dictionary<int, __Solarcontrol> Sinks = new Dictionary<int, __Solarcontrol>();
        /// <summary>
        /// Cookies in the order Unadvise received them, so tests can compare against exact
        /// sequences.
        /// </summary>
        public readonly List<int> Unadvised = new List<int>();
        /// <summary>
        /// Pre-incremented in Advise, so the first sink gets cookie 1 and the second gets 2.
        /// </summary>
        private int next;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++next; Sinks[pdwCookie] = (__Solarcontrol)pUnkSink; }
        public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); Unadvised.Add(dwCookie); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

        /// <summary>
        /// Copies the sinks first, so a call that advises or unadvises does not change the
        /// dictionary while it is being enumerated.
        /// </summary>
        public void Raise(Action<__Solarcontrol> call) { foreach (__Solarcontrol sink in new List<__Solarcontrol>(Sinks.Values)) call(sink); }
    }

    [Fact]
    public void EventsReachTheirHandlersThroughTheSourceInterface()
    {
        Source source = new Source();
        __Solarcontrol_Event events = new __Solarcontrol_EventProvider(source);
        string days = null;
        int firstUses = 0;
        events.ComputerHasBeenBackDated += d => days = d;
        events.FirstTimeUse += () => firstUses++;

        source.Raise(s => s.ComputerHasBeenBackDated("3"));
        source.Raise(s => s.FirstTimeUse());

        Assert.Equal(typeof(__Solarcontrol).GUID, source.Asked);
        Assert.Equal("3", days);
        Assert.Equal(1, firstUses);
    }

    [Fact]
    public void RemovingAHandlerUnadvisesItsSinkAndOnlyTheLastReleasesThePoint()
    {
        Source source = new Source();
        __Solarcontrol_Event events = new __Solarcontrol_EventProvider(source);
        int calls = 0;
        // Added in this order, first gets cookie 1 and second gets cookie 2.
        __Solarcontrol_FirstTimeUseEventHandler first = () => { }, second = () => calls++;
        events.FirstTimeUse += first;
        events.FirstTimeUse += second;

        events.FirstTimeUse -= first;
        source.Raise(s => s.FirstTimeUse());
        Assert.Equal(new[] { 1 }, source.Unadvised);
        Assert.Equal(1, calls);

        // The last one releases the point, and ReleaseComObject refuses this managed one.
        Assert.Throws<ArgumentException>(() => events.FirstTimeUse -= second);
        // Cookie 2 is recorded even though the removal threw, so the unadvise runs before the
        // failing release.
        Assert.Equal(new[] { 1, 2 }, source.Unadvised);
    }

    [Fact]
    public void DisposeUnadvisesEverySinkStillHeld()
    {
        Source source = new Source();
        __Solarcontrol_EventProvider provider = new __Solarcontrol_EventProvider(source);
        __Solarcontrol_Event events = provider;
        events.ComputerHasBeenBackDated += d => { };
        events.FirstTimeUse += () => { };

        provider.Dispose();

        // One sink per event: ComputerHasBeenBackDated received cookie 1 and FirstTimeUse received
        // cookie 2.
        Assert.Equal(new[] { 1, 2 }, source.Unadvised);
        Assert.Empty(source.Sinks);
    }
}
