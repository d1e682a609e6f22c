using System;
using System.Windows.Forms;

namespace Dialogs
{
	/// <summary>
	/// Shows frmMsgBox modally, with Bulgarian button captions.
	/// </summary>
	public static class MsgBox
	{
		// A box adds its buttons to its Controls and disposes them with itself, so every box gets
		// fresh ones. Tag holds the DialogResult that frmMsgBox.Button_Click reads.
		internal static Button btnOK { get { return CreateButton("OK", DialogResult.OK) ; } }
		internal static Button btnCancel { get { return CreateButton("Отказ", DialogResult.Cancel) ; } }
		internal static Button btnYes { get { return CreateButton("Да", DialogResult.Yes) ; } }
		internal static Button btnNo { get { return CreateButton("Не", DialogResult.No) ; } }
		internal static Button btnRetry { get { return CreateButton("Опитай пак", DialogResult.Retry) ; } }
		internal static Button btnAbort { get { return CreateButton("Прекрати", DialogResult.Abort) ; } }
		internal static Button btnIgnore { get { return CreateButton("Пропусни", DialogResult.Ignore) ; } }

		private static Button CreateButton(string text, DialogResult result)
		{
			Button btn = new Button() ;
			btn.Text = text ;
			btn.Tag = result ;
			btn.UseVisualStyleBackColor = true ;
			return btn ;
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (frmMsgBox frm = new frmMsgBox(text, caption, buttons, icon, MessageBoxDefaultButton.Button1))
			{
				return frm.ShowDialog() ;
			}
		}
	}
}
