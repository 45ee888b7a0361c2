using System;
using System.Linq;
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

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }
    }
}
