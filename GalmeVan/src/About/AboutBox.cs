using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GalmeVan.About
{
    /// <summary>
    /// Про програму: назва, версія, брокер
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = "Про програму";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 200);
            PictureBox picLogo = new PictureBox { Image = Properties.Resources.logo, Dock = DockStyle.Left, Width = 120, SizeMode = PictureBoxSizeMode.Zoom };
            Label lblInfo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(8),
                Text = string.Format("GalmeVan — термінал строкового ринку{0}Версія {1}{0}{0}{2}", "\n",
                    Assembly.GetExecutingAssembly().GetName().Version, CGlobals.strBrokerName)
            };
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // Docking runs from the last added control to the first. The button takes the whole
            // bottom, the logo the left of the rest, and the label fills what remains.
            Controls.Add(lblInfo);
            Controls.Add(picLogo);
            Controls.Add(btnOK);
            // Enter and Esc both close the box with OK.
            AcceptButton = CancelButton = btnOK;
        }
    }
}
