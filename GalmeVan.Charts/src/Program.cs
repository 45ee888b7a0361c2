using System;
using System.Windows.Forms;

namespace GalmeVan.Charts
{
    static class Program
    {
        /// <summary>
        /// Windows Forms dialogs and COM-based controls need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmMain());
        }
    }
}
