using System;
using System.Net;
using System.Windows.Forms;

using BITx509Service;
using DsLib;
using GalveVio;
using GalmeVan.DataController;
using GalmeVan.Login;
using GalmeVan.Properties;
using RalbeTix.ChatClient.DataController;

namespace GalmeVan
{
    static class Program
    {
        /// <summary>
        /// The terminal: UI configuration, sign-in, the main window; on exit the data and chat
        /// controllers stop and the UI configuration and settings are saved.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under Mono a synchronous WCF call made on a thread with WinForms' SynchronizationContext now and then
            // waits for its timeout; the forms call the exchange synchronously, so the UI thread gets none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UIConfig.UserConfiguration.Configuration.LoadConfig();
            if (!Login())
                return;
            Application.Run(new FrmMain());
            if (CDataController.Instance.AsyncController.IsStarted)
                CDataController.Instance.AsyncController.ExitController();
            CChatDataController.Instance.ExitController();
            UIConfig.UserConfiguration.Configuration.SaveConfig();
            Settings.Default.Save();
        }

        #region Login
        /// <summary>
        /// FrmLogin (token, certificate, user) with the terminal's delegates; true when the exchange
        /// accepted the login.
        /// </summary>
        public static bool Login()
        {
            using (FrmLogin frmLogin = new FrmLogin("uk-UA"))
            {
                frmLogin.LoginEventsInit(ShowSetting, TestConnection, FindProxy, SetCertificateIdent, LoginExchange, CLogger.WriteToLog);
                frmLogin.evtShowHelp = ctrl => CHelpTopics.ShowHelpTopic(ctrl, CHelpTopics.FirstRunLogin);
                // "Без автентифікації" closes with OK without a login.
                return frmLogin.ShowDialog() == DialogResult.OK && CDataController.IsLogin;
            }
        }

        private static bool ShowSetting(Form owner)
        {
            using (FrmSetting frm = new FrmSetting())
            {
                frm.ShowDialog(owner);
            }
            // FrmSetting has no demo-certificate switch.
            return false;
        }

        /// <summary>The exchange answers a GET of its address (a WCF service answers it with an error page).</summary>
        private static bool TestConnection(Form owner)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadString(Settings.Default.UriString);
                }
                return true;
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog(ex.Message);
                MessageBox.Show(owner, ex.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private static void FindProxy()
        {
            string strProxy = string.IsNullOrEmpty(Settings.Default.ProxyAddress) ? Settings.Default.ProxyDNSName : Settings.Default.ProxyAddress;
            if (!Settings.Default.IsUseProxy || string.IsNullOrEmpty(strProxy))
                return;
            WebProxy wProxy = new WebProxy(strProxy, Settings.Default.ProxyPort);
            if (Settings.Default.IsUseAutentProxy)
                wProxy.Credentials = new NetworkCredential(Settings.Default.ProxyName, Settings.Default.ProxyPwd, Settings.Default.ProxyDomain.Trim());
            WebRequest.DefaultWebProxy = wProxy;
        }

        /// <summary>The certificate's OU names the workstation (ArmID).</summary>
        private static bool SetCertificateIdent(string strIdentRM)
        {
            if (string.IsNullOrEmpty(strIdentRM))
                return false;
            Settings.Default.ArmID = strIdentRM;
            CDataController.ArmID = strIdentRM;
            CChatDataController.ArmID = strIdentRM;
            return true;
        }

        private static bool LoginExchange(int nSlot, TokenCommon.TokenMediaType devType, Certificate crtAuth, string strCounterName,
            string strCardPin, string strLogin, string strUserPassword, out string strMsg)
        {
            if (crtAuth != null)
                SetCertificateIdent(new CertificateWithAttribute(crtAuth).OU);
            // On success strMsg is the exchange's notice (FrmLogin shows a non-empty one).
            if (CDataController.Instance.Login(strLogin, strUserPassword, crtAuth == null ? null : crtAuth.getEncoded(), out strMsg))
                return true;
            LoginResponse cResponse = CDataController.Instance.LoginResponse;
            if (cResponse != null && cResponse.bIsNeedUpdate)
            {
                using (Uploader frmUploader = new Uploader(cResponse.strLinkHttp, cResponse.strLinkZip, WebRequest.DefaultWebProxy))
                {
                    frmUploader.ShowDialog();
                }
            }
            return false;
        }
        #endregion Login
    }
}
