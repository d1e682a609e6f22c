using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Drives windows as a person would, for the tests that show them.
static class Modal
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    // Runs show while a timer hands the newest window it opened to the next step, one a tick; once
    // the steps are spent, or one fails, a window still open is closed, so no run waits for a person.
    public static T Run<T>(Func<T> show, params Action<Form>[] steps)
    {
        int next = 0;
        Exception error = null;
        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
        T result;
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
                if (top == null)
                    return;
                Action<Form> step = next < steps.Length && error == null ? steps[next++] : f => f.Close();
                // The tick returns first, so a step may open a modal window that later ticks reach.
                top.BeginInvoke((MethodInvoker)delegate
                {
                    try { step(top); }
                    catch (Exception ex) { error = error ?? ex; top.Close(); }
                });
            };
            // A fault in a handler ends up here, not in show.
            ThreadExceptionEventHandler fault = (s, e) => error = error ?? e.Exception;
            Application.ThreadException += fault;
            timer.Start();
            try { result = show(); }
            finally { Application.ThreadException -= fault; }
        }
        Assert.Null(error);
        Assert.Equal(steps.Length, next);
        return result;
    }

    public static void Run(Action show, params Action<Form>[] steps) => Run(() => { show(); return 0; }, steps);

    public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    // A picture-box button is clicked with the mouse.
    public static void Click(Form f, string pb) => Mouse(Get<PictureBox>(f, pb), 5, 5);

    // A left click, or a key, handed to a window procedure as the mouse or keyboard does: each press
    // to the innermost control at the point, and its release to the same control.
    public static void Mouse(Control c, int x, int y, int clicks = 1)
    {
        for (int i = 0; i < clicks; i++)
        {
            Control target = c;
            System.Drawing.Point p = new System.Drawing.Point(x, y);
            for (Control child; (child = target.GetChildAtPoint(p)) != null && child.Visible; target = child)
                p.Offset(-child.Left, -child.Top);
            Send(target, i == 0 ? 0x201 : 0x203, 1, p.Y << 16 | p.X);
            Send(target, 0x202, 0, p.Y << 16 | p.X);
        }
    }

    public static void Key(Control c, Keys key) => Send(c, 0x100, (int)key, 0);

    static void Send(Control c, int msg, int wParam, int lParam) =>
        typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) });

    // A button of a message or input box, by its caption.
    public static void Press(Form box, string caption) => box.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick();

    public static void Enter(Form box, string text)
    {
        box.Controls.OfType<TextBox>().Single().Text = text;
        Press(box, "OK");
    }
}
