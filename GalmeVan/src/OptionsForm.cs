using System;
using System.Drawing;
using System.Windows.Forms;
using GalmeVan.Properties;

namespace GalmeVan
{
    /// <summary>
    /// Конфігурація програми: налаштування, яких немає у FrmSetting (зворотний виклик, порти, чат, проксі)
    /// </summary>
    public class OptionsForm : Form
    {
        /// <summary>
        /// Each pair is a Settings property name and its label caption. Every name must exist in
        /// Settings, or the indexer throws. The control is chosen from the type of the setting's
        /// current value.
        /// </summary>
        private static readonly string[][] arrOptions =
        {
            new[] { "IsUseCallBack", "Зворотний виклик (duplex) для даних Біржі" },
            new[] { "DuplexPort", "Порт duplex-сервісу" },
            new[] { "FutureCallBaclLocalPort", "Локальний порт зворотного виклику" },
            new[] { "IsUseRalbeTix", "Використовувати чат" },
            new[] { "ChatPort", "Порт сервера чату" },
            new[] { "ChatTimerInterval", "Період опитування чату, мс" },
            new[] { "IsUseChatCallBack", "Зворотний виклик для чату" },
            new[] { "ChatCallBackPort", "Порт duplex-сервісу чату" },
            new[] { "ChatCallBackLocalPort", "Локальний порт зворотного виклику чату" },
            new[] { "IsUseProxy", "Використовувати проксі-сервер" },
            new[] { "ProxyAddress", "Адреса проксі-сервера" },
            new[] { "ProxyDNSName", "DNS-ім'я проксі-сервера" },
            new[] { "ProxyPort", "Порт проксі-сервера" },
            new[] { "IsUseAutentProxy", "Автентифікація на проксі-сервері" },
            new[] { "ProxyDomain", "Домен" },
            new[] { "ProxyAutType", "Тип автентифікації (None, Basic, NTLM...)" },
            new[] { "IsUserAcceptAutoSign", "Підписувати заявки без підтвердження" },
        };

        public OptionsForm()
        {
            Text = "Конфігурація програми";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanel tlp = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
            foreach (string[] opt in arrOptions)
            {
                object objValue = Settings.Default[opt[0]];
                Control ctrl;
                string strProperty;
                // bool becomes a CheckBox and int becomes a NumericUpDown. Any other type becomes
                // a TextBox and goes through the binding's formatting.
                if (objValue is bool)
                {
                    ctrl = new CheckBox { AutoSize = true };
                    strProperty = "Checked";
                }
                else if (objValue is int)
                {
                    // NumericUpDown defaults to a Maximum of 100. A port such as 8080 would not
                    // fit without raising it.
                    ctrl = new NumericUpDown { Maximum = int.MaxValue, Width = 100 };
                    strProperty = "Value";
                }
                else
                {
                    ctrl = new TextBox { Width = 200 };
                    strProperty = "Text";
                }
                ctrl.Name = opt[0];
                // Written to the settings only by "Так".
                ctrl.DataBindings.Add(strProperty, Settings.Default, opt[0], true, DataSourceUpdateMode.Never);
                tlp.Controls.Add(new Label { Text = opt[1], AutoSize = true, Anchor = AnchorStyles.Left });
                tlp.Controls.Add(ctrl);
            }
            // The DialogResult closes the form after btnOK_Click has run.
            Button btnOK = new Button { Name = "btnOK", Text = "Так", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Відміна", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            tlp.Controls.Add(btnOK);
            tlp.Controls.Add(btnCancel);
            Controls.Add(tlp);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Controls[0] is the table panel, the only control added to the form. Labels and
            // buttons have no bindings, so only the option controls write values.
            foreach (Control ctrl in Controls[0].Controls)
                foreach (Binding b in ctrl.DataBindings)
                    b.WriteValue();
            // Values are written into Settings first, then saved. Running services keep their old
            // values until the program restarts.
            Settings.Default.Save();
            MessageBox.Show(this, "Зміни набудуть чинності після перезапуску програми", Text);
        }
    }
}
