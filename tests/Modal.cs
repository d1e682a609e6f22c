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

    // A window's private handler, called as its control would call it.
    public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

    // A picture-box button is clicked through the window's own Button_Click, as the mouse does.
    public static void Click(Form f, string pb) => Call(f, "Button_Click", Get<PictureBox>(f, pb), EventArgs.Empty);

    // A button of a message or input box, by its caption.
    public static void Press(Form box, string caption) => box.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick();

    public static void Enter(Form box, string text)
    {
        box.Controls.OfType<TextBox>().Single().Text = text;
        Press(box, "OK");
    }
}
