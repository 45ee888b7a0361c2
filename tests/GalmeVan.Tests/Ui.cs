using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// WinForms tests share one message loop and Application.OpenForms: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GalmeVan.Tests
{
    /// <summary>Drives modal dialogs: acts on the first open form of a type once the message loop shows it.</summary>
    public static class Ui
    {
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                timer.Stop();
                timer.Dispose();
                act(frm);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>Pumps the message loop until the condition holds (at most 15 s); the open forms' texts explain a failure.</summary>
        public static void WaitFor(Func<bool> cond)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < 15000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Xunit.Assert.True(cond(), string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.Text + ": " +
                f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f))));
        }

        /// <summary>A private field of a form, as the form itself uses it.</summary>
        public static T Field<T>(object obj, string strName) =>
            (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);

        /// <summary>Until disposed, answers every modal window opened from now on (message boxes with dlgAnswer) and keeps its type and text.</summary>
        public static Timer AnswerModals(List<string> lstSeen, DialogResult dlgAnswer = DialogResult.Cancel)
        {
            var hsBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var hsSeen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !hsBefore.Contains(f)).ToList())
                {
                    if (hsSeen.Add(f))
                        lstSeen.Add(f.GetType().Name + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                    f.DialogResult = dlgAnswer;   // again until its modal loop has taken it
                }
            };
            timer.Start();
            return timer;
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }
    }
}
