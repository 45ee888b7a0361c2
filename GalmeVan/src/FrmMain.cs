/*
 * Acts as the MDI shell of the trading terminal. Menu and toolbar handlers open child windows,
 * mostly one per form type: each first asks IsFormShow to find and activate an open window, and
 * creates a new one only when none exists. FrmMain_Load attaches this form's handlers to the data,
 * duplex and chat controllers, and FrmMain_FormClosing logs out and detaches the same handlers, so
 * anything added in one should also be removed in the other. Server updates arrive through
 * UpdatePeriodData, broker notices through ShowBrokerMessage and unread-chat signals through
 * HasNotReadingMessage, and each is moved onto the UI thread before it touches controls. The
 * money-limit strip docks in one of four ToolStripPanels whose edge is saved to and restored from
 * settings, and a timer can send JPEG captures of the window through CScreenSender.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using UIConfig;
using UIConfig.Classes;
using UIConfig.Controls;
using UIConfig.Forms;

using FutureReports;
using FutureReports.ReportData;

using GalmeVan.About;
using GalmeVan.AdminScreen;
using GalmeVan.Dict;
using GalmeVan.Dict.CurrencyRate;
using GalmeVan.Login;
using GalmeVan.FutureMarket;
using GalmeVan.FutureOrders;
using GalmeVan.FutureOpPos;
using GalmeVan.FutureMoney;
using GalmeVan.FutureAgreements;
using GalmeVan.DataController;
using GalmeVan.DataServiceDuplex;
using GalmeVan.Charts;
using GalmeVan.Support;
using RalbeTix.ChatClient;
using RalbeTix.ChatClient.DataController;
using RalbeTix.ChatClient.DataController.ChatDuplex;

using ShowMessageDelegate = GalmeVan.DataController.ShowMessageDelegate;

namespace GalmeVan
{
    public partial class FrmMain : UIForm
    {

        /// <summary>
        /// ShowMessageForm sets this to true only when it makes the whole main window flash.
        /// FrmMain_Activated stops flashing and clears the flag only while the flag is true. Chat
        /// flashing from FlashMainFormOnChatMsg leaves the flag false, so activating the form does
        /// not stop that flashing through this path.
        /// </summary>
        private Boolean bIsFlashing;

        // Encoder parameter for image quality
        private ImageCodecInfo jpgCodecInfo;
        /// <summary>
        /// Quality encoder key. Like jpgCodecInfo above and the two parameter fields below, it is
        /// filled in tsmiConfigScreenSend_Click when sending starts and set back to null when
        /// sending stops.
        /// </summary>
        private System.Drawing.Imaging.Encoder jpgEncoder;
        /// <summary>
        /// One-slot parameter array whose only entry is jpgEncoderParameter. GetScreen passes it to
        /// Bitmap.Save together with jpgCodecInfo, so both must be set before the first timer tick.
        /// </summary>
        private EncoderParameters jpgEncoderParameters;
        private EncoderParameter jpgEncoderParameter;
        /// <summary>
        /// True from a confirmed start until the next click of the screen-send menu item. It
        /// chooses which branch tsmiConfigScreenSend_Click runs and matches the item's Start/Stop
        /// caption. A failing tick stops the timer but leaves this flag true.
        /// </summary>
        private Boolean bIsSendScreenStarted;
        /// <summary>
        /// Created on the first timer tick rather than at start. On stop it is disposed and set to
        /// null, so each new start gets a fresh sender.
        /// </summary>
        private CScreenSender cSender;

        /// <summary>
        /// Four docking panels, one per form edge, that can host tStripMoneyLimit.
        /// SaveToolStripConfiguration finds which one holds the strip, and
        /// RestoreToolStripConfiguration joins the strip back to the saved one.
        /// </summary>
        private ToolStripPanel tspTop = new ToolStripPanel();
        private ToolStripPanel tspBottom = new ToolStripPanel();
        private ToolStripPanel tspLeft = new ToolStripPanel();
        private ToolStripPanel tspRight = new ToolStripPanel();

        private MoneyLimitControl ctrlMoneyLimit = new MoneyLimitControl();

        /// <summary>
        /// Order matters here. The restore handler is attached before the designer code runs, saved
        /// window bounds are applied after the designer has set its defaults, and the dock panels
        /// are added last so they can be placed in front of the designer's strips.
        /// </summary>
        public FrmMain()
        {
            // RestoreChildrenForms receives, through the base form's UIRestoreEvent, a list of
            // saved child form names to reopen.
            UIRestoreEvent += new RestoreUIConfigDelegate(RestoreChildrenForms);

            InitializeComponent();

            // Установка компонента, используемого для вывода списка дочерних окон MDI.
            this.menuStrip.MdiWindowListItem = this.tsmiWindows;
            // Восстановление конфигурации
            FormStartPosition start = this.StartPosition;
            // WinForms uses a restored Location only when StartPosition is Manual, so the mode is
            // switched first. If GetFrmConfiguration returns false, meaning nothing was applied,
            // the designer's original start position is put back.
            this.StartPosition = FormStartPosition.Manual;
            if (!UserConfiguration.Configuration.GetFrmConfiguration(this))
                this.StartPosition = start;


            // When the user configuration serializes, Configuration_evtAddSerialize writes the
            // money-limit strip's dock edge and location into settings, so that state is saved
            // along with the form layout.
            UserConfiguration.Configuration.evtAddSerialize +=
                new AdditionalSeriolizeDelegate(Configuration_evtAddSerialize);

            // Setup the panels
            tspTop.Dock = DockStyle.Top;
            tspBottom.Dock = DockStyle.Bottom;
            // Each panel docks to its own edge. At first only the top panel receives the
            // money-limit strip, and RestoreToolStripConfiguration, called from FrmMain_Load, may
            // move the strip to another panel.
            tspLeft.Dock = DockStyle.Left;
            tspRight.Dock = DockStyle.Right;


            // Setup the toolstrip
            tspTop.Join(this.tStripMoneyLimit);

            // Add controls to the form. We do the right and left first 
            this.Controls.Add(tspRight);
            // Controls.Add appends each panel behind the controls already on the form. The
            // BringToFront calls below then reorder the panels.
            this.Controls.Add(tspLeft);
            this.Controls.Add(tspBottom);
            this.Controls.Add(tspTop);
            // We do the TopMost last
            tspTop.BringToFront();
            // BringToFront moves each panel to the front in turn, so the right panel ends
            // frontmost with the top panel behind it. WinForms docks controls from the back of the
            // z-order forward, so this sequence decides which panel claims the shared corners.
            tspBottom.BringToFront();
            tspLeft.BringToFront();
            tspRight.BringToFront();

        }

        /// <summary>
        /// Opens a child window of any form type, built by Activator.CreateInstance with the given
        /// constructor arguments, or brings forward an existing window of exactly that type. Chart
        /// forms get their data-load events bound to CDataController before Show. Unlike the
        /// per-menu handlers, it restores the cursor in finally, so the cursor comes back even when
        /// creation throws.
        /// </summary>
        private void ShowMdi(Type formType, params object[] values)
        {
            Cursor saveCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Если форма уже создана, то показать ее, восстановив до нормального состояния.
                foreach (Form f in this.MdiChildren)
                    if (f.GetType() == formType)
                    {
                        // Activating first makes the match the active child before its window
                        // state is adjusted.
                        f.Activate();
                        // A minimized match takes the active child's window state, or Normal if
                        // the active child is itself minimized. For example, with a maximized
                        // active child the match reopens maximized.
                        if (f.WindowState == FormWindowState.Minimized)
                            f.WindowState = this.ActiveMdiChild.WindowState == FormWindowState.Minimized ?
                                FormWindowState.Normal : this.ActiveMdiChild.WindowState;
                        // Returns after the first match, so only one window of the type is reused
                        // even if several are open.
                        return;
                    }

                //Создание новой формы. Если попытка не удачна, то выход
                Form frm = Activator.CreateInstance(formType, values) as Form;

                // CreateInstance picks a constructor that matches values. A result that is not a
                // Form becomes null through the as-cast and nothing is shown. A missing
                // constructor throws instead and lands in the catch.
                if (frm != null)
                {
                    // MdiParent is set before Show so the form opens inside this container, not as
                    // a separate top-level window.
                    frm.MdiParent = this;

                    //Test For Volume Chart
                    if (frm.GetType().Equals(typeof(FrmVolumeChart)))
                    {
                        // The volume chart gets its contract list and chart data through these
                        // events. Binding them before Show means they are attached by the time the
                        // form's Load runs.
                        FrmVolumeChart frmChart = (FrmVolumeChart)frm;
                        frmChart.evtContractsDataLoad +=
                            new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                        frmChart.evtChartDataLoad += 
                            new GetVolumeChartDataDelegate(CDataController.Instance.GetVolumeChart);

                    }

                    // Test For TickStep Chart
                    if (frm.GetType().Equals(typeof(FrmCandlesTickChart)))
                    {
                        // Same wiring for the candlestick chart, with GetCandlestickChart as its
                        // data source.
                        FrmCandlesTickChart frmTickCandlesChart = (FrmCandlesTickChart)frm;
                        frmTickCandlesChart.evtContractsDataLoad +=
                            new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                        frmTickCandlesChart.evtChartDataLoad += 
                            new GetCandleSTickChartDataDelegate(CDataController.Instance.GetCandlestickChart);
                    }
                    
                    frm.Show();

                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, construction or event wiring is shown in a message
                // box and goes no further.
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                this.Cursor = saveCursor;
            }
        }

        /// <summary>
        /// Returns true when a child of exactly frmType is open, after activating it and bringing
        /// it out of the minimized state by the same rule as ShowMdi. Otherwise it returns false
        /// with no side effects. The open handlers call it first and create a window only on false,
        /// which keeps one window per type.
        /// </summary>
        private Boolean IsFormShow(Type frmType)
        {
            //Если форма уже создана, то показать ее, восстановив до нормального состояния.
            foreach (Form f in this.MdiChildren)
            {
                // Exact type comparison: a child whose class derives from frmType is not a match.
                if (f.GetType().Equals(frmType))
                {
                    f.Activate();
                    if (f.WindowState == FormWindowState.Minimized)
                    {
                        // For example, if the active child is maximized, the minimized match
                        // becomes maximized too. If the active child is minimized, the match goes
                        // to Normal.
                        if (this.ActiveMdiChild.WindowState != FormWindowState.Minimized)
                        {
                            f.WindowState = this.ActiveMdiChild.WindowState;
                        }
                        else
                        {
                            f.WindowState = FormWindowState.Normal;
                        }
                    }
                    return true;
                }
            }
            return false;
        } // end function

        /// <summary>
        /// Like IsFormShow, but searches frmMain's children for a candlestick chart showing the
        /// given contract. This allows one candlestick window per ContractID instead of one in
        /// total.
        /// </summary>
        private Boolean IsCandlestickFormShow(FrmMain frmMain, Int64 nContractID)
        {
            //Если форма уже создана, то показать ее, восстановив до нормального состояния.
            foreach (Form f in frmMain.MdiChildren)
            {
                if (f.GetType().Equals(typeof(FrmCandlesTickChart)))
                {
                    // Candlestick windows showing another contract are skipped, and the loop goes
                    // on to the next child.
                    Int64 nCurContractID = ((FrmCandlesTickChart)f).ContractID;
                    if (nContractID == nCurContractID)
                    {
                        f.Activate();
                        if (f.WindowState == FormWindowState.Minimized)
                        {
                            if (frmMain.ActiveMdiChild.WindowState != FormWindowState.Minimized)
                            {
                                f.WindowState = frmMain.ActiveMdiChild.WindowState;
                            }
                            else
                            {
                                f.WindowState = FormWindowState.Normal;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        } // end function

        /// <summary>
        /// Recreates saved MDI children from their form names. Only the four names in the switch
        /// are recognized, and any other name is ignored. No check is made for windows already
        /// open, so a name listed twice opens two windows.
        /// </summary>
        private void RestoreChildrenForms(List<string> listChildren)
        {
            foreach (String nameForm in listChildren)
            {
                switch (nameForm)
                {
                    // Each case builds the form, sets MdiParent before Show as ShowMdi does, and
                    // shows it.
                    case "FrmFutureOrders":
                        FrmFutureOrders frmOrders = new FrmFutureOrders();
                        frmOrders.MdiParent = this;
                        frmOrders.Show();
                        break;

                    case "FrmFutureMarket":
                        FrmFutureMarket frmMarket = new FrmFutureMarket();
                        frmMarket.MdiParent = this;
                        frmMarket.Show();
                        break;

                    case "FrmFutureOpPos":
                        FrmFutureOpPos frmOpPos = new FrmFutureOpPos();
                        frmOpPos.MdiParent = this;
                        frmOpPos.Show();
                        break;

                    case "FrmTapeOfAgreements":
                        // The tape window is opened with the same -1 argument that
                        // tsBtnTapeAgree_Click uses.
                        FrmTapeOfAgreements frmAgree = new FrmTapeOfAgreements(-1);
                        frmAgree.MdiParent = this;
                        frmAgree.Show();
                        break;
                }
            } // foreach (String nameForm in listChildren)

        } // end method

        /// <summary>
        /// Runs once when the form loads. It restores the money-limit strip, sets up the shared
        /// log, and attaches handlers to the data, async, duplex and chat controllers, depending on
        /// settings. Its steps share one try block, so a failure part-way skips everything after
        /// that point.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Stores this form in a static field on CCommon before the rest of this method
                // runs.
                CCommon.AlbeZoMainForm = this;

                //Востстановление панели КЛ
                this.RestoreToolStripConfiguration();

                // Replaces the designer's window title with the broker name from CGlobals.
                this.Text = CGlobals.strBrokerName;
                // Заполнить лог сообщениями полученными при логине. 
                if (CCommon.lstClassesMessageLog == null)
                    CCommon.lstClassesMessageLog = LogMessage.GetList();
                // Включить лог сообщений
                CDataController.Instance.evtShowMessage += new ShowMessageDelegate(AddMessageToLog);

                //Загрузка сборки DBReports на данном этапе что бы ускорить дальнейшую
                // работу с документами отчетов.
                using (FrmOsvByPeriod frm = new FrmOsvByPeriod())
                {
                    //Загрузка сборки Reports
                    frm.TEST();
                } // end using

                // Включить Async storage
                CDataController.Instance.AsyncController.evtShowMessage += new ShowMessageDelegate(AddMessageToLog);
                
                //Если конфигурация включает использование CallBack для получения данных об 
                // торговой сессии при этом на данном рабочем месте можно вызывать WCF операции
                // для обновления котировок, графиков обема, тика
                if (Properties.Settings.Default.IsUseCallBack)
                {
                    // Включить лог сообщений Duplex
                    CDuplexController.Instance.evtShowMessage += new ShowMessageDelegate(AddMessageToLog);
                }

                // Включить обработку события при получении данных от сервера
                CDataController.Instance.AsyncController.evtHasNewFutureData += new HasNewFutureDataDelegate(UpdatePeriodData);

                // Включить обработку события при получении сообщения из Биржи
                CDataController.Instance.AsyncController.evtHasNewBrokerMessageData += new HasNewBrokerMessageDelegate(ShowBrokerMessage);
                //------------------------------------------------------------

                //Включить ЧАТ или скрыть
                if (Properties.Settings.Default.IsUseRalbeTix)
                {
                    //Инициализация клиентского контролера ЧАТа
                    CChatDataController.Instance.
                        InitController(new CChatDataControllerSetting(Properties.Settings.Default.ArmID,
                                                                      Properties.Settings.Default.BrokerID,
                                                                      Properties.Settings.Default.ChatTimerInterval, 
                                                                      Properties.Settings.Default.IsUseProxy,
                                                                      Properties.Settings.Default.ProxyAddress,
                                                                      Properties.Settings.Default.ProxyDNSName,
                                                                      Properties.Settings.Default.ProxyPort,
                                                                      Properties.Settings.Default.IsUseAutentProxy,
                                                                      Properties.Settings.Default.ProxyDomain,
                                                                      Properties.Settings.Default.ProxyName,
                                                                      Properties.Settings.Default.ProxyPwd,
                                                                      Properties.Settings.Default.ProxyAutType,
                                                                      Properties.Settings.Default.IP,
                                                                      Properties.Settings.Default.ChatPort,
                                                                      Properties.Settings.Default.IsUseChatCallBack,
                                                                      Properties.Settings.Default.ChatCallBackPort,
                                                                      Properties.Settings.Default.ChatCallBackLocalPort));
                    //Включить лог сообщений
                    CChatDataController.Instance.evtShowMessage += new RalbeTix.ChatClient.DataController.ShowMessageDelegate(AddMessageToLog);
                    // Включить Async storage
                    CChatDataController.Instance.AsyncController.evtShowMessage += new RalbeTix.ChatClient.DataController.ShowMessageDelegate(AddMessageToLog);
                    // Unread-chat notifications from the chat async controller drive
                    // HasNotReadingMessage, which flashes the window and the chat button.
                    CChatDataController.Instance.AsyncController.evtIsHasNotReadingMsg += new IsHasChatNotReadingMessagesDelegate(HasNotReadingMessage);

                    //Если конфигурация включает использование CallBack для получения данных об 
                    // торговой сессие при этом на данном рабочем месте можно вызывать WCF операции
                    // для обновления котировок, графиков обема, тика
                    if (Properties.Settings.Default.IsUseChatCallBack)
                    {
                        // Включить лог сообщений Duplex
                        CChatDuplexController.Instance.evtShowMessage += new RalbeTix.ChatClient.DataController.ShowMessageDelegate(AddMessageToLog);
                    }
                }
                else
                {
                    // When chat is turned off in settings, both chat entry points, the File menu
                    // item and the toolbar button, are hidden and disabled.
                    tsmiFileBITeTdareChat.Visible = tsmiFileBITeTdareChat.Enabled = false;
                    tsBtnChat.Visible = tsBtnChat.Enabled = false;
                }
                //------------------------------------------------------------

            }
            catch (Exception ex)
            {
                // For example, if chat initialization throws, the handlers attached earlier stay
                // attached, but the chat menu item and button are not hidden.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Включить работу со списком логов. Будет вызван делегат для расссылки сообщений о ходе выполнения программы.
        /// </summary>
        /// <param name="str"></param>
        private void AddMessageToLog(String str)
        {
            //Добавить сообщение в Лог тоже что бы была иформация при последующем просмотре лога
            lock (CCommon.lstClassesMessageLog)
            {
                // Locks the shared list because messages arrive from controller threads while the
                // log viewer holds the same list. The list must already exist, because lock on
                // null throws. FrmMain_Load creates the list before it attaches this method.
                CCommon.lstClassesMessageLog.Add(new LogMessage(str));
            }

            // Вывести строку сообшения в строку состояния
            if (statStrip.InvokeRequired)
            {
                // BeginInvoke queues the label update on the UI thread and returns at once, so a
                // background thread that reports progress never waits for the UI.
                statStrip.BeginInvoke(new MethodInvoker(
                () =>
                {
                    this.tssLblMessage.Text = str;
                }));
            }
            else
            {
                this.tssLblMessage.Text = str;
            }
        } // end function

        /// <summary>
        /// Logs out if still logged in, then detaches every handler FrmMain_Load may have attached.
        /// A failed logout only shows its reason: e.Cancel is never set, so the form still closes.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                String strMsg = string.Empty;
                if (CDataController.IsLogin)
                {
                    //Если операция не успешна то сообщить почему
                    if (!CDataController.Instance.Logout(out strMsg))
                        MessageBox.Show(strMsg);
                }

                // Выключить лог сообщений
                CDataController.Instance.evtShowMessage -= new ShowMessageDelegate(AddMessageToLog);

                //Выключить Async storage
                CDataController.Instance.AsyncController.evtShowMessage -= new ShowMessageDelegate(AddMessageToLog);

                // Выключить лог сообщений Duplex
                CDuplexController.Instance.evtShowMessage -= new ShowMessageDelegate(AddMessageToLog);
                // Выключить обработку события при получении сообщения из Биржи
                CDataController.Instance.AsyncController.evtHasNewBrokerMessageData -= new HasNewBrokerMessageDelegate(ShowBrokerMessage);
                // Выключить обработку события при получении данных от сервера
                CDataController.Instance.AsyncController.evtHasNewFutureData -= new HasNewFutureDataDelegate(UpdatePeriodData);
                // Выключить лог и непрочитані повідомлення ЧАТу
                CChatDataController.Instance.evtShowMessage -= new RalbeTix.ChatClient.DataController.ShowMessageDelegate(AddMessageToLog);
                // Removing a handler that was never added does nothing, so the duplex and chat
                // detaches run whether or not those features were enabled. The chat async
                // controller is checked for null before its events are touched.
                if (CChatDataController.Instance.AsyncController != null)
                {
                    CChatDataController.Instance.AsyncController.evtShowMessage -= new RalbeTix.ChatClient.DataController.ShowMessageDelegate(AddMessageToLog);
                    CChatDataController.Instance.AsyncController.evtIsHasNotReadingMsg -= new IsHasChatNotReadingMessagesDelegate(HasNotReadingMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } // end function

        /// <summary>
        /// Close raises FormClosing, so exiting from the menu goes through the same logout and
        /// cleanup as closing the window.
        /// </summary>
        private void tsmiFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        } // end function

        /// <summary>
        /// Обработчик сообщений из сервера Биржи
        /// Сообщения выдаются в виде всплывающих подсказок действующих в течении задеирржки
        /// </summary>                         
        /// <param name="strMessage"></param>
        public void ShowBrokerMessage(string strMessage)
        {
            // Null or empty messages are dropped, and no window is opened.
            if(string.IsNullOrEmpty(strMessage))
                return;
            if (this.InvokeRequired)
            {
                // Invoke, unlike the BeginInvoke used elsewhere in this form, blocks the calling
                // thread until the message window has been created and shown.
                this.Invoke(new MethodInvoker(
                () =>
                {
                    ShowMessageForm(strMessage);
                }));
            }
            else
                ShowMessageForm(strMessage);
        } //end function

        private void ShowMessageForm(String strMessage)
        {
            // Each broker message opens a new messenger child window. Earlier ones are not reused
            // or closed here.
            FrmMessenger frmBroker = new FrmMessenger(strMessage);
            frmBroker.MdiParent = this;
            frmBroker.Show();

            // The main window counts as in front only when its handle is the current foreground
            // window, so another application being active also triggers the flash below.
            bool bIsForeground = (CCommon.GetForegroundWnd() == this.Handle);
            if (this.WindowState == FormWindowState.Minimized || !bIsForeground)
            {
                // The flag is set so activating the main form stops this flash. When the form is
                // already in front and not minimized, only the messenger window flashes and the
                // flag stays false.
                bIsFlashing = true;
                FlashWindow.Flash(this);
            }
            else
            {
                FlashWindow.Flash(frmBroker);
            }
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            if (bIsFlashing)
            {
                // The flag is cleared before stopping, so later activations skip the Stop call
                // until another broker message flashes the form.
                bIsFlashing = false;
                FlashWindow.Stop(this);
            }
        }

        private void tsmiWindowsCascade_Click(object sender, EventArgs e)
        {
            // The four window-layout handlers call LayoutMdi with the matching MdiLayout value.
            // They act only on children of this form.
            this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        } // end function

        private void tsmiTileWindowsVertical_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        } // end function

        private void tsmiWindowsTileHorizontal_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        } // end function

        private void tsmiWindowsArrangeIcons_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.ArrangeIcons);
        } // end function

        private void tsmiWindowsCloseAll_Click(object sender, EventArgs e)
        {
            // MdiChildren returns a snapshot array, so closing forms during the loop does not
            // disturb the iteration. A child whose own FormClosing cancels stays open.
            foreach (Form frm in this.MdiChildren)
                frm.Close();
        } // end function

        /// <summary>
        /// Opens the futures contracts window or activates the one already open. The same handler
        /// serves the toolbar button and the reference-book menu item.
        /// </summary>
        private void tStripBtnFutureContracts_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmFutureContracts)))
                {
                    Cursor saveCursor = this.Cursor;
                    // The wait cursor covers only construction and Show, which is where the new
                    // form loads its data, and is restored right after.
                    this.Cursor = Cursors.WaitCursor;
                    FrmFutureContracts frm = new FrmFutureContracts();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }

        }

        /// <summary>
        /// Opens the trader's clients window, one instance at a time, following the same
        /// find-or-create pattern.
        /// </summary>
        private void tsmiDictClients_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmtClientsOfTrader)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmtClientsOfTrader frm = new FrmtClientsOfTrader();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Shared by the own-orders toolbar button and the trade-session menu item. Both lead to a
        /// single FrmFutureOrders window.
        /// </summary>
        private void tsBtnFutureOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmFutureOrders)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmFutureOrders frm = new FrmFutureOrders();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }

        }

        /// <summary>
        /// Shared by the market toolbar button and the trade-session menu item. Both lead to a
        /// single FrmFutureMarket window.
        /// </summary>
        private void tsBtnMarket_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmFutureMarket)))
                {
                    Cursor saveCursor = this.Cursor;
                    // The form is created on the same line that sets the wait cursor, so the
                    // cursor is already showing while the form's constructor runs.
                    this.Cursor = Cursors.WaitCursor; FrmFutureMarket frm = new FrmFutureMarket();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Shared by the open-positions toolbar button and the trade-session menu item. Both lead
        /// to a single FrmFutureOpPos window.
        /// </summary>
        private void tsBtnDepoPositions_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmFutureOpPos)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmFutureOpPos frm = new FrmFutureOpPos();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the same FrmOsvByPeriod window as tsBtnOsv_Click. Whichever entry point is used
        /// first, the other only activates that window.
        /// </summary>
        private void tsmiReportsMoneyMoveByPeriod_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmOsvByPeriod)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor; 
                    FrmOsvByPeriod frm = new FrmOsvByPeriod();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Wired to the toolbar button and to two menu items. Because IsFormShow matches by type,
        /// all three, plus the by-period report item, share one FrmOsvByPeriod window.
        /// </summary>
        private void tsBtnOsv_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmOsvByPeriod)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmOsvByPeriod frm = new FrmOsvByPeriod();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        } 

        /// <summary>
        /// Reached from the trade-session menu entry. The toolbar's money-limit button is wired to
        /// the dock toggle instead.
        /// </summary>
        private void tsBtnMoneyLimit_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmMoneyLimit)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmMoneyLimit frm = new FrmMoneyLimit();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }

        }

        private void tsmiConfigLogView_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a shared log list nothing opens. The viewer receives the list itself,
                // the same one AddMessageToLog appends to under lock.
                if (CCommon.lstClassesMessageLog == null) return;

                if (!IsFormShow(typeof(FrmLogViewer)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmLogViewer frm = new FrmLogViewer(CCommon.lstClassesMessageLog);
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Shared by the agreements toolbar button and two menu items, which all lead to one
        /// FrmAgreements window.
        /// </summary>
        private void tsBtnAgreements_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns without opening anything while the shared message log list is null, the
                // same guard the log viewer uses.
                if (CCommon.lstClassesMessageLog == null) return;

                if (!IsFormShow(typeof(FrmAgreements)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmAgreements frm = new FrmAgreements();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }


        /// <summary>
        /// Opens the margin requirement window, one instance at a time.
        /// </summary>
        private void tsmiTradeSessMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmMarginReq)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmMarginReq frm = new FrmMarginReq();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the margin requirement window for additional collateral. Its type differs from
        /// FrmMarginReq, so both can be open at once.
        /// </summary>
        private void tsmiTradeSessMarginReqAddAssets_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmMarginReqForAddAssets)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmMarginReqForAddAssets frm = new FrmMarginReqForAddAssets();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the position register report, kept separate from the open-positions window because
        /// the form type differs.
        /// </summary>
        private void tsmiReportsOpPos_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmFutureDepoOpPos)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmFutureDepoOpPos frm = new FrmFutureDepoOpPos();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the orders register report, one instance at a time.
        /// </summary>
        private void tsmiReportsOrders_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmOrdersReport)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmOrdersReport frm = new FrmOrdersReport();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Serves both About menu items. The dialog is modal to this form and is disposed when it
        /// closes.
        /// </summary>
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            using (AboutBox myAbout = new AboutBox())
            {
                myAbout.ShowDialog(this);
            }
        }

        private void tsmiTest_Click(object sender, EventArgs e)
        {
            // Today's date is used as both start and end. ToShortDateString below formats it in
            // the current culture's short date pattern, so the report parameters follow the user's
            // locale.
            DateTime dtSt = DateTime.Now.Date;
            DateTime dtEnd = DateTime.Now.Date;
            string rdlcPath = string.Empty;
            rdlcPath = "FutureTitle.rdlc";

            Cursor saveCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //Установка параметров
                ReportParameter[] parmsArray =
                {
                    new ReportParameter("dtStart", dtSt.ToShortDateString()),
                    new ReportParameter("dtEnd", dtEnd.ToShortDateString()),
                    new ReportParameter("strBrokerID", string.Empty),
                    new ReportParameter("strBrokerEdrpou", string.Empty),
                    new ReportParameter("strBrokerName", string.Empty),
                    new ReportParameter("strBrokerAcc", string.Empty),
                    new ReportParameter("nCompleteOrders", "100"),
                    new ReportParameter("nAgreementsCount", "100"),
                    new ReportParameter("strDirector", "директор")
                };

                // The nine parameters, with fixed sample counts and empty broker fields, go to the
                // preview together with the report file name.
                PrintRdlcByParams(rdlcPath, parmsArray);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                this.Cursor = saveCursor;
            }
        }

        /// <summary>
        /// Вывод отчетов полученых через параметры
        /// </summary>
        /// <param name="strRptName"></param>
        /// <param name="parms"></param>
        public void PrintRdlcByParams(String strRptName, ReportParameter[] parms)
        {
            //Заполнение отчета
            using (ReportDataSet dsObj = new ReportDataSet())
            {
                // The report name and parameters are handed to FormPrintPreview. ShowDialog blocks
                // until the preview closes, after which the using blocks dispose both objects in
                // reverse order.
                using (FormPrintPreview frm = new FormPrintPreview(parms, strRptName))
                {
                    frm.ShowDialog(this);
                } // end using. dispose  FormPrintPreview
            } // end using. dispose ReportDataSet
        }

        
        private void tsmiTest2_Click(object sender, EventArgs e)
        {
            // Shows the report form modally without an owner and disposes it afterwards.
            using (FrmReport frm = new FrmReport())
                frm.ShowDialog();
        }

        /// <summary>
        /// Opens the exchange-rate reference window, one instance at a time.
        /// </summary>
        private void tsmiDictCurrencyRate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmNbuCurrencyRate)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmNbuCurrencyRate frm = new FrmNbuCurrencyRate();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the duplex test window, whose menu item the designer sets to hidden.
        /// </summary>
        private void tsmiDuplexTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmDuplexTest)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmDuplexTest frm = new FrmDuplexTest();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        #region ScreenSend
        /// <summary>
        /// Показать копию экрана
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiConfigScreen_Click(object sender, EventArgs e)
        {
            // Get a Rectangle structure that defines the boundaries 
            // of the Form. The Rectangle structure is stored in the Bounds property.
            Rectangle formBounds = this.Bounds;

            // For a top-level form, Bounds is in screen coordinates, so CopyFromScreen copies
            // whatever pixels are on screen in that rectangle, including any windows that overlap
            // it.
            using (Bitmap myImage = new Bitmap(formBounds.Width, formBounds.Height))
            {
                using (Graphics gr = Graphics.FromImage(myImage))
                {
                    // Copy the area captured by the Rectangle structure to the
                    // Graphics object.
                    gr.CopyFromScreen(new Point(formBounds.Left, formBounds.Top),
                    Point.Empty, formBounds.Size);
                }
                // The bitmap is disposed when its using block ends, which is only after this modal
                // dialog has closed.
                using (FrmShowScreen frm = new FrmShowScreen(myImage))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Searches the installed codecs from GetImageDecoders for the first one whose FormatID
        /// equals format.Guid, and returns null when none matches.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        } // end function

        /// <summary>
        /// Captures the main window's screen area like tsmiConfigScreen_Click does, then encodes it
        /// as JPEG in memory with the codec and quality parameters prepared at start. The timer
        /// sends the returned bytes.
        /// </summary>
        private Byte[] GetScreen()
        {
            Byte[] bytes = null;
            // Get a Rectangle structure that defines the boundaries 
            // of the Form. The Rectangle structure is stored in the Bounds property.
            Rectangle formBounds = this.Bounds;

            using (Bitmap myImage = new Bitmap(formBounds.Width, formBounds.Height))
            {
                using (Graphics gr = Graphics.FromImage(myImage))
                {
                    // специфичные для сжатия в jpeg
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    // To make things fast let's lower the quality just a bit (NearestNeighbor, HighSpeed, Half, Low)
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    // These settings affect only drawing done through this Graphics object, and
                    // the screen copy below is its only drawing call.
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                    // Copy the area captured by the Rectangle structure to the
                    // Graphics object.
                    gr.CopyFromScreen(new Point(formBounds.Left, formBounds.Top),
                    Point.Empty, formBounds.Size);
                }
                using (MemoryStream streamOutput = new MemoryStream())
                {
                    // Needs jpgCodecInfo and jpgEncoderParameters from tsmiConfigScreenSend_Click.
                    // If either is missing, Save fails, and the tick handler catches the failure
                    // and stops the timer.
                    myImage.Save(streamOutput, jpgCodecInfo, jpgEncoderParameters);
                    // ToArray copies the encoded data, so the returned array stays valid after the
                    // stream is disposed.
                    bytes = streamOutput.ToArray();
                }
            } // using (Bitmap myImage = new Bitmap(formBounds.Width, formBounds.Height))
            return bytes;
        }

        /// <summary>
        /// A Windows Forms Timer ticks on the UI thread, so each capture and encode runs there once
        /// per interval. Only the transfer is handed to AsyncScreenSend.
        /// </summary>
        private void timerScreenSender_Tick(object sender, EventArgs e)
        {
            try
            {
                if (cSender == null)
                    cSender = new CScreenSender();
                cSender.AsyncScreenSend(GetScreen());
            }
            catch (Exception ex)
            {
                // On any error the timer stops and the message goes to the log.
                // bIsSendScreenStarted and the Stop caption are left as they were, so the next
                // menu click runs the stop branch.
                timerScreenSender.Stop();
                CLogger.WriteToLog("ScreenSend: " + ex.Message);
            }
        }
        #endregion

        #region Настроить Отправку экрана клиенту или запомнить и отправить  при регистрации на сервере
        /// <summary>
        /// Настроить Отправку экрана клиенту или запомнить и отправить  при регистреции на сервере
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiConfigScreenSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles screen sending. The stop branch tears down the sender and encoder state,
                // and the start branch asks for confirmation, builds the encoder state and starts
                // the timer.
                if (bIsSendScreenStarted)
                {
                    bIsSendScreenStarted = false;
                    // изменение имени пункта меню (через свойства Text)
                    tsmiConfigScreenSend.Text = "Start Screen Send";

                    timerScreenSender.Stop();
                    if (cSender != null)
                    {
                        // Очистка изображения при остановке отправки экрана
                        cSender.AsyncScreenSend(null);
                        // The sender is disposed right after the null frame is sent and then
                        // dropped, so the next start creates a new one on its first tick.
                        cSender.Dispose();
                        cSender = null;
                    }

                    // The encoder objects are released, so a later start builds all four again
                    // from scratch.
                    jpgCodecInfo = null;
                    jpgEncoder = null;
                    jpgEncoderParameters = null;
                    jpgEncoderParameter = null;


                }
                else
                {
                    // Starting requires a Yes to this confirmation. Any other answer returns with
                    // the flag, caption and timer unchanged.
                    String strBuff = string.Format("Ви дійсно бажаєте показати екран{0}Торгового термінала Адміністратору Біржі ?{0}Повідомте Адміністратора Біржі про виконання цієї операції.", Environment.NewLine);
                    if (MessageBox.Show(this, strBuff, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    // This second box only tells the user how to stop sending later and cannot
                    // cancel the start.
                    MessageBox.Show(this, String.Format("Після виконання операції натиснить{0}[Конфігурація]->[Stop Screen Send]", Environment.NewLine));

                    // Each encoder piece is built only if missing. After a stop all four are null,
                    // so a restart always rebuilds them.
                    if (jpgCodecInfo == null)
                        // Get an ImageCodecInfo object that represents the JPEG codec.
                        jpgCodecInfo = this.GetEncoder(ImageFormat.Jpeg);
                    // краевые значения 1, 15 ,9
                    // Create an Encoder object based on the GUID
                    if (jpgEncoder == null)
                        jpgEncoder = System.Drawing.Imaging.Encoder.Quality;
                    // for the Quality encoder parameter.
                    if (jpgEncoderParameters == null)
                        jpgEncoderParameters = new EncoderParameters(1);
                    // An EncoderParameters object has an array of EncoderParameter objects. 
                    // In this case, there is only one EncoderParameter object in the array.
                    // Save the image as a JPEG file with quality level.

                    if (jpgEncoderParameter == null)
                    {
                        // Quality 15 on the JPEG scale of 0 to 100 gives heavily compressed, small
                        // frames. It is the only entry in the one-slot parameter array.
                        jpgEncoderParameter = new EncoderParameter(jpgEncoder, 15L);
                        jpgEncoderParameters.Param[0] = jpgEncoderParameter;
                    } // end if
                    // Если регистрируеться на сервере подключить задачу на отправку скриншота по таймеру тика в мск 
                    bIsSendScreenStarted = true;
                    // изменение имени пункта меню (через свойства Text)
                    tsmiConfigScreenSend.Text = "Stop Screen Send";

                    // A 1000 ms interval means one capture and send per second until sending is
                    // stopped.
                    timerScreenSender.Interval = 1000;
                    timerScreenSender.Start();
                } // end if  
            }
            catch (Exception ex)
            {
                // отключить таймер при ошибках
                timerScreenSender.Stop();
                MessageBox.Show(this, "Операція неможлива." + Environment.NewLine + ex.Message);
            } // end try catch

        } // end function

        #endregion

        /// <summary>
        /// Opens the contract quotes window, one instance at a time.
        /// </summary>
        private void tsmiDictContractQuotes_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmContractQuotes)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmContractQuotes frm = new FrmContractQuotes();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void tsmiHelpUserManual_Click(object sender, EventArgs e)
        {
            // An empty topic opens the help without a specific section, while the toolbar help
            // button passes the TradingInterface topic.
            CHelpTopics.ShowHelpTopic(this, string.Empty);
        }

        private void tsBtnHelp_Click(object sender, EventArgs e)
        {
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingInterface);
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            // Only hides the strip. No unsubscribe call is made here.
            this.tStripMoneyLimit.Visible = false;
        }

        /// <summary>
        /// Serves both the trade-session menu entry and the toolbar money-limit button. Each time
        /// the strip becomes visible, the short money-limit subscription is requested again. Hiding
        /// the strip does not unsubscribe.
        /// </summary>
        private void tsmiTradeSessMoneyLimitDock_Click(object sender, EventArgs e)
        {
            this.tStripMoneyLimit.Visible = !this.tStripMoneyLimit.Visible;
            if(this.tStripMoneyLimit.Visible)
                CDataController.Instance.SubscribeForMoneyLimitShort();
        }

        /// <summary>
        /// Works out which edge panel holds the money-limit strip and stores the string from the
        /// strip's SaveConfig in the MainFormConfig setting. Any exception is swallowed and
        /// reported only as false.
        /// </summary>
        public bool SaveToolStripConfiguration()
        {
            try
            {
                DockStyle toolDockStyle = System.Windows.Forms.DockStyle.Top;   
                // The checks run top, bottom, left, right. When no panel holds the strip, Top is
                // recorded, the same default used on restore.
                if (this.tspTop.Contains(this.tStripMoneyLimit))
                    toolDockStyle = DockStyle.Top;
                else if (this.tspBottom.Contains(this.tStripMoneyLimit))
                    toolDockStyle = DockStyle.Bottom;
                else if (this.tspLeft.Contains(this.tStripMoneyLimit))
                    toolDockStyle = DockStyle.Left;
                else if (this.tspRight.Contains(this.tStripMoneyLimit))
                    toolDockStyle = DockStyle.Right;
                else
                    toolDockStyle = DockStyle.Top;
                //Настройки для панели лимита ГК MainForm.tStripMoneyLimit
                GalmeVan.Properties.Settings.Default.MainFormConfig = this.tStripMoneyLimit.SaveConfig(toolDockStyle);

                return true;
            }
            catch
            {
                return false;
            }
        }


        public void Configuration_evtAddSerialize()
        {
            // Runs as the evtAddSerialize handler, and its true/false result is ignored.
            SaveToolStripConfiguration();
        }

        /// <summary>
        /// Reverses SaveToolStripConfiguration. The strip's RestoreConfig reads MainFormConfig into
        /// a dock edge and a location, the strip joins the matching panel, and the short
        /// money-limit subscription starts if the strip is visible. Errors are shown to the user
        /// and return false.
        /// </summary>
        public bool RestoreToolStripConfiguration()
        {
            try
            {
                Point ptLocation;                      // начальная позиция панели после ее отстыковки от док-контейнера
                DockStyle toolDockStyle;
                // RestoreConfig returns the dock edge and, through the out parameter, the strip's
                // saved position.
                toolDockStyle = this.tStripMoneyLimit.RestoreConfig(GalmeVan.Properties.Settings.Default.MainFormConfig, out ptLocation);
                switch (toolDockStyle)
                {
                    case DockStyle.Top:
                        this.tspTop.Join(this.tStripMoneyLimit);
                        break;
                    case DockStyle.Bottom:
                        this.tspBottom.Join(this.tStripMoneyLimit);
                        break;
                    case DockStyle.Left:
                        this.tspLeft.Join(this.tStripMoneyLimit);
                        break;
                    case DockStyle.Right:
                        this.tspRight.Join(this.tStripMoneyLimit);
                        break;
                    // Fill, None or any unexpected value falls back to the top panel, matching the
                    // default used when saving.
                    default:
                        this.tspTop.Join(this.tStripMoneyLimit);
                        break;
                }
                // The location is applied after Join, so the saved point positions the strip
                // inside the panel it now belongs to.
                this.tStripMoneyLimit.Location = ptLocation;
                // As in the dock toggle, a visible strip needs the short money-limit subscription
                // to receive data.
                if (this.tStripMoneyLimit.Visible)
                    CDataController.Instance.SubscribeForMoneyLimitShort();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Picks one of three modes from the modifier keys held while clicking. Shift is tested
        /// first, so Shift+Ctrl gives the modal chart. Only the plain click reuses an open chart
        /// window and may request OSV data first.
        /// </summary>
        private void tsBtnChartsVolume_Click(object sender, EventArgs e)
        {
            //Режим отладки
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Shift: the chart opens as a modal dialog, not an MDI child, and is disposed when
                // closed.
                using (FrmVolumeChart frm = new FrmVolumeChart())
                {
                    frm.evtContractsDataLoad +=
                        new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                    frm.evtChartDataLoad += 
                        new GetVolumeChartDataDelegate(CDataController.Instance.GetVolumeChart);
                    frm.ShowDialog(this);
                }
            }
            else if((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl: a new MDI chart window opens on every click, with no check for one already
                // open.
                FrmVolumeChart frm = new FrmVolumeChart();
                frm.evtContractsDataLoad += 
                    new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                frm.evtChartDataLoad += 
                    new GetVolumeChartDataDelegate(CDataController.Instance.GetVolumeChart);
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {

                try
                {
                    // IsFormShow also activates an open FrmOsvByPeriod. GetBrokerOsv is called for
                    // today's date, with the argument 1, only when no such window is open.
                    if (!IsFormShow(typeof(FrmOsvByPeriod)))
                    {
                        CDataController.Instance.GetBrokerOsv(DateTime.Now.Date, 1);
                    }

                    // The chart check runs after the OSV check, so an existing chart is activated
                    // after, and ends up in front of, any OSV window brought forward above.
                    if (!IsFormShow(typeof(FrmVolumeChart)))
                    {
                        Cursor saveCursor = this.Cursor;
                        this.Cursor = Cursors.WaitCursor;
                        FrmVolumeChart frm = new FrmVolumeChart();
                        frm.evtContractsDataLoad += 
                            new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                        frm.evtChartDataLoad += 
                            new GetVolumeChartDataDelegate(CDataController.Instance.GetVolumeChart);
                        frm.MdiParent = this;
                        frm.Show();
                        this.Cursor = saveCursor;
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }

        }

        private void tsBtnChartsCandlestick_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches by type only, so any open candlestick window is reused whatever contract
                // it shows.
                if (!IsFormShow(typeof(FrmCandlesTickChart)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmCandlesTickChart frm = new FrmCandlesTickChart();
                    frm.evtContractsDataLoad += 
                        new GetContractsForChartDelegate(CDataController.Instance.GetContractsForChart);
                    frm.evtChartDataLoad += 
                        new GetCandleSTickChartDataDelegate(CDataController.Instance.GetCandlestickChart);
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }


        /// <summary>
        /// Logs out, shows any logout failure, then attempts Program.Login anyway. The async
        /// controller is refreshed with -1 only when the login succeeds. The designer keeps this
        /// menu item hidden.
        /// </summary>
        private void tsmiFileReLogin_Click(object sender, EventArgs e)
        {
            String strMsgOut = string.Empty;
            if (!CDataController.Instance.Logout(out strMsgOut))
            {
                MessageBox.Show(this, strMsgOut);
            }

            if (Program.Login())
            {
                CDataController.Instance.RefreshAsyncController(-1);
            }
        }

        /// <summary>
        /// Converts a server response into status-bar values. Fallback values are used when the
        /// response is missing, and the server's message or broker message is chosen for the status
        /// text.
        /// </summary>
        public void UpdatePeriodData(DataTransferResponce сSrvResponse)
        {
            Int32 nTradeSessionNum = -1;
            DateTime dtTradeSessionStart = new DateTime();
            Int32 nTradeSessionState = -1;
            Int64 nTradeSessionStep = -1;
            String strMsgOut = String.Empty;

            // A null response shows the error text with the defaults: session number "-1", start
            // time "00:00:00" from the default DateTime, and state -1, which is displayed as
            // stopped.
            if (сSrvResponse == null)
            {
                strMsgOut = "Помилка отримання даних від сервера Біржі !";
                CrossThreadUpdateSessionState(statStrip.InvokeRequired, 
                    nTradeSessionNum, 
                    dtTradeSessionStart, 
                    nTradeSessionState, nTradeSessionStep,
                     strMsgOut);

                return;
            } // end if

            // Locks the response while its fields are read, excluding any other code that locks
            // the same instance.
            lock (сSrvResponse)
            {
                //Если сессия +- не опреден на сервере то будет атрибут с сообщением, поэтому
                // второе условие так же важно.
                if (!сSrvResponse.bIsSuccess && String.IsNullOrEmpty(сSrvResponse.strMessage))
                {
                    // The generic error is used only when the response failed and has no message.
                    // A failure that carries strMessage "X" with no broker message shows "X".
                    strMsgOut = "Помилка отримання даних від сервера Біржі !";
                }
                else
                {
                    // A non-empty broker message takes precedence over strMessage, whether or not
                    // the request succeeded.
                    strMsgOut = String.IsNullOrEmpty(сSrvResponse.strBrokerMessage) ?
                        сSrvResponse.strMessage :
                        сSrvResponse.strBrokerMessage;
                }

                nTradeSessionNum = сSrvResponse.nTradeSessionNum;
                dtTradeSessionStart = сSrvResponse.dtTradeSessionStart;
                nTradeSessionState = сSrvResponse.nTradeSessionState;
                nTradeSessionStep = сSrvResponse.nTradeStepNum;

                // InvokeRequired is evaluated on the calling thread and tells
                // CrossThreadUpdateSessionState whether it must marshal the update.
                CrossThreadUpdateSessionState(statStrip.InvokeRequired, 
                    nTradeSessionNum,
                    dtTradeSessionStart, 
                    nTradeSessionState, 
                    nTradeSessionStep,
                    strMsgOut);
            } // end lock
        } // end function

        private void CrossThreadUpdateSessionState(
            Boolean bIsCrossThread,
            Int32 nSessionNum,            
            DateTime dtStartSession,
            Int32 nSessionState,
            Int64 nStepSession,
            String strMessageToBrok)
        {
            if (bIsCrossThread)
            {
                // BeginInvoke posts the update without waiting. The lambda captures parameters
                // that are value types or a string, so the posted update shows the values exactly
                // as passed.
                statStrip.BeginInvoke(new MethodInvoker(
                () =>
                {
                    //Установить состояние торговой сессии
                    //Не обходимо для правильного исполнения событий проигрывания анимации.
                    UpdateSessionState(
                        nSessionNum,
                        dtStartSession,
                        nSessionState,
                        nStepSession,
                        strMessageToBrok);
                }));
            }
            else
            {
                //Установить состояние торговой сессии
                //Не обходимо для правильного исполнения событий проигрывания анимации.
                UpdateSessionState(
                     nSessionNum,
                     dtStartSession,
                     nSessionState,
                     nStepSession,
                     strMessageToBrok);
            }
        }

        /// <summary>
        /// The last session state shown, starting at -1. A first update with state -1 therefore
        /// does not blink.
        /// </summary>
        private Int32 nSessionStateCurrent = -1;
        private void UpdateSessionState(
            Int32 nSessionNum,
            DateTime dtStartSession,
            Int32 nSessionState, 
            Int64 nStepSession,
            String strMessageToBrok)
        {
            // N0 adds group separators and drops decimals in the current culture, for example
            // 12345 becomes "12,345" under en-US.
            this.tssLblSessionNum.Text = nSessionNum.ToString("N0");
            // The label blinks only when the state changes. States 0, 0, 1 blink on the first 0
            // and on the 1, but not on the second 0.
            if (nSessionStateCurrent != nSessionState)
            {
                Interlocked.Exchange(ref nSessionStateCurrent, nSessionState);
                this.tssLblSessionState.Blink(10, 500);
            } // end if

            // A 24-hour time without the date, for example 14:05:09.
            this.tssLblStartSession.Text = dtStartSession.ToString("HH:mm:ss");

            String strStateVal = string.Empty;
            // 0 is shown in navy. Any other value is shown in maroon: negative values use the
            // stopped text, positive values the closed text. For example, -1 gives "Зупинена" and
            // 2 gives "Закрита".
            if (nSessionState == 0) // Если корректно, активен
            {
                strStateVal = "Активна";
                this.tssLblSessionState.ForeColor = Color.Navy;
            }
            else
            {
                strStateVal = nSessionState < 0 ? "Зупинена" : "Закрита";
                this.tssLblSessionState.ForeColor = Color.Maroon;
            }
            this.tssLblSessionState.Text = strStateVal;
            this.tssLblStepSession.Text = nStepSession.ToString("N0");
            // This replaces whatever AddMessageToLog last wrote to the same message label.
            this.tssLblMessage.Text = strMessageToBrok;
        } // end function


        #region tsmiSettongConfig_Click — Конфігурація програми.
        /// <summary>
        /// Конфігурація програми.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSettongConfig_Click(object sender, EventArgs e)
        {
            // Shows the configuration dialog modally and disposes it when it closes.
            using (OptionsForm optionsForm = new OptionsForm())
            {
                optionsForm.ShowDialog(this);
            }
        }
        #endregion

        #region - Стрічка Торгів -
        /// <summary>
        /// Public counterpart of IsFormShow for trade tapes. It matches a tape window by
        /// ContractID, activates it, and un-minimizes it by the same rule, so one tape can be open
        /// per contract.
        /// </summary>
        public Boolean IsFrmTapeOfTradesShow(Int64 nContractID)
        {
            //Если форма уже создана, то показать ее, восстановив до нормального состояния.
            foreach (Form f in this.MdiChildren)
            {
                if (f.GetType().Equals(typeof(FrmTapeOfAgreements)))
                {
                    // Tape windows showing another contract are skipped.
                    Int64 nCurContractID = ((FrmTapeOfAgreements)f).ContractID;
                    if (nContractID == nCurContractID)
                    {
                        f.Activate();
                        if (f.WindowState == FormWindowState.Minimized)
                        {
                            if (this.ActiveMdiChild.WindowState != FormWindowState.Minimized)
                            {
                                f.WindowState = this.ActiveMdiChild.WindowState;
                            }
                            else
                            {
                                f.WindowState = FormWindowState.Normal;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        } // end function



        /// <summary>
        /// Returns LastChangeID from the first open tape window for the contract. It returns -1
        /// when none is open or when reading fails, so callers cannot tell those two cases apart.
        /// </summary>
        public Int64 GetTapeAgreeLastChangeID(Int64 nContractID)
        {
            try
            {
                foreach (Form f in this.MdiChildren)
                {
                    if (f.GetType().Equals(typeof(FrmTapeOfAgreements)))
                    {
                        Int64 nCurContractID = ((FrmTapeOfAgreements)f).ContractID;
                        if (nContractID == nCurContractID)
                        {
                            return ((FrmTapeOfAgreements)f).LastChangeID;
                        }
                    }
                }

                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion - Стрічка торгів -


        private void tsBtnTapeAgree_Click(object sender, EventArgs e)
        {
            try
            {
                // IsFormShow matches any tape window whatever its contract. If a tape is open for
                // some contract, that window is brought forward instead of opening a new -1
                // window.
                if (!IsFormShow(typeof(FrmTapeOfAgreements)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmTapeOfAgreements frm = new FrmTapeOfAgreements(-1);
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }


        #region Эффекты мигания главной формы и панели кнопок

        /// <summary>
        /// Shared by the chat toolbar button and the File menu item. Both open a single
        /// FrmChatClients window.
        /// </summary>
        private void tsBtnChat_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFormShow(typeof(FrmChatClients)))
                {
                    Cursor saveCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    FrmChatClients frm = new FrmChatClients();
                    frm.MdiParent = this;
                    frm.Show();
                    this.Cursor = saveCursor;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }


        /// <summary>
        /// Chooses how to signal unread chat. A minimized or background main window flashes its
        /// title bar, and, when chat callbacks are enabled, the chat button blinks too. A window
        /// already in front stops title flashing and blinks only the button. An already blinking
        /// button is not restarted.
        /// </summary>
        private void FlashMainFormOnChatMsg()
        {
            //Включаем миганье главной формы если она не активна или свернута, что бы
            // привлечь внимание если на экране активно окно другого приложения.
            bool bIsForeground = (CCommon.GetForegroundWnd() == this.Handle);

            // A minimized window, or any other application being in front, counts as not in view.
            if (this.WindowState == FormWindowState.Minimized || !bIsForeground)
            {
                // При использовании CallBack то моргаание должно продолжаться пока включен ЧАТ родительская
                //  форма моргает и после того как получено первое сообщение.
                if (Properties.Settings.Default.IsUseChatCallBack)
                {
                    //Включим мигание формы построка заголовка 
                    FlashWindow.Flash(this, 7);
                    //Включим мигание кнопки панели
                    if (!tsBtnChat.IsBlining())
                        tsBtnChat.Blink(7, 500);
                }
                else
                {
                    //Включим мигание формы построка заголовка 
                    FlashWindow.Flash(this, 1);
                }
            }
            else
            {
                //Выключим мигание формы построка заголовка 
                FlashWindow.Stop(this);
                //А кнопку панели будем моргать отдельно
                if (Properties.Settings.Default.IsUseChatCallBack)
                {
                    //Если кнопка не мигает то Включим мигание кнопки панели
                    if (!tsBtnChat.IsBlining())
                        tsBtnChat.Blink(7, 500);
                }
                else
                {
                    //Если кнопка не мигает то Включим мигание кнопки панели
                    if (!tsBtnChat.IsBlining())
                        tsBtnChat.Blink(2, 500);
                }

            }
        }

        /// <summary>
        /// Reacts only to true. A false value does nothing, so flashing already started is not
        /// stopped here. When chat is turned off in settings, even true is ignored.
        /// </summary>
        public void HasNotReadingMessage(Boolean bHasNewMsg)
        {
            if (!GalmeVan.Properties.Settings.Default.IsUseRalbeTix)
                return;

            try
            {
                //Если есть новые сообщения то включить  миганье главной формы и выбранной кнопки из панели.
                if (bHasNewMsg)
                {
                    if (this.InvokeRequired)
                    {
                        // BeginInvoke queues the flash on the UI thread without blocking the chat
                        // controller's thread.
                        this.BeginInvoke(new MethodInvoker(
                            () => 
                            {
                                FlashMainFormOnChatMsg();
                            }));
                    }
                    else
                    {
                        FlashMainFormOnChatMsg();
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors go to the status-bar log instead of a message box, so a failed
                // notification does not interrupt the user.
                AddMessageToLog(ex.Message);
            }
        }
        #endregion


        private void tsBtnTest_Click(object sender, EventArgs e)
        {
        }

    }//end class

} //end namespace
