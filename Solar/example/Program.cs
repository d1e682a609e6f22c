using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SolarExample
{
	internal static class Program
	{
		// Creates the licensing control by its ProgId, as the program does, and shows what it says.
		[STAThread]
		private static void Main()
		{
			Solar.Solarcontrol oSolar = (Solar.Solarcontrol)Interaction.CreateObject("Solar.Solarcontrol", "");
			MessageBox.Show("Регистрация: " + oSolar.CheckAppRegistration() + "\nСериен номер: " + oSolar.GenerateSerial(oSolar.ApplicationName, oSolar.ApplicationKey), "Solar");
		}
	}
}
