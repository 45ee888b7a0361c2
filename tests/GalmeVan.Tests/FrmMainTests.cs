using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.Support;
using GalveVio;
using RalbeTix;
using RalbeTix.ChatClient.DataController;
using Server.Exchange;
using UIConfig;
using UIConfig.Controls;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>The terminal's start (Program.Login, FrmMain) against the exchange and chat stand-ins.</summary>
    [Collection("Exchange")]
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// The exchange host is shared by the whole "Exchange" collection. xUnit runs its tests one
        /// after another, so state left on it (signed-in workstations, orders) carries over unless
        /// Dispose logs out.
        /// </summary>
        private readonly ExchangeHost cHost = ExchangeCollection.Host;
        /// <summary>The chat stand-in on the settings' port, for the chat FrmMain starts.</summary>
        private static readonly Lazy<ServiceHost> hostChat = new Lazy<ServiceHost>(() => Server.Chat.ChatService.Start());

        public FrmMainTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as in the other form tests: Mono's WCF calls hang under it
            // AutoInstall only stops new installs. A context an earlier form already set on this
            // thread is cleared here as well.
            SynchronizationContext.SetSynchronizationContext(null);
            // Reading Value starts the chat host once per test run, since the Lazy is static. It
            // must be up before FrmMain starts its chat.
            Assert.NotNull(hostChat.Value);
        }

        public void Dispose()
        {
            ExchangeCollection.Logout();
            // OpenForms shrinks as forms are disposed, so it is copied to a list first.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // Runs after the forms are gone, so no chat window is still using the controller.
            CChatDataController.Instance.ExitController();
        }

        #region Helpers
        /// <summary>
        /// Registers the answer for the next FrmLogin. It must run before that dialog is shown,
        /// because the dialog is modal. actShown runs before the fields are filled.
        /// </summary>
        private static void WhenLogin(Action actShown = null)
        {
            Ui.WhenShown<FrmLogin>(f =>
            {
                actShown?.Invoke();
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
            // WhenLogin is registered first because the login dialog is shown from inside Login.
            // Login takes no arguments and must return true.
            Assert.True((bool)typeof(FrmMain).Assembly.GetType("GalmeVan.Program").GetMethod("Login").Invoke(null, null));
            FrmMain frm = new FrmMain();
            frm.Show();
            return frm;
        }

        private static string Status(FrmMain frm, string strName)
        {
            return Ui.Field<ToolStripItem>(frm, strName).Text;
        }

        /// <summary>
        /// Depth-first: each item comes before its drop-down entries, at any depth.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem dd)
                    foreach (ToolStripItem sub in Items(dd.DropDownItems))
                        yield return sub;
            }
        }

        /// <summary>The workstations signed in at the exchange stand-in.</summary>
        private IDictionary Workstations => Ui.Field<IDictionary>(cHost.Service, "dictWorkstations");

        #endregion

        [Fact]
        public void Start_LoginAndMainWindowShowsTheSession()
        {
            FrmMain frm = Start();
            Ui.WaitFor(() => Status(frm, "tssLblSessionState") == "Активна");
            // The exchange host runs session 1.
            Assert.Equal("1", Status(frm, "tssLblSessionNum"));
            Assert.NotEqual("-1", Status(frm, "tssLblStepSession"));
            Assert.Equal("ТОВ \"Перший брокер\"", frm.Text);
        }

        [Fact]
        public void SignInSettings_ConnectionTestShowsTheServersAnswer()
        {
            var lstSeen = new List<string>();
            using (var frm = new GalmeVan.Login.FrmSetting())
            using (Ui.AnswerModals(lstSeen))
            {
                frm.Show();
                Ui.Click(frm, "btnTestConnect");
            }
            // AnswerModals records each modal as "type name: text". The connection dialog is shown
            // exactly once, with empty text.
            Assert.Equal(new[] { "FrmShowConnect: " }, lstSeen);
        }

        [Fact]
        public void SettingsSave_KeepsTheDefaultsOfSettingsLeftAtTheirDefault()
        {
            // Mono keeps user.config under $XDG_DATA_HOME: a folder of this test's own, so that no earlier save is read.
            string strDataHome = Path.Combine(Path.GetTempPath(), "GalmeVan.Settings." + Guid.NewGuid().ToString("N"));
            // Kept so the finally block can restore it, including an unset (null) value.
            string strOldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Type tSettings = typeof(FrmMain).Assembly.GetType("GalmeVan.Properties.Settings");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", strDataHome);
            try
            {
                // true allows a non-public constructor.
                var settings = (ApplicationSettingsBase)Activator.CreateInstance(tSettings, true);
                settings["EDRPOU"] = "30000001";   // as FrmSetting's "Так": one setting assigned, the others left at their default
                settings.Save();
                // A new instance reads the saved file instead of the values held in memory.
                var reloaded = (ApplicationSettingsBase)Activator.CreateInstance(tSettings, true);
                // The last two are the defaults. Any other value means saving one setting
                // overwrote the others.
                Assert.Equal(new[] { "30000001", "GalmeVan.log", "None" }, new[] { "EDRPOU", "LogFileName", "ProxyAutType" }.Select(s => (string)reloaded[s]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", strOldDataHome);
                if (Directory.Exists(strDataHome))
                    Directory.Delete(strDataHome, true);
            }
        }

        [Fact]
        public void BrokerMessage_OpensFrmMessenger()
        {
            FrmMain frm = Start();
            cHost.Service.Broadcast("Торги продовжено до 18:00");
            Ui.WaitFor(() => frm.MdiChildren.OfType<FrmMessenger>().Any());
            // The broadcast text must reach the single TextBox of the one messenger window.
            Assert.Contains("Торги продовжено до 18:00", frm.MdiChildren.OfType<FrmMessenger>().Single().Controls.OfType<TextBox>().Single().Text);
        }

        [Fact]
        public void MenuAndToolbar_EachEntryOpensItsWindowOncePerType()
        {
            // Entries that open no window are tested below (strip, screen send, exit) or do nothing here (layout, CHM help, Test).
            string[] arrNoWindow = { "tsmiFileExit", "tsmiTradeSessMoneyLimitDock", "tsBtnMoneyLimit", "tsmiConfigScreenSend", "tsmiWindowsCascade",
                "tsmiTileWindowsVertical", "tsmiWindowsTileHorizontal", "tsmiWindowsArrangeIcons", "tsmiWindowsCloseAll", "tsmiHelpUserManual", "tsBtnHelp", "tsBtnTest" };
            var dctWindow = new Dictionary<string, string>
            {
                ["tsmiFileBITeTdareChat"] = "FrmChatClients", ["tsBtnChat"] = "FrmChatClients",
                ["tsmiDictContracts"] = "FrmFutureContracts", ["tsBtnFutureContracts"] = "FrmFutureContracts",
                ["tsmiDictContractQuotes"] = "FrmContractQuotes", ["tsmiDictClients"] = "FrmtClientsOfTrader", ["tsmiDictCurrencyRate"] = "FrmNbuCurrencyRate",
                ["tsmiTradeSessMarket"] = "FrmFutureMarket", ["tsBtnMarket"] = "FrmFutureMarket", ["tsmiTradeSessMoneyLimit"] = "FrmMoneyLimit",
                ["tsmiTradeSessOrders"] = "FrmFutureOrders", ["tsBtnFutureOrders"] = "FrmFutureOrders",
                ["tsmiTradeSessOpenPos"] = "FrmFutureOpPos", ["tsBtnDepoPositions"] = "FrmFutureOpPos",
                ["tsmiTradeSessOsv"] = "FrmOsvByPeriod", ["tsBtnOsv"] = "FrmOsvByPeriod", ["tsmiReportsMoneyMoveByPeriod"] = "FrmOsvByPeriod",
                ["tsmiTradeSessAgreements"] = "FrmAgreements", ["tsBtnAgreements"] = "FrmAgreements", ["tsmiReportsAgreements"] = "FrmAgreements",
                ["tsmiTradeSessMarginReq"] = "FrmMarginReq", ["tsmiTradeSessMarginReqAddAssets"] = "FrmMarginReqForAddAssets",
                ["tsmiTradeSessChartsVolume"] = "FrmVolumeChart", ["tsBtnChartsVolume"] = "FrmVolumeChart",
                ["tsmiTradeSessChartsCandlestick"] = "FrmCandlesTickChart", ["tsBtnChartsCandlestick"] = "FrmCandlesTickChart",
                ["tsmiTradeSessTapeAgree"] = "FrmTapeOfAgreements", ["tsBtnTapeAgree"] = "FrmTapeOfAgreements",
                ["tsmiReportsOpPos"] = "FrmFutureDepoOpPos", ["tsmiReportsOrders"] = "FrmOrdersReport", ["tsmiConfigLogView"] = "FrmLogViewer",
                ["tsmiSettongConfig"] = "OptionsForm", ["tsmiAbout"] = "AboutBox", ["tsmiHelpAbout"] = "AboutBox",
            };
            FrmMain frm = Start();
            var lstModal = new List<string>();
            // Leaf entries only: named, available, not separators, and not drop-downs that only
            // hold sub-entries.
            var lstItems = Items(Ui.Field<MenuStrip>(frm, "menuStrip").Items).Concat(Items(Ui.Field<ToolStrip>(frm, "toolStrip").Items))
                .Where(i => i.Available && !string.IsNullOrEmpty(i.Name) && !(i is ToolStripSeparator) && !(i is ToolStripDropDownItem dd && dd.HasDropDownItems)
                    && !arrNoWindow.Contains(i.Name)).ToList();
            using (Ui.AnswerModals(lstModal))
                foreach (ToolStripItem item in lstItems)
                {
                    // Every leaf must be listed here or in arrNoWindow, so a new menu entry fails
                    // this test until it is mapped.
                    Assert.True(dctWindow.ContainsKey(item.Name), item.Name);
                    string strWindow = dctWindow[item.Name];
                    // Cleared per entry, so one entry's modal is not counted for the next.
                    lstModal.Clear();
                    item.PerformClick();
                    // An entry either shows its window as a modal, which gets recorded, or
                    // activates it as an MDI child.
                    Ui.WaitFor(() => lstModal.Count > 0 || frm.ActiveMdiChild?.GetType().Name == strWindow);
                    Assert.Equal(lstModal.Count > 0 ? new[] { strWindow + ": " } : new string[0], lstModal);
                    // Menu item and toolbar button for the same window must reuse one child:
                    // exactly one of each type.
                    Assert.True(lstModal.Count > 0 || frm.MdiChildren.Count(f => f.GetType().Name == strWindow) == 1,
                        item.Name + ": " + string.Join(", ", frm.MdiChildren.Select(f => f.GetType().Name)));
                }
            // The counts must match, so a mapped entry that disappears from the strips fails here.
            Assert.Equal(dctWindow.Count, lstItems.Count);
            // Also checks that Close All leaves no MDI children.
            Ui.Field<ToolStripMenuItem>(frm, "tsmiWindowsCloseAll").PerformClick();
            Ui.WaitFor(() => frm.MdiChildren.Length == 0);
        }

        [Fact]
        public void Restart_KeepsLayoutChildrenAndMoneyStripPlace_ExitLogsOut()
        {
            string strConfig = Path.Combine(UserConfiguration.UserDirName, "config.dat");
            // null means there was no file: the finally block then deletes the one this test
            // creates.
            byte[] rawConfig = File.Exists(strConfig) ? File.ReadAllBytes(strConfig) : null;
            Type tSettings = typeof(FrmMain).Assembly.GetType("GalmeVan.Properties.Settings");
            object cSettings = tSettings.GetProperty("Default").GetValue(null);
            PropertyInfo propStrip = tSettings.GetProperty("MainFormConfig");
            object strStrip = propStrip.GetValue(cSettings);
            try
            {
                // Empty, so the first start does not take a strip place saved by an earlier run.
                propStrip.SetValue(cSettings, string.Empty);
                FrmMain frm = Start();
                var strip = Ui.Field<ToolStripMoneyLimit>(frm, "tStripMoneyLimit");
                // Waits until the strip has its data before it is toggled.
                Ui.WaitFor(() => strip.CurrencyCode != null);   // the visible strip shows the short money limit
                Ui.Field<ToolStripItem>(frm, "tsBtnMoneyLimit").PerformClick();
                Assert.False(strip.Visible);
                Ui.Field<ToolStripItem>(frm, "tsmiTradeSessMoneyLimitDock").PerformClick();
                Assert.True(strip.Visible);
                // The bottom panel is the place checked after the restart.
                Ui.Field<ToolStripPanel>(frm, "tspBottom").Join(strip);
                Ui.Field<ToolStripItem>(frm, "tsBtnMarket").PerformClick();
                Ui.Field<ToolStripItem>(frm, "tsBtnTapeAgree").PerformClick();
                frm.Bounds = new Rectangle(30, 40, 900, 700);
                string strArm = CDataController.ArmID;
                frm.Close();   // then, as Program.Main: the configuration is saved, and read by the next start
                // Closing the main form must sign the workstation out at the exchange.
                Assert.False(Workstations.Contains(strArm));
                UserConfiguration.Configuration.SaveConfig();
                UserConfiguration.Configuration.LoadConfig();

                // The second start must restore the bounds, both MDI children and the strip's
                // panel from the configuration just reloaded.
                frm = Start();
                Assert.Equal(new Rectangle(30, 40, 900, 700), frm.Bounds);
                Assert.Equal(new[] { "FrmFutureMarket", "FrmTapeOfAgreements" }, frm.MdiChildren.Select(f => f.GetType().Name).OrderBy(n => n));
                Assert.Same(Ui.Field<ToolStripPanel>(frm, "tspBottom"), Ui.Field<ToolStrip>(frm, "tStripMoneyLimit").Parent);
                Assert.True(Ui.Field<ToolStrip>(frm, "tStripMoneyLimit").Visible);
            }
            finally
            {
                propStrip.SetValue(cSettings, strStrip);
                // Restores the user's configuration exactly, down to its absence.
                if (rawConfig == null) File.Delete(strConfig); else File.WriteAllBytes(strConfig, rawConfig);
                UserConfiguration.Configuration.LoadConfig();
            }
        }

        [Fact]
        public void Relogin_LogsOutThenIn_UnreadChatBlinksChatButton()
        {
            FrmMain frm = Start();
            string strArm = CDataController.ArmID;
            bool bWasOut = false;
            var lstBoxes = new List<string>();
            Ui.WhenShown<FrmLogin>(f =>
            {
                // Read when the dialog shows: the old session must already be closed by then.
                bWasOut = !Workstations.Contains(strArm);
                Ui.Find<TextBox>(f, "txtPin").Text = SecureTests.Pin;
                Ui.Find<TextBox>(f, "txtLogin").Text = "trader1";
                Ui.Find<TextBox>(f, "txtPwd").Text = "0000";
                // Scoped to the wrong-password click, so only that error box is recorded.
                using (Ui.AnswerModals(lstBoxes))
                    Ui.Click(f, "btnOK");
                WhenLogin();   // a wrong password keeps the dialog open for another try
            });
            Ui.Field<ToolStripItem>(frm, "tsmiFileReLogin").PerformClick();
            Assert.True(bWasOut);
            Assert.Equal(new[] { "MessageBoxForm: Невірне ім'я користувача або пароль" }, lstBoxes);
            Assert.True(Workstations.Contains(strArm));
            cHost.Service.Broadcast("Після повторного входу");   // the window still listens to the controller
            Ui.WaitFor(() => frm.MdiChildren.OfType<FrmMessenger>().Any());

            // Under Xvfb no window manager puts the terminal in the foreground, where polling mode blinks the button:
            // the chat's callback-mode branch (set after the chat started polling) blinks it in the background too.
            PropertyInfo propCallBack = typeof(FrmMain).Assembly.GetType("GalmeVan.Properties.Settings").GetProperty("IsUseChatCallBack");
            object cSettings = propCallBack.DeclaringType.GetProperty("Default").GetValue(null);
            propCallBack.SetValue(cSettings, true);
            var cChat = (Server.Chat.ChatService)hostChat.Value.SingletonInstance;
            // Sent from the other ARM, so it arrives as an incoming unread message.
            cChat.SendChatMessage(new CChatMessage { MsgSender = strArm == "ARM001" ? "ARM002" : "ARM001", MsgReceiver = strArm, ChatMessage = "Привіт" });
            try { Ui.WaitFor(() => Ui.Field<ToolStripButton>(frm, "tsBtnChat").IsBlining()); }
            finally { propCallBack.SetValue(cSettings, false); }
        }

        [Fact]
        public void ScreenSend_DeliversJpegAndStopClearsIt()
        {
            FrmMain frm = Start();
            frm.Bounds = new Rectangle(0, 0, 600, 400);   // inside Xvfb's screen: X11 copies no region beyond it
            string strFile = Path.Combine(cHost.Service.ScreenFolder, CDataController.ArmID + ".jpg");
            var item = Ui.Field<ToolStripItem>(frm, "tsmiConfigScreenSend");
            var lstBoxes = new List<string>();
            using (Ui.AnswerModals(lstBoxes, DialogResult.Yes))
                item.PerformClick();   // the question (Yes), then the notice
            Assert.Equal(2, lstBoxes.Count);
            // More than two bytes: the check waits until the file holds more than the start
            // marker.
            Ui.WaitFor(() => File.Exists(strFile) && new FileInfo(strFile).Length > 2);
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(strFile).Take(2));
            item.PerformClick();
            // The second click stops sending, and the file must then be removed.
            Ui.WaitFor(() => !File.Exists(strFile));
        }
    }
}
