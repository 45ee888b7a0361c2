using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalveVio;
using Server.Exchange;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>The terminal's start (Program.Login, FrmMain) against the exchange and chat stand-ins.</summary>
    [Collection("Exchange")]
    public class FrmMainTests : IDisposable
    {
        private readonly ExchangeHost cHost = ExchangeCollection.Host;
        /// <summary>The chat stand-in on the settings' port, for the chat FrmMain starts.</summary>
        private static readonly Lazy<ServiceHost> hostChat = new Lazy<ServiceHost>(() => Server.Chat.ChatService.Start());

        public FrmMainTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as in the other form tests: Mono's WCF calls hang under it
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.NotNull(hostChat.Value);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            string strMsg;
            CDataController.Instance.Logout(out strMsg);
        }

        #region Helpers
        private static void WhenLogin()
        {
            Ui.WhenShown<FrmLogin>(f =>
            {
                Ui.Find<TextBox>(f, "txtPin").Text = SecureTests.Pin;
                Ui.Find<TextBox>(f, "txtLogin").Text = "trader1";
                Ui.Find<TextBox>(f, "txtPwd").Text = "1111";
                Ui.Click(f, "btnOK");
            });
        }

        /// <summary>Program.Login, then FrmMain shown.</summary>
        private static FrmMain Start()
        {
            WhenLogin();
            Assert.True((bool)typeof(FrmMain).Assembly.GetType("GalmeVan.Program").GetMethod("Login").Invoke(null, null));
            FrmMain frm = new FrmMain();
            frm.Show();
            return frm;
        }

        private static string Status(FrmMain frm, string strName)
        {
            return Ui.Field<ToolStripItem>(frm, strName).Text;
        }

        #endregion

        [Fact]
        public void Start_LoginAndMainWindowShowsTheSession()
        {
            FrmMain frm = Start();
            Ui.WaitFor(() => Status(frm, "tssLblSessionState") == "Активна");
            Assert.Equal("1", Status(frm, "tssLblSessionNum"));
            Assert.NotEqual("-1", Status(frm, "tssLblStepSession"));
            Assert.Equal("ТОВ \"Перший брокер\"", frm.Text);
        }

        [Fact]
        public void BrokerMessage_OpensFrmMessenger()
        {
            FrmMain frm = Start();
            cHost.Service.Broadcast("Торги продовжено до 18:00");
            Ui.WaitFor(() => frm.MdiChildren.OfType<FrmMessenger>().Any());
            Assert.Contains("Торги продовжено до 18:00", frm.MdiChildren.OfType<FrmMessenger>().Single().Controls.OfType<TextBox>().Single().Text);
        }
    }
}
