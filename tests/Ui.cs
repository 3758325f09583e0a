using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the dialogs as a user would: modal dialogs and message boxes are answered from a
    /// timer once they show.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        public static void WhenShown<F>(Action<F> act) where F : Form
        {
            WhenShown(f => f is F, f => act((F)f));
        }

        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Acts on the form each time the timer finds it showing, until disposed.</summary>
        public static IDisposable Answering(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form != null)
                    act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Closes the next message box; its caption goes into the box's Text.</summary>
        public static Box AnswerMessageBox()
        {
            Box box = new Box();
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { box.Caption = f.Text; f.Close(); });
            return box;
        }

        public class Box { public string Caption; }

        /// <summary>What the host's native presenters print while the action runs.</summary>
        public static string HostLines(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter lines = new StringWriter();
            Console.SetOut(lines);
            try { action(); }
            finally { Console.SetOut(old); }
            return lines.ToString();
        }
    }
}
