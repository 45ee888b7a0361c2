/*
 * Loads the connection, workstation and proxy values from the application's settings into the
 * dialog's controls, lets the user edit them, and writes them back. The constructor fills the
 * controls and binds the server combo box to a list of CServerIPs. Load then makes sure the saved
 * IP is in that list and selects it. Saving validates the port and IP, rebuilds the
 * space-separated IP list, builds the service URI and persists everything. Any failed check sets
 * DialogResult to None, which keeps the OK button from closing the form. The connection test
 * builds a URI from the same controls and fetches it with WebClient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.Support;
using System.IO;

namespace GalmeVan.Login
{
    public partial class FrmSetting : UIConfig.Forms.UIForm
    {
        
        /// <summary>
        /// Allowed characters for DoubleMasked_KeyPress; both comma and dot are listed, so either
        /// decimal separator can be typed.
        /// </summary>
        protected string strDoubleMasked = ",.0123456789";
        /// <summary>
        /// Digits-only whitelist for NumericMasked_KeyPress, which the designer attaches to
        /// txtPort.
        /// </summary>
        protected string strNumericMasked = "0123456789";
        public FrmSetting()
        {
            // Any exception during setup is logged and swallowed, so the dialog can still open
            // with only some controls filled.
            try
            {
                // Must run first, because every following line writes to controls it creates.
                InitializeComponent();

                // txtClientID is read-only in the designer, and btnSave_Click never writes it
                // back, so BrokerID is only displayed here.
                txtClientID.Text = this.BrokerID.ToString();
                txtArmID.Text = this.ArmID;
                txtPort.Text = this.Port.ToString();
                // This text is superseded once the DataSource is bound below, and again in Load,
                // which selects the saved IP.
                txtServer.Text = this.IP;
                chkBoxIsCardCompare.Checked = this.IsCardCompare;
                txtBxProxyName.Text = this.ProxyName;
                txtBxProxyPwd.Text = this.ProxyPwd;
                txtEdrpou.Text = Edrpou;
                chkBxAutnProxy.Checked = this.UseAuthProxy;
                // Needed because CheckedChanged fires only when the value actually changes. When
                // UseAuthProxy is false, Checked stays false, the handler never runs, and the
                // fields would otherwise stay enabled.
                if (chkBxAutnProxy.Checked)
                {
                    txtBxProxyName.Enabled = true;
                    txtBxProxyPwd.Enabled = true;
                }
                else
                {
                    txtBxProxyName.Enabled = false;
                    txtBxProxyPwd.Enabled = false;
                }
                // This list is shared by Load, btnSave_Click, btnDeleteIP_Click and GetServerIP.
                // After each change, ResetBindings is called so the combo box shows the new
                // contents.
                this.lstIPAdresess = CServerIPs.GetServerIPs();
                this.bindSrcIPAdresess.DataSource = this.lstIPAdresess;
                this.txtServer.DataSource = this.bindSrcIPAdresess;
                // Display and value are both ServerIP, so SelectedValue is the IP string itself;
                // Load sets it and btnDeleteIP_Click reads it.
                this.txtServer.DisplayMember = "ServerIP";
                this.txtServer.ValueMember = "ServerIP";
                // Switches to Manual so a stored window position can apply. If GetFrmConfiguration
                // returns false, the designer's start position (CenterParent) is restored.
                var fsp = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if (UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this) == false)
                {
                    StartPosition = fsp;
                }
                
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog(ex.Message);
            }
        }

        /// <summary>
        /// This property and those below pass straight through to Properties.Settings.Default.
        /// Setting one changes only the in-memory value until Settings.Default.Save() is called.
        /// </summary>
        public string BrokerID
        {
            get { return GalmeVan.Properties.Settings.Default.BrokerID; }
            set { GalmeVan.Properties.Settings.Default.BrokerID = value; }
        }

        public string ArmID
        {
            get { return GalmeVan.Properties.Settings.Default.ArmID; }
            set { GalmeVan.Properties.Settings.Default.ArmID = value; }
        }

        public string IP
        {
            get { return GalmeVan.Properties.Settings.Default.IP; }
            set 
            {   GalmeVan.Properties.Settings.Default.IP = value; }
        }

        public int Port
        {
            get { return GalmeVan.Properties.Settings.Default.Port; }
            set { GalmeVan.Properties.Settings.Default.Port = value; }
        }

        public bool UseAuthProxy
        {
            get { return GalmeVan.Properties.Settings.Default.IsUseAutentProxy; }
            set { GalmeVan.Properties.Settings.Default.IsUseAutentProxy = value; }
        }

        public string ProxyName
        {
            get { return GalmeVan.Properties.Settings.Default.ProxyName; }
            set { GalmeVan.Properties.Settings.Default.ProxyName = value; }
        }

        public string ProxyPwd
        {
            get { return GalmeVan.Properties.Settings.Default.ProxyPwd; }
            set { GalmeVan.Properties.Settings.Default.ProxyPwd = value; }
        }

        public bool IsCardCompare
        {
            get { return GalmeVan.Properties.Settings.Default.IsCardCompare; }
            set { GalmeVan.Properties.Settings.Default.IsCardCompare = value; }
        }

        public string Edrpou
        {
            get { return GalmeVan.Properties.Settings.Default.EDRPOU; }
            set { GalmeVan.Properties.Settings.Default.EDRPOU = value; }
        }


        #region Validation

        /// <summary>
        /// Marks the key handled, so the TextBox never receives it, unless it is a digit or
        /// Backspace. For example, '5' is found at index 5 and passes, while 'a' returns -1 and is
        /// dropped. The port is still parsed with TryParse on save.
        /// </summary>
        private void NumericMasked_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((strNumericMasked.IndexOf(e.KeyChar) < 0)
            && (e.KeyChar != (int)Keys.Back))
                e.Handled = true;
        }

        private void DoubleMasked_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((strDoubleMasked.IndexOf(e.KeyChar) < 0)
                && (e.KeyChar != (int)Keys.Back))
                e.Handled = true;
        }

        #endregion

        /// <summary>
        /// btnSave's DialogResult is OK, so the form closes after this handler unless a check sets
        /// DialogResult to None. Port is assigned before the IP check. If the IP then fails, the
        /// in-memory Port holds the new value, but Save is not called.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int port = 0;

            if (int.TryParse(this.txtPort.Text, out port))
            {
                Port = port;
            }
            else
            {
                MessageBox.Show(this, "Невірний номер порта !");
                this.DialogResult = DialogResult.None;
                return;
            }

            IPAddress ip;
            string strIP = string.Empty;
            // A null SelectedItem means the address was typed rather than picked from the list, so
            // the trimmed text is used.
            if (this.txtServer.SelectedItem == null)
            {
                strIP = this.txtServer.Text.Trim();
            }
            else
            {
                strIP = ((CServerIPs)this.txtServer.SelectedItem).ServerIP;
            }

            if (IPAddress.TryParse(strIP, out ip))
            {
                // Stores the address in IPAddress's own string form rather than the raw text.
                IP = ip.ToString();
            }
            else
            {
                MessageBox.Show(this, "Невірна IP адреса серверу !");
                this.DialogResult = DialogResult.None;
                return;
            }
            // A typed address that passed validation is appended to the list, so it is included in
            // the IPS string built next.
            if (this.txtServer.SelectedItem == null)
            {
                this.lstIPAdresess.Add(new CServerIPs(strIP));
            }
            StringBuilder strIPS = new StringBuilder();
            for (int i = 0; i < this.lstIPAdresess.Count;i++ )
            {
                CServerIPs item = this.lstIPAdresess[i];
                strIPS.Append(item.ServerIP);
                if (i != this.lstIPAdresess.Count-1 )
                {
                    strIPS.Append(" ");
                }
            }
            Properties.Settings.Default.IPS = strIPS.ToString();

            ArmID = this.txtArmID.Text;
            this.IsCardCompare = this.chkBoxIsCardCompare.Checked;
            try
            {
                Uri uri = new Uri("http://" + GalmeVan.Properties.Settings.Default.IP + ":" + GalmeVan.Properties.Settings.Default.Port.ToString() + "/GalmeVan.IFuture");
                GalmeVan.Properties.Settings.Default.UriString = uri.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,ex.Message);
                this.DialogResult = DialogResult.None;
                return;
            }

            this.UseAuthProxy = chkBxAutnProxy.Checked;
            this.ProxyName = txtBxProxyName.Text;
            this.ProxyPwd = txtBxProxyPwd.Text;
            this.Edrpou = txtEdrpou.Text;
            // Settings are written to disk here, after all fields are assigned; the data
            // controller then receives the new ArmID.
            GalmeVan.Properties.Settings.Default.Save();
            CDataController.ArmID = this.ArmID;
        }

        /// <summary>
        /// Changes only the log file's folder and keeps its file name. For example, C:\logs\app.log
        /// with D:\x chosen becomes D:\x\app.log. This saves immediately, independently of btnSave.
        /// </summary>
        private void btnLogPath_Click(object sender, EventArgs e)
        {
            try
            {
                string strDir = Path.GetDirectoryName(GalmeVan.Properties.Settings.Default.LogFileName);
                string strFile = Path.GetFileName(GalmeVan.Properties.Settings.Default.LogFileName);
                this.dlgFolderBrowser.SelectedPath = strDir;
                if (this.dlgFolderBrowser.ShowDialog(this) 
                    == DialogResult.OK)
                {
                    strDir = this.dlgFolderBrowser.SelectedPath;
                    if (!Directory.Exists(strDir))
                    {
                        MessageBox.Show("Путь не найден: " + strDir);
                        return;
                    }
                    GalmeVan.Properties.Settings.Default.LogFileName
                        = Path.Combine(strDir, strFile);
                    GalmeVan.Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GalmeVan.Properties.Settings.Default.Reset();
        }

        /// <summary>
        /// Keeps the proxy login and password fields enabled only while proxy authorization is
        /// checked.
        /// </summary>
        private void chkBxProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxAutnProxy.Checked)
            {
                txtBxProxyName.Enabled = true;
                txtBxProxyPwd.Enabled = true;
            }
            else
            {
                txtBxProxyName.Enabled = false;
                txtBxProxyPwd.Enabled = false;
            }
        }

        /// <summary>
        /// If the constructor failed before the list was assigned, there is nothing to bind.
        /// Otherwise the saved IP is added when it is absent, the binding is refreshed, and the IP
        /// is selected. An empty list always gives a null result, so it is also covered by the
        /// second test.
        /// </summary>
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            if (this.lstIPAdresess == null)
            {
                return;
            }

            string strIP = Properties.Settings.Default.IP;
            CServerIPs result = GetServerIP(strIP);
            if (this.lstIPAdresess.Count <= 0 || result == null)
            {
                this.lstIPAdresess.Add(new CServerIPs(strIP));
                this.bindSrcIPAdresess.ResetBindings(false);
            }
            this.txtServer.SelectedValue = strIP;
        }

        /// <summary>
        /// List.Find returns the first entry whose ServerIP equals strIP exactly, or null when none
        /// matches.
        /// </summary>
        public CServerIPs GetServerIP(string strIP)
        {
            return this.lstIPAdresess.Find(delegate(CServerIPs c)
                                               {
                                                   return c.ServerIP == strIP;
                                               });
        }

        /// <summary>
        /// Removes only the selected entry from the in-memory list. The stored IPS setting changes
        /// only when btnSave_Click rebuilds it.
        /// </summary>
        private void btnDeleteIP_Click(object sender, EventArgs e)
        {
            if (this.txtServer.SelectedItem != null)
            {
                CServerIPs result = GetServerIP(this.txtServer.SelectedValue.ToString());
                this.lstIPAdresess.Remove(result);
                this.bindSrcIPAdresess.ResetBindings(false);
            }
        }

        private bool GetUri(out string strUri)
        {
            strUri = string.Empty;
            int port = 0;

            if (!int.TryParse(this.txtPort.Text, out port))
            {
                MessageBox.Show(this, "Невірний номер порта !");
                this.DialogResult = DialogResult.None;
                return false;
            }

            IPAddress ip;
            string strIP = string.Empty;
            if (this.txtServer.SelectedItem == null)
            {
                strIP = this.txtServer.Text.Trim();
            }
            else
            {
                strIP = ((CServerIPs)this.txtServer.SelectedItem).ServerIP;
            }

            if (!IPAddress.TryParse(strIP, out ip))
            {
                MessageBox.Show(this, "Невірна IP адреса серверу !");
                this.DialogResult = DialogResult.None;
                return false;
            }

            strUri = string.Format("http://{0}:{1}/GalmeVan.IFuture/", strIP, port);
            return true;
        }

        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            TestConnection();
        }

        /// <summary>
        /// When proxy authorization is checked, the typed credentials are set on
        /// WebRequest.DefaultWebProxy, the shared default proxy object, before WebClient uses it.
        /// The response body is read fully and shown in FrmShowConnect. Any failure, such as a
        /// network or HTTP error, is shown in a message box.
        /// </summary>
        private void TestConnection()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    if (chkBxAutnProxy.Checked)
                    {
                        IWebProxy defaultWebProxy = WebRequest.DefaultWebProxy;
                        NetworkCredential credentials = new NetworkCredential();
                        credentials.UserName = txtBxProxyName.Text;
                        credentials.Password = txtBxProxyPwd.Text;
                        defaultWebProxy.Credentials = credentials;
                        wc.Proxy = defaultWebProxy;
                    }
                    string uri = string.Empty;
                    string answer = string.Empty;
                    // GetUri has already shown its own message on invalid input, so this only
                    // stops the test.
                    if (!GetUri(out uri))
                    {
                        return;
                    }
                    using (Stream reader = wc.OpenRead(uri))
                    {
                        using (StreamReader reader2 = new StreamReader(reader))
                        {
                            answer = reader2.ReadToEnd();
                            reader.Close();
                            reader2.Close();
                        }
                    }
                    using (FrmShowConnect frmC = new FrmShowConnect(true, answer))
                    {
                        frmC.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Chooses the help topic by tab: the proxy topic when the Proxy tab is present and
        /// selected, otherwise the general settings topic.
        /// </summary>
        private void SettingShowHelp()
        {
            if (this.tbcOption.Contains(this.tpProxy)
                && this.tbcOption.SelectedTab.Equals(this.tpProxy))
            {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.FirstRunProxy);
                return;
            }
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.FirstRunSetting);
        }

        private void FrmSetting_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            this.SettingShowHelp();
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so F1 reaches this handler even while a child
        /// control has focus.
        /// </summary>
        private void FrmSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                SettingShowHelp();
            }
        }

      
    }
}
