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
	static readonly MethodInfo ProcessCmdKey = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
	static readonly MethodInfo OnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

	// Runs show while a timer acts on the newest open box, one step a tick; once the steps are
	// spent, or one fails, a box still open ends with Abort, so no run waits for a person.
	static T WhileShown<T>(Func<T> show, params Action<Form>[] steps)
	{
		int next = 0;
		Exception error = null;
		using (Timer timer = new Timer { Interval = 100 })
		{
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is frmMsgBox || f is frmInputBox);
				if (top == null)
					return;
				Action<Form> step = next < steps.Length ? steps[next++] : f => f.DialogResult = DialogResult.Abort;
				// The tick returns first, so a step may open a nested box that later ticks reach.
				top.BeginInvoke((MethodInvoker)delegate
				{
					try { step(top); }
					catch (Exception ex) { error = ex; top.DialogResult = DialogResult.Abort; }
				});
			};
			timer.Start();
			T result = show();
			Assert.Null(error);
			return result;
		}
	}

	static void Click(Form box, string caption) => box.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick();

	static void Enter(Form box, string text)
	{
		box.Controls.OfType<TextBox>().Single().Text = text;
		Click(box, "OK");
	}

	[Fact]
	public void MsgBoxEndsWithTheClickedButton()
	{
		// A second box must work as well as the first.
		for (int i = 0; i < 2; i++)
			Assert.Equal(DialogResult.No, WhileShown(() => MsgBox.Show("Запис ?", "Въпрос", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question), f => Click(f, "Не")));
	}

	[Fact]
	public void InputBoxReturnsTheEntryAsTheAskedType()
	{
		object result = WhileShown(() => InputBox.Show(typeof(int), "Число"), f => Enter(f, "-42"));
		Assert.Equal(-42, Assert.IsType<int>(result));
	}

	[Theory]
	[InlineData(MessageBoxDefaultButton.Button2, DialogResult.Cancel)]
	[InlineData(MessageBoxDefaultButton.Button3, DialogResult.OK)]
	public void DefaultButtonPastTheEndFallsBackToTheFirst(MessageBoxDefaultButton defaultButton, DialogResult selected)
	{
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
		Assert.Equal(result, WhileShown(() => MsgBox.Show("Готово.", "Съобщение", buttons, MessageBoxIcon.None), f => f.Close()));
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
			Assert.Equal(kept, tb.Text);
		}
	}

	[Fact]
	public void EntryThatDoesNotConvertKeepsTheInputBoxOpen()
	{
		string error = null;
		bool open = false;
		object result = WhileShown(() => InputBox.Show(typeof(int), "Число"),
			f => Enter(f, "99999999999"),
			f => { error = f.Text; Click(f, "OK"); },
			f => { open = f is frmInputBox && f.Visible; Enter(f, "7"); });
		Assert.Equal(InputBox.InvalidDataErrorCaption, error);
		Assert.True(open);
		Assert.Equal(7, result);
	}
}
