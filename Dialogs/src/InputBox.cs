using System;
using System.Windows.Forms;

namespace Dialogs
{
	/// <summary>
	/// Shows frmInputBox modally and returns the entry converted to the asked type.
	/// </summary>
	public static class InputBox
	{
		public static string InvalidDataErrorMessage = "Въведените данни са невалидни.\nМоля, опитайте пак." ;
		public static string InvalidDataErrorCaption = "Невалидни данни" ;

		/// <summary>
		/// Returns null when the box took nothing (Escape, the close button or an empty entry).
		/// </summary>
		public static object Show(Type type, string caption)
		{
			using (frmInputBox frm = new frmInputBox(type, caption))
			{
				frm.ShowDialog() ;
				return frm.result ;
			}
		}
	}
}
