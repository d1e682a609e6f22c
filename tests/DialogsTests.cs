/*
 * Drives the message and input boxes through the Modal helpers: Modal.Run gets the call that shows
 * a box and then the steps to take on each window that opens. The tests check the results the
 * boxes return, how typed text is filtered and converted, and which button is the default. They
 * also check how Escape and Alt+F4 behave, using reflection to call protected methods so keys can
 * be fed without a real keyboard.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dialogs;
using Xunit;

// Application.OpenForms is process-wide, so these stay out of parallel runs with other boxes.
[Collection("Welsabex")]
public class DialogsTests
{
	/// <summary>
	/// These are looked up once and reused. They let the tests call the protected key handlers
	/// directly.
	/// </summary>
	static readonly MethodInfo ProcessCmdKey = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
	static readonly MethodInfo OnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

	[Fact]
	public void MsgBoxEndsWithTheClickedButton()
	{
		// A second box must work as well as the first.
		for (int i = 0; i < 2; i++)
			Assert.Equal(DialogResult.No, Modal.Run(() => MsgBox.Show("Запис ?", "Въпрос", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question), f => Modal.Press(f, "Не")));
	}

	[Fact]
	public void InputBoxReturnsTheEntryAsTheAskedType()
	{
		object result = Modal.Run(() => InputBox.Show(typeof(int), "Число"), f => Modal.Enter(f, "-42"));
		Assert.Equal(-42, Assert.IsType<int>(result));

		// Escape closes the box as cancelled, so its caller takes nothing.
		using (frmInputBox box = new frmInputBox(typeof(int), "Число"))
			Assert.Equal(DialogResult.Cancel, Modal.Run(() => box.ShowDialog(), f => Modal.Key(f.Controls.OfType<TextBox>().Single(), Keys.Escape)));
	}

	[Theory]
	[InlineData("bg-BG")]
	[InlineData("en-US")]
	public void DecimalEntryTakesEitherSeparatorAsTheCultures(string culture)
	{
		// The culture is saved here and restored in finally, so the tests that run after this one
		// see the original culture.
		System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
		System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
		try
		{
			// bg-BG uses a comma as its decimal separator and en-US uses a point; each entry must
			// give 2.5 under both cultures.
			foreach (string typed in new[] { "2,5", "2.5" })
				Assert.Equal(2.5m, Modal.Run(() => InputBox.Show(typeof(decimal), "Количество"), f => Modal.Enter(f, typed)));
		}
		finally { System.Threading.Thread.CurrentThread.CurrentCulture = was; }
	}

	[Theory]
	[InlineData(MessageBoxDefaultButton.Button2, DialogResult.Cancel)]
	[InlineData(MessageBoxDefaultButton.Button3, DialogResult.OK)]
	public void DefaultButtonPastTheEndFallsBackToTheFirst(MessageBoxDefaultButton defaultButton, DialogResult selected)
	{
		// OKCancel has two buttons, so Button2 selects Cancel and Button3, past the end, falls
		// back to OK; the focused button's Tag holds its result.
		using (frmMsgBox box = new frmMsgBox("", "", MessageBoxButtons.OKCancel, MessageBoxIcon.None, defaultButton))
			Assert.Equal(selected, (DialogResult)box.ActiveControl.Tag);
	}

	[Theory]
	[InlineData(MessageBoxButtons.OKCancel, Keys.Escape, true, DialogResult.Cancel)]
	[InlineData(MessageBoxButtons.YesNo, Keys.Escape, false, DialogResult.None)]
	[InlineData(MessageBoxButtons.AbortRetryIgnore, Keys.Alt | Keys.F4, true, DialogResult.None)]
	[InlineData(MessageBoxButtons.OKCancel, Keys.Alt | Keys.F4, false, DialogResult.None)]
	public void EscapeAndAltF4FollowWhetherCancellingIsAllowed(MessageBoxButtons buttons, Keys key, bool swallowed, DialogResult result)
	{
		using (frmMsgBox box = new frmMsgBox("", "", buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1))
		{
			// 0x100 is the Windows WM_KEYDOWN message. The bool returned from ProcessCmdKey says
			// whether the box swallowed the key.
			object[] args = { Message.Create(box.Handle, 0x100, IntPtr.Zero, IntPtr.Zero), key };
			Assert.Equal(swallowed, ProcessCmdKey.Invoke(box, args));
			Assert.Equal(result, box.DialogResult);
		}
	}

	[Theory]
	[InlineData(MessageBoxButtons.OK, DialogResult.OK)]
	[InlineData(MessageBoxButtons.OKCancel, DialogResult.Cancel)]
	public void OneButtonBoxClosedByTheUserReportsOK(MessageBoxButtons buttons, DialogResult result)
	{
		// Closing the box without pressing a button gives OK for a box with only an OK button, and
		// Cancel for an OKCancel box.
		Assert.Equal(result, Modal.Run(() => MsgBox.Show("Готово.", "Съобщение", buttons, MessageBoxIcon.None), f => f.Close()));
	}

	[Theory]
	[InlineData(typeof(int), "-1-2a.3", "-123")]
	[InlineData(typeof(uint), "-1-2a.3", "123")]
	[InlineData(typeof(decimal), "-1-2a.3,4", "-12.34")]
	public void EntriesLetThroughOnlyWhatTheirTypeTakes(Type type, string typed, string kept)
	{
		using (frmInputBox box = new frmInputBox(type, ""))
		{
			TextBox tb = box.Controls.OfType<TextBox>().Single();
			// Each character goes through OnKeyPress the way typing would send it. Characters that
			// are not handled are appended and the caret moves to the end, as in a real text box.
			foreach (char ch in typed)
			{
				KeyPressEventArgs e = new KeyPressEventArgs(ch);
				OnKeyPress.Invoke(tb, new object[] { e });
				if (!e.Handled)
				{
					tb.Text += ch;
					tb.SelectionStart = tb.Text.Length;
				}
			}
			// For "-1-2a.3" an int keeps the first minus and the digits, giving "-123", while a
			// uint also drops the minus; a decimal keeps one separator, so the comma after the
			// point is dropped and the result is "-12.34".
			Assert.Equal(kept, tb.Text);
		}
	}

	[Fact]
	public void EntryThatDoesNotConvertKeepsTheInputBoxOpen()
	{
		string error = null;
		bool open = false;
		// The steps run in order: 99999999999 overflows int; the error box is read and then
		// dismissed; the input box must still be open and then accepts 7.
		object result = Modal.Run(() => InputBox.Show(typeof(int), "Число"),
			f => Modal.Enter(f, "99999999999"),
			f => { error = f.Text; Modal.Press(f, "OK"); },
			f => { open = f is frmInputBox && f.Visible; Modal.Enter(f, "7"); });
		Assert.Equal(InputBox.InvalidDataErrorCaption, error);
		Assert.True(open);
		Assert.Equal(7, result);
	}
}
