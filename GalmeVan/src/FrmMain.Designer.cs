namespace GalmeVan
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileBITeTdareChat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileReLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDict = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictContracts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictContractQuotes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictClients = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictBaseAssets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictSpecifications = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDictCurrencyRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSess = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessMoneyLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessMoneyLimitDock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessOpenPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessOsv = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessAgreements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessMarginReq = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessMarginReqAddAssets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessCharts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessChartsVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessChartsCandlestick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTradeSessTapeAgree = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportsOpPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportsAgreements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportsMoneyMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportsMoneyMoveByPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReportsOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettongConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindowsCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTileWindowsVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindowsTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindowsArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindowsCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfigLogView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDuplexTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfigScreenSend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpUserManual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnFutureContracts = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMarket = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMoneyLimit = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFutureOrders = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDepoPositions = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOsv = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAgreements = new System.Windows.Forms.ToolStripButton();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnTest = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCharts = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsBtnChartsVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnChartsCandlestick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnTapeAgree = new System.Windows.Forms.ToolStripButton();
            this.tsBtnChat = new System.Windows.Forms.ToolStripButton();
            this.timerScreenSender = new System.Windows.Forms.Timer(this.components);
            this.statStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblSessNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSessionNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblStart = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblStartSession = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSession = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSessionState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblStep = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblStepSession = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tStripMoneyLimit = new GalmeVan.Support.ToolStripMoneyLimit();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiDict,
            this.tsmiTradeSess,
            this.tsmiReports,
            this.tsmiSetting,
            this.tsmiWindows,
            this.tsmiConfig,
            this.tsmiHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1111, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileBITeTdareChat,
            this.tsmiFileExit,
            this.tsmiFileReLogin});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(48, 20);
            this.tsmiFile.Text = "Файл";
            // 
            // tsmiFileBITeTdareChat
            // 
            this.tsmiFileBITeTdareChat.Image = global::GalmeVan.Properties.Resources.Users;
            this.tsmiFileBITeTdareChat.Name = "tsmiFileBITeTdareChat";
            this.tsmiFileBITeTdareChat.Size = new System.Drawing.Size(153, 22);
            this.tsmiFileBITeTdareChat.Text = "AlbeZo ЧАТ";
            this.tsmiFileBITeTdareChat.Click += new System.EventHandler(this.tsBtnChat_Click);
            // 
            // tsmiFileExit
            // 
            this.tsmiFileExit.Image = global::GalmeVan.Properties.Resources.delete;
            this.tsmiFileExit.Name = "tsmiFileExit";
            this.tsmiFileExit.Size = new System.Drawing.Size(153, 22);
            this.tsmiFileExit.Text = "Вихід";
            this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
            // 
            // tsmiFileReLogin
            // 
            this.tsmiFileReLogin.Name = "tsmiFileReLogin";
            this.tsmiFileReLogin.Size = new System.Drawing.Size(153, 22);
            this.tsmiFileReLogin.Text = "ReLogin";
            this.tsmiFileReLogin.Visible = false;
            this.tsmiFileReLogin.Click += new System.EventHandler(this.tsmiFileReLogin_Click);
            // 
            // tsmiDict
            // 
            this.tsmiDict.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDictContracts,
            this.tsmiDictContractQuotes,
            this.tsmiDictClients,
            this.tsmiDictBaseAssets,
            this.tsmiDictSpecifications,
            this.tsmiDictCurrencyRate});
            this.tsmiDict.Name = "tsmiDict";
            this.tsmiDict.Size = new System.Drawing.Size(76, 20);
            this.tsmiDict.Text = "Довідники";
            // 
            // tsmiDictContracts
            // 
            this.tsmiDictContracts.Name = "tsmiDictContracts";
            this.tsmiDictContracts.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictContracts.Text = "Строкові контракти";
            this.tsmiDictContracts.Click += new System.EventHandler(this.tStripBtnFutureContracts_Click);
            // 
            // tsmiDictContractQuotes
            // 
            this.tsmiDictContractQuotes.Name = "tsmiDictContractQuotes";
            this.tsmiDictContractQuotes.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictContractQuotes.Text = "Котирування";
            this.tsmiDictContractQuotes.Click += new System.EventHandler(this.tsmiDictContractQuotes_Click);
            // 
            // tsmiDictClients
            // 
            this.tsmiDictClients.Name = "tsmiDictClients";
            this.tsmiDictClients.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictClients.Text = "Кліенти торговця";
            this.tsmiDictClients.Click += new System.EventHandler(this.tsmiDictClients_Click);
            // 
            // tsmiDictBaseAssets
            // 
            this.tsmiDictBaseAssets.Enabled = false;
            this.tsmiDictBaseAssets.Name = "tsmiDictBaseAssets";
            this.tsmiDictBaseAssets.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictBaseAssets.Text = "Базові активи";
            this.tsmiDictBaseAssets.Visible = false;
            // 
            // tsmiDictSpecifications
            // 
            this.tsmiDictSpecifications.Enabled = false;
            this.tsmiDictSpecifications.Name = "tsmiDictSpecifications";
            this.tsmiDictSpecifications.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictSpecifications.Text = "Специфікації строкових контрактів";
            this.tsmiDictSpecifications.Visible = false;
            // 
            // tsmiDictCurrencyRate
            // 
            this.tsmiDictCurrencyRate.Name = "tsmiDictCurrencyRate";
            this.tsmiDictCurrencyRate.Size = new System.Drawing.Size(266, 22);
            this.tsmiDictCurrencyRate.Text = "Курси валют";
            this.tsmiDictCurrencyRate.Click += new System.EventHandler(this.tsmiDictCurrencyRate_Click);
            // 
            // tsmiTradeSess
            // 
            this.tsmiTradeSess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTradeSessMarket,
            this.tsmiTradeSessMoneyLimit,
            this.tsmiTradeSessMoneyLimitDock,
            this.tsmiTradeSessOrders,
            this.tsmiTradeSessOpenPos,
            this.tsmiTradeSessOsv,
            this.tsmiTradeSessAgreements,
            this.tsmiTradeSessMarginReq,
            this.tsmiTradeSessMarginReqAddAssets,
            this.tsmiTradeSessCharts,
            this.tsmiTradeSessTapeAgree});
            this.tsmiTradeSess.Name = "tsmiTradeSess";
            this.tsmiTradeSess.Size = new System.Drawing.Size(94, 20);
            this.tsmiTradeSess.Text = "Торгова сесія";
            // 
            // tsmiTradeSessMarket
            // 
            this.tsmiTradeSessMarket.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessMarket.Image")));
            this.tsmiTradeSessMarket.Name = "tsmiTradeSessMarket";
            this.tsmiTradeSessMarket.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessMarket.Text = "Строковий ринок";
            this.tsmiTradeSessMarket.Click += new System.EventHandler(this.tsBtnMarket_Click);
            // 
            // tsmiTradeSessMoneyLimit
            // 
            this.tsmiTradeSessMoneyLimit.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessMoneyLimit.Image")));
            this.tsmiTradeSessMoneyLimit.Name = "tsmiTradeSessMoneyLimit";
            this.tsmiTradeSessMoneyLimit.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessMoneyLimit.Text = "Ліміт Грошових коштів";
            this.tsmiTradeSessMoneyLimit.Click += new System.EventHandler(this.tsBtnMoneyLimit_Click);
            // 
            // tsmiTradeSessMoneyLimitDock
            // 
            this.tsmiTradeSessMoneyLimitDock.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessMoneyLimitDock.Image")));
            this.tsmiTradeSessMoneyLimitDock.Name = "tsmiTradeSessMoneyLimitDock";
            this.tsmiTradeSessMoneyLimitDock.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessMoneyLimitDock.Text = "Ліміт ГК (скорочено)";
            this.tsmiTradeSessMoneyLimitDock.Click += new System.EventHandler(this.tsmiTradeSessMoneyLimitDock_Click);
            // 
            // tsmiTradeSessOrders
            // 
            this.tsmiTradeSessOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessOrders.Image")));
            this.tsmiTradeSessOrders.Name = "tsmiTradeSessOrders";
            this.tsmiTradeSessOrders.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessOrders.Text = "Власні заявки";
            this.tsmiTradeSessOrders.Click += new System.EventHandler(this.tsBtnFutureOrder_Click);
            // 
            // tsmiTradeSessOpenPos
            // 
            this.tsmiTradeSessOpenPos.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessOpenPos.Image")));
            this.tsmiTradeSessOpenPos.Name = "tsmiTradeSessOpenPos";
            this.tsmiTradeSessOpenPos.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessOpenPos.Text = "Відкриті позиції";
            this.tsmiTradeSessOpenPos.Click += new System.EventHandler(this.tsBtnDepoPositions_Click);
            // 
            // tsmiTradeSessOsv
            // 
            this.tsmiTradeSessOsv.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessOsv.Image")));
            this.tsmiTradeSessOsv.Name = "tsmiTradeSessOsv";
            this.tsmiTradeSessOsv.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessOsv.Text = "Реєстр обліку зобов\'язань щодо переказу ГК";
            this.tsmiTradeSessOsv.Click += new System.EventHandler(this.tsBtnOsv_Click);
            // 
            // tsmiTradeSessAgreements
            // 
            this.tsmiTradeSessAgreements.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessAgreements.Image")));
            this.tsmiTradeSessAgreements.Name = "tsmiTradeSessAgreements";
            this.tsmiTradeSessAgreements.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessAgreements.Text = "Реєстр Договорів";
            this.tsmiTradeSessAgreements.Click += new System.EventHandler(this.tsBtnAgreements_Click);
            // 
            // tsmiTradeSessMarginReq
            // 
            this.tsmiTradeSessMarginReq.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessMarginReq.Image")));
            this.tsmiTradeSessMarginReq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiTradeSessMarginReq.Name = "tsmiTradeSessMarginReq";
            this.tsmiTradeSessMarginReq.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessMarginReq.Text = "Маржінальна вимога";
            this.tsmiTradeSessMarginReq.Click += new System.EventHandler(this.tsmiTradeSessMarginReq_Click);
            // 
            // tsmiTradeSessMarginReqAddAssets
            // 
            this.tsmiTradeSessMarginReqAddAssets.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTradeSessMarginReqAddAssets.Image")));
            this.tsmiTradeSessMarginReqAddAssets.Name = "tsmiTradeSessMarginReqAddAssets";
            this.tsmiTradeSessMarginReqAddAssets.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessMarginReqAddAssets.Text = "Маржінальна вимога за Додатковим забеспеченням";
            this.tsmiTradeSessMarginReqAddAssets.Click += new System.EventHandler(this.tsmiTradeSessMarginReqAddAssets_Click);
            // 
            // tsmiTradeSessCharts
            // 
            this.tsmiTradeSessCharts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTradeSessChartsVolume,
            this.tsmiTradeSessChartsCandlestick});
            this.tsmiTradeSessCharts.Image = global::GalmeVan.Properties.Resources.bar_chart;
            this.tsmiTradeSessCharts.Name = "tsmiTradeSessCharts";
            this.tsmiTradeSessCharts.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessCharts.Text = "Графіки";
            // 
            // tsmiTradeSessChartsVolume
            // 
            this.tsmiTradeSessChartsVolume.Name = "tsmiTradeSessChartsVolume";
            this.tsmiTradeSessChartsVolume.Size = new System.Drawing.Size(143, 22);
            this.tsmiTradeSessChartsVolume.Text = "Обсяг торгів";
            this.tsmiTradeSessChartsVolume.Click += new System.EventHandler(this.tsBtnChartsVolume_Click);
            // 
            // tsmiTradeSessChartsCandlestick
            // 
            this.tsmiTradeSessChartsCandlestick.Name = "tsmiTradeSessChartsCandlestick";
            this.tsmiTradeSessChartsCandlestick.Size = new System.Drawing.Size(143, 22);
            this.tsmiTradeSessChartsCandlestick.Text = "Тіковий";
            this.tsmiTradeSessChartsCandlestick.Click += new System.EventHandler(this.tsBtnChartsCandlestick_Click);
            // 
            // tsmiTradeSessTapeAgree
            // 
            this.tsmiTradeSessTapeAgree.Image = global::GalmeVan.Properties.Resources.accounts;
            this.tsmiTradeSessTapeAgree.Name = "tsmiTradeSessTapeAgree";
            this.tsmiTradeSessTapeAgree.Size = new System.Drawing.Size(364, 22);
            this.tsmiTradeSessTapeAgree.Text = "Стрічка торгів";
            this.tsmiTradeSessTapeAgree.Click += new System.EventHandler(this.tsBtnTapeAgree_Click);
            // 
            // tsmiReports
            // 
            this.tsmiReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReportsOpPos,
            this.tsmiReportsAgreements,
            this.tsmiReportsMoneyMove,
            this.tsmiReportsMoneyMoveByPeriod,
            this.tsmiReportsOrders});
            this.tsmiReports.Name = "tsmiReports";
            this.tsmiReports.Size = new System.Drawing.Size(120, 20);
            this.tsmiReports.Text = "Виписки з реєстру";
            // 
            // tsmiReportsOpPos
            // 
            this.tsmiReportsOpPos.Name = "tsmiReportsOpPos";
            this.tsmiReportsOpPos.Size = new System.Drawing.Size(381, 22);
            this.tsmiReportsOpPos.Text = "Реєстр обліку позицій";
            this.tsmiReportsOpPos.Click += new System.EventHandler(this.tsmiReportsOpPos_Click);
            // 
            // tsmiReportsAgreements
            // 
            this.tsmiReportsAgreements.Name = "tsmiReportsAgreements";
            this.tsmiReportsAgreements.Size = new System.Drawing.Size(381, 22);
            this.tsmiReportsAgreements.Text = "Виписка з реєстру Договорів ";
            this.tsmiReportsAgreements.Click += new System.EventHandler(this.tsBtnAgreements_Click);
            // 
            // tsmiReportsMoneyMove
            // 
            this.tsmiReportsMoneyMove.Name = "tsmiReportsMoneyMove";
            this.tsmiReportsMoneyMove.Size = new System.Drawing.Size(381, 22);
            this.tsmiReportsMoneyMove.Text = "Реєстр обліку зобов\'язань щодо переказу ГК";
            this.tsmiReportsMoneyMove.Visible = false;
            this.tsmiReportsMoneyMove.Click += new System.EventHandler(this.tsBtnOsv_Click);
            // 
            // tsmiReportsMoneyMoveByPeriod
            // 
            this.tsmiReportsMoneyMoveByPeriod.Name = "tsmiReportsMoneyMoveByPeriod";
            this.tsmiReportsMoneyMoveByPeriod.Size = new System.Drawing.Size(381, 22);
            this.tsmiReportsMoneyMoveByPeriod.Text = "Реєстр обліку зобов\'язань щодо переказу ГК (за період)";
            this.tsmiReportsMoneyMoveByPeriod.Click += new System.EventHandler(this.tsmiReportsMoneyMoveByPeriod_Click);
            // 
            // tsmiReportsOrders
            // 
            this.tsmiReportsOrders.Name = "tsmiReportsOrders";
            this.tsmiReportsOrders.Size = new System.Drawing.Size(381, 22);
            this.tsmiReportsOrders.Text = "Реестр заявок";
            this.tsmiReportsOrders.Click += new System.EventHandler(this.tsmiReportsOrders_Click);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSettongConfig});
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(101, 20);
            this.tsmiSetting.Text = "Налаштування";
            // 
            // tsmiSettongConfig
            // 
            this.tsmiSettongConfig.Name = "tsmiSettongConfig";
            this.tsmiSettongConfig.Size = new System.Drawing.Size(205, 22);
            this.tsmiSettongConfig.Text = "Конфігурація програми";
            this.tsmiSettongConfig.Click += new System.EventHandler(this.tsmiSettongConfig_Click);
            // 
            // tsmiWindows
            // 
            this.tsmiWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWindowsCascade,
            this.tsmiTileWindowsVertical,
            this.tsmiWindowsTileHorizontal,
            this.tsmiWindowsArrangeIcons,
            this.tsmiWindowsCloseAll,
            this.toolStripSeparator1});
            this.tsmiWindows.Name = "tsmiWindows";
            this.tsmiWindows.Size = new System.Drawing.Size(48, 20);
            this.tsmiWindows.Text = "&Вікна";
            // 
            // tsmiWindowsCascade
            // 
            this.tsmiWindowsCascade.Name = "tsmiWindowsCascade";
            this.tsmiWindowsCascade.Size = new System.Drawing.Size(198, 22);
            this.tsmiWindowsCascade.Text = "&Каскадом";
            this.tsmiWindowsCascade.Click += new System.EventHandler(this.tsmiWindowsCascade_Click);
            // 
            // tsmiTileWindowsVertical
            // 
            this.tsmiTileWindowsVertical.Name = "tsmiTileWindowsVertical";
            this.tsmiTileWindowsVertical.Size = new System.Drawing.Size(198, 22);
            this.tsmiTileWindowsVertical.Text = "&Вертикальна плитка";
            this.tsmiTileWindowsVertical.Click += new System.EventHandler(this.tsmiTileWindowsVertical_Click);
            // 
            // tsmiWindowsTileHorizontal
            // 
            this.tsmiWindowsTileHorizontal.Name = "tsmiWindowsTileHorizontal";
            this.tsmiWindowsTileHorizontal.Size = new System.Drawing.Size(198, 22);
            this.tsmiWindowsTileHorizontal.Text = "&Горизонтальна плитка";
            this.tsmiWindowsTileHorizontal.Click += new System.EventHandler(this.tsmiWindowsTileHorizontal_Click);
            // 
            // tsmiWindowsArrangeIcons
            // 
            this.tsmiWindowsArrangeIcons.Name = "tsmiWindowsArrangeIcons";
            this.tsmiWindowsArrangeIcons.Size = new System.Drawing.Size(198, 22);
            this.tsmiWindowsArrangeIcons.Text = "&Упорядкувати";
            this.tsmiWindowsArrangeIcons.Click += new System.EventHandler(this.tsmiWindowsArrangeIcons_Click);
            // 
            // tsmiWindowsCloseAll
            // 
            this.tsmiWindowsCloseAll.Name = "tsmiWindowsCloseAll";
            this.tsmiWindowsCloseAll.Size = new System.Drawing.Size(198, 22);
            this.tsmiWindowsCloseAll.Text = "&Закрити всі";
            this.tsmiWindowsCloseAll.Click += new System.EventHandler(this.tsmiWindowsCloseAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // tsmiConfig
            // 
            this.tsmiConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConfigLogView,
            this.tsmiAbout,
            this.tsmiDuplexTest,
            this.tsmiConfigScreenSend});
            this.tsmiConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsmiConfig.Image")));
            this.tsmiConfig.Name = "tsmiConfig";
            this.tsmiConfig.Size = new System.Drawing.Size(28, 20);
            // 
            // tsmiConfigLogView
            // 
            this.tsmiConfigLogView.Name = "tsmiConfigLogView";
            this.tsmiConfigLogView.Size = new System.Drawing.Size(188, 22);
            this.tsmiConfigLogView.Text = "Перегляд протоколу";
            this.tsmiConfigLogView.Click += new System.EventHandler(this.tsmiConfigLogView_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(188, 22);
            this.tsmiAbout.Text = "Про програму";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiDuplexTest
            // 
            this.tsmiDuplexTest.Name = "tsmiDuplexTest";
            this.tsmiDuplexTest.Size = new System.Drawing.Size(188, 22);
            this.tsmiDuplexTest.Text = "Duplex";
            this.tsmiDuplexTest.Visible = false;
            this.tsmiDuplexTest.Click += new System.EventHandler(this.tsmiDuplexTest_Click);
            // 
            // tsmiConfigScreenSend
            // 
            this.tsmiConfigScreenSend.Name = "tsmiConfigScreenSend";
            this.tsmiConfigScreenSend.Size = new System.Drawing.Size(188, 22);
            this.tsmiConfigScreenSend.Text = "Start Screen Send";
            this.tsmiConfigScreenSend.Click += new System.EventHandler(this.tsmiConfigScreenSend_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpUserManual,
            this.tsmiHelpAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(61, 20);
            this.tsmiHelp.Text = "Довідка";
            // 
            // tsmiHelpUserManual
            // 
            this.tsmiHelpUserManual.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHelpUserManual.Image")));
            this.tsmiHelpUserManual.Name = "tsmiHelpUserManual";
            this.tsmiHelpUserManual.Size = new System.Drawing.Size(202, 22);
            this.tsmiHelpUserManual.Text = "Інструкція користувача";
            this.tsmiHelpUserManual.Click += new System.EventHandler(this.tsmiHelpUserManual_Click);
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Size = new System.Drawing.Size(202, 22);
            this.tsmiHelpAbout.Text = "Про програму";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnFutureContracts,
            this.tsBtnMarket,
            this.tsBtnMoneyLimit,
            this.tsBtnFutureOrders,
            this.tsBtnDepoPositions,
            this.tsBtnOsv,
            this.tsBtnAgreements,
            this.tsBtnHelp,
            this.tsBtnTest,
            this.tsBtnCharts,
            this.tsBtnTapeAgree,
            this.tsBtnChat});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1111, 27);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "tStripMain";
            // 
            // tsBtnFutureContracts
            // 
            this.tsBtnFutureContracts.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFutureContracts.Image")));
            this.tsBtnFutureContracts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFutureContracts.Name = "tsBtnFutureContracts";
            this.tsBtnFutureContracts.Size = new System.Drawing.Size(88, 24);
            this.tsBtnFutureContracts.Text = "Контракти";
            this.tsBtnFutureContracts.ToolTipText = "Стандартизовні строкові Контракти";
            this.tsBtnFutureContracts.Click += new System.EventHandler(this.tStripBtnFutureContracts_Click);
            // 
            // tsBtnMarket
            // 
            this.tsBtnMarket.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMarket.Image")));
            this.tsBtnMarket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMarket.Name = "tsBtnMarket";
            this.tsBtnMarket.Size = new System.Drawing.Size(128, 24);
            this.tsBtnMarket.Text = "Строковий ринок";
            this.tsBtnMarket.Click += new System.EventHandler(this.tsBtnMarket_Click);
            // 
            // tsBtnMoneyLimit
            // 
            this.tsBtnMoneyLimit.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMoneyLimit.Image")));
            this.tsBtnMoneyLimit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMoneyLimit.Name = "tsBtnMoneyLimit";
            this.tsBtnMoneyLimit.Size = new System.Drawing.Size(75, 24);
            this.tsBtnMoneyLimit.Text = "Ліміт ГК";
            this.tsBtnMoneyLimit.Click += new System.EventHandler(this.tsmiTradeSessMoneyLimitDock_Click);
            // 
            // tsBtnFutureOrders
            // 
            this.tsBtnFutureOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFutureOrders.Image")));
            this.tsBtnFutureOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFutureOrders.Name = "tsBtnFutureOrders";
            this.tsBtnFutureOrders.Size = new System.Drawing.Size(106, 24);
            this.tsBtnFutureOrders.Text = "Власні заявки";
            this.tsBtnFutureOrders.Click += new System.EventHandler(this.tsBtnFutureOrder_Click);
            // 
            // tsBtnDepoPositions
            // 
            this.tsBtnDepoPositions.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDepoPositions.Image")));
            this.tsBtnDepoPositions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDepoPositions.Name = "tsBtnDepoPositions";
            this.tsBtnDepoPositions.Size = new System.Drawing.Size(117, 24);
            this.tsBtnDepoPositions.Text = "Відкриті позиції";
            this.tsBtnDepoPositions.Click += new System.EventHandler(this.tsBtnDepoPositions_Click);
            // 
            // tsBtnOsv
            // 
            this.tsBtnOsv.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOsv.Image")));
            this.tsBtnOsv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOsv.Name = "tsBtnOsv";
            this.tsBtnOsv.Size = new System.Drawing.Size(123, 24);
            this.tsBtnOsv.Text = "Реєстр обліку ГК";
            this.tsBtnOsv.Click += new System.EventHandler(this.tsBtnOsv_Click);
            // 
            // tsBtnAgreements
            // 
            this.tsBtnAgreements.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAgreements.Image")));
            this.tsBtnAgreements.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAgreements.Name = "tsBtnAgreements";
            this.tsBtnAgreements.Size = new System.Drawing.Size(127, 24);
            this.tsBtnAgreements.Text = "Реєстр Договорів";
            this.tsBtnAgreements.Click += new System.EventHandler(this.tsBtnAgreements_Click);
            // 
            // tsBtnHelp
            // 
            this.tsBtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnHelp.Image")));
            this.tsBtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHelp.Name = "tsBtnHelp";
            this.tsBtnHelp.Size = new System.Drawing.Size(24, 24);
            this.tsBtnHelp.Text = "Довідка";
            this.tsBtnHelp.Click += new System.EventHandler(this.tsBtnHelp_Click);
            // 
            // tsBtnTest
            // 
            this.tsBtnTest.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnTest.Name = "tsBtnTest";
            this.tsBtnTest.Size = new System.Drawing.Size(23, 24);
            this.tsBtnTest.Text = "Test";
            this.tsBtnTest.Click += new System.EventHandler(this.tsBtnTest_Click);
            // 
            // tsBtnCharts
            // 
            this.tsBtnCharts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnChartsVolume,
            this.tsBtnChartsCandlestick});
            this.tsBtnCharts.Image = global::GalmeVan.Properties.Resources.bar_chart;
            this.tsBtnCharts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCharts.Name = "tsBtnCharts";
            this.tsBtnCharts.Size = new System.Drawing.Size(84, 24);
            this.tsBtnCharts.Text = "Графіки";
            // 
            // tsBtnChartsVolume
            // 
            this.tsBtnChartsVolume.Name = "tsBtnChartsVolume";
            this.tsBtnChartsVolume.Size = new System.Drawing.Size(156, 22);
            this.tsBtnChartsVolume.Text = "Обсяг торгів";
            this.tsBtnChartsVolume.Click += new System.EventHandler(this.tsBtnChartsVolume_Click);
            // 
            // tsBtnChartsCandlestick
            // 
            this.tsBtnChartsCandlestick.Name = "tsBtnChartsCandlestick";
            this.tsBtnChartsCandlestick.Size = new System.Drawing.Size(156, 22);
            this.tsBtnChartsCandlestick.Text = "Тіковий графік";
            this.tsBtnChartsCandlestick.Click += new System.EventHandler(this.tsBtnChartsCandlestick_Click);
            // 
            // tsBtnTapeAgree
            // 
            this.tsBtnTapeAgree.Image = global::GalmeVan.Properties.Resources.summary;
            this.tsBtnTapeAgree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnTapeAgree.Name = "tsBtnTapeAgree";
            this.tsBtnTapeAgree.Size = new System.Drawing.Size(109, 24);
            this.tsBtnTapeAgree.Text = "Стрічка торгів";
            this.tsBtnTapeAgree.Click += new System.EventHandler(this.tsBtnTapeAgree_Click);
            // 
            // tsBtnChat
            // 
            this.tsBtnChat.Image = global::GalmeVan.Properties.Resources.Users;
            this.tsBtnChat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnChat.Name = "tsBtnChat";
            this.tsBtnChat.Size = new System.Drawing.Size(50, 24);
            this.tsBtnChat.Text = "Чат";
            this.tsBtnChat.Click += new System.EventHandler(this.tsBtnChat_Click);
            // 
            // timerScreenSender
            // 
            this.timerScreenSender.Tick += new System.EventHandler(this.timerScreenSender_Tick);
            // 
            // statStrip
            // 
            this.statStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblSessNum,
            this.tssLblSessionNum,
            this.tssLblStart,
            this.tssLblStartSession,
            this.tssLblSession,
            this.tssLblSessionState,
            this.tssLblStep,
            this.tssLblStepSession,
            this.tssLblSeparator,
            this.tssLblMessage});
            this.statStrip.Location = new System.Drawing.Point(0, 414);
            this.statStrip.Name = "statStrip";
            this.statStrip.Size = new System.Drawing.Size(1111, 22);
            this.statStrip.TabIndex = 6;
            this.statStrip.Text = "statusStrip1";
            // 
            // tssLblSessNum
            // 
            this.tssLblSessNum.Name = "tssLblSessNum";
            this.tssLblSessNum.Size = new System.Drawing.Size(100, 17);
            this.tssLblSessNum.Text = "№ поточної сесії";
            // 
            // tssLblSessionNum
            // 
            this.tssLblSessionNum.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblSessionNum.ForeColor = System.Drawing.Color.Navy;
            this.tssLblSessionNum.Name = "tssLblSessionNum";
            this.tssLblSessionNum.Size = new System.Drawing.Size(21, 17);
            this.tssLblSessionNum.Text = "№";
            // 
            // tssLblStart
            // 
            this.tssLblStart.Name = "tssLblStart";
            this.tssLblStart.Size = new System.Drawing.Size(97, 17);
            this.tssLblStart.Text = "Дата початку ТС";
            // 
            // tssLblStartSession
            // 
            this.tssLblStartSession.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblStartSession.ForeColor = System.Drawing.Color.Navy;
            this.tssLblStartSession.Name = "tssLblStartSession";
            this.tssLblStartSession.Size = new System.Drawing.Size(55, 17);
            this.tssLblStartSession.Text = "00:00:00";
            // 
            // tssLblSession
            // 
            this.tssLblSession.Name = "tssLblSession";
            this.tssLblSession.Size = new System.Drawing.Size(113, 17);
            this.tssLblSession.Text = "Стан торговоЇ сесії:";
            // 
            // tssLblSessionState
            // 
            this.tssLblSessionState.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblSessionState.ForeColor = System.Drawing.Color.Navy;
            this.tssLblSessionState.Name = "tssLblSessionState";
            this.tssLblSessionState.Size = new System.Drawing.Size(32, 17);
            this.tssLblSessionState.Text = "Стан";
            // 
            // tssLblStep
            // 
            this.tssLblStep.Name = "tssLblStep";
            this.tssLblStep.Size = new System.Drawing.Size(92, 17);
            this.tssLblStep.Text = "Поточний крок";
            // 
            // tssLblStepSession
            // 
            this.tssLblStepSession.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblStepSession.ForeColor = System.Drawing.Color.Navy;
            this.tssLblStepSession.Name = "tssLblStepSession";
            this.tssLblStepSession.Size = new System.Drawing.Size(36, 17);
            this.tssLblStepSession.Text = "Крок";
            // 
            // tssLblSeparator
            // 
            this.tssLblSeparator.Name = "tssLblSeparator";
            this.tssLblSeparator.Size = new System.Drawing.Size(16, 17);
            this.tssLblSeparator.Text = " | ";
            // 
            // tssLblMessage
            // 
            this.tssLblMessage.AutoSize = false;
            this.tssLblMessage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblMessage.ForeColor = System.Drawing.Color.Maroon;
            this.tssLblMessage.Name = "tssLblMessage";
            this.tssLblMessage.Size = new System.Drawing.Size(534, 17);
            this.tssLblMessage.Spring = true;
            this.tssLblMessage.Text = "Msg";
            this.tssLblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tStripMoneyLimit
            // 
            this.tStripMoneyLimit.AvailableSum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tStripMoneyLimit.CurrencyCode = null;
            this.tStripMoneyLimit.Location = new System.Drawing.Point(0, 51);
            this.tStripMoneyLimit.MrgResult = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tStripMoneyLimit.Name = "tStripMoneyLimit";
            this.tStripMoneyLimit.ReserveLmt = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tStripMoneyLimit.Saldo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tStripMoneyLimit.Size = new System.Drawing.Size(1111, 25);
            this.tStripMoneyLimit.StartMargin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tStripMoneyLimit.Stretch = true;
            this.tStripMoneyLimit.TabIndex = 4;
            this.tStripMoneyLimit.Text = "Ліміт ГК";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1111, 436);
            this.Controls.Add(this.statStrip);
            this.Controls.Add(this.tStripMoneyLimit);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.Text = "Торгова Система Альтаїр: Строковий Ринок";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statStrip.ResumeLayout(false);
            this.statStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnFutureContracts;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDict;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictBaseAssets;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictSpecifications;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictContracts;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictCurrencyRate;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindows;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindowsCascade;
        private System.Windows.Forms.ToolStripMenuItem tsmiTileWindowsVertical;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindowsTileHorizontal;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindowsArrangeIcons;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindowsCloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnFutureOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictClients;
        private System.Windows.Forms.ToolStripButton tsBtnMarket;
        private System.Windows.Forms.ToolStripButton tsBtnDepoPositions;
        private System.Windows.Forms.ToolStripButton tsBtnOsv;
        private System.Windows.Forms.ToolStripButton tsBtnMoneyLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfigLogView;
        private System.Windows.Forms.ToolStripButton tsBtnAgreements;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSess;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessMarket;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessMoneyLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessOpenPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessOsv;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessAgreements;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessMarginReq;
        private System.Windows.Forms.ToolStripMenuItem tsmiReports;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportsOpPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportsAgreements;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportsMoneyMove;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportsOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessMarginReqAddAssets;
        private System.Windows.Forms.ToolStripMenuItem tsmiDuplexTest;
        private System.Windows.Forms.Timer timerScreenSender;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfigScreenSend;
        private System.Windows.Forms.ToolStripMenuItem tsmiDictContractQuotes;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpUserManual;
        private System.Windows.Forms.ToolStripButton tsBtnHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
        private GalmeVan.Support.ToolStripMoneyLimit tStripMoneyLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessMoneyLimitDock;
        private System.Windows.Forms.ToolStripButton tsBtnTest;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessCharts;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessChartsVolume;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessChartsCandlestick;
        private System.Windows.Forms.ToolStripDropDownButton tsBtnCharts;
        private System.Windows.Forms.ToolStripMenuItem tsBtnChartsVolume;
        private System.Windows.Forms.ToolStripMenuItem tsBtnChartsCandlestick;
        private System.Windows.Forms.StatusStrip statStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSessNum;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSessionNum;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSession;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSessionState;
        private System.Windows.Forms.ToolStripStatusLabel tssLblStep;
        private System.Windows.Forms.ToolStripStatusLabel tssLblStepSession;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSeparator;
        private System.Windows.Forms.ToolStripStatusLabel tssLblMessage;
        private System.Windows.Forms.ToolStripStatusLabel tssLblStart;
        private System.Windows.Forms.ToolStripStatusLabel tssLblStartSession;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileReLogin;
        private System.Windows.Forms.ToolStripMenuItem tsmiReportsMoneyMoveByPeriod;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiSettongConfig;
        private System.Windows.Forms.ToolStripButton tsBtnTapeAgree;
        private System.Windows.Forms.ToolStripButton tsBtnChat;
        private System.Windows.Forms.ToolStripMenuItem tsmiFileBITeTdareChat;
        private System.Windows.Forms.ToolStripMenuItem tsmiTradeSessTapeAgree;
    }
}
