using System;
using System.Windows.Forms;
using Dialogs;

namespace DialogsExample
{
	/// <summary>
	/// Asks for a whole number and a date, shows both with Yes, No and Cancel and reports the
	/// button that ended the box.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles() ;
			object number = InputBox.Show(typeof(int), "Въведете цяло число") ;
			object date = InputBox.Show(typeof(DateTime), "Изберете дата") ;
			DialogResult dr = MsgBox.Show("Число: " + number + "\nДата: " + date + "\n\nВерни ли са данните ?",
				"Въведени данни", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) ;
			MsgBox.Show("Кутията завърши с бутон " + dr + ".", "Резултат", MessageBoxButtons.OK, MessageBoxIcon.Information) ;
		}
	}
}
