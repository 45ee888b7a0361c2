using System.Drawing;
using System.Windows.Forms;

namespace GalmeVan.DataServiceDuplex
{
    /// <summary>
    /// Tells the user that the callback connection to the exchange is lost.
    /// </summary>
    public class FrmDuplexMsg : Form
    {
        /// <summary>
        /// The label has a fixed size, so a long message has to fit in 336 by 50 pixels.
        /// </summary>
        public FrmDuplexMsg(string strMessage)
        {
            Text = "Duplex";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 110);
            Label lblMessage = new Label { Text = strMessage, Location = new Point(12, 12), Size = new Size(336, 50) };
            // When the form is shown with ShowDialog, this button closes it with OK; AcceptButton
            // lets Enter do the same.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 75) };
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
