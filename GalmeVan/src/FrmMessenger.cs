using System.Drawing;
using System.Windows.Forms;

namespace GalmeVan
{
    /// <summary>
    /// Повідомлення Біржі (strBrokerMessage з відповіді сервера), вікно MDI
    /// </summary>
    public class FrmMessenger : Form
    {
        private readonly TextBox txtMessage;
        private readonly Button btnOK;

        public FrmMessenger(string strMessage)
        {
            Text = "Повідомлення Біржі";
            ClientSize = new Size(420, 180);
            btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // DialogResult closes the form only when it is shown with ShowDialog. The explicit
            // Close also covers modeless display.
            btnOK.Click += (s, e) => Close();
            txtMessage = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = strMessage };
            Controls.Add(txtMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
