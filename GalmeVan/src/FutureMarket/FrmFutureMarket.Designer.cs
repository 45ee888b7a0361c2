namespace GalmeVan.FutureMarket
{
    partial class FrmFutureMarket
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFutureMarket));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblKeyB = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblKeyA = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSession = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblSessionState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNewOrder = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMarketDepth = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDtgSettungs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDropDownBtnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiViewContract = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSpcf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.pnOrdersFilter = new System.Windows.Forms.Panel();
            this.lblMyInstruments = new System.Windows.Forms.Label();
            this.btnMyInstruments = new System.Windows.Forms.Button();
            this.cmbBxMyInstruments = new System.Windows.Forms.ComboBox();
            this.chkIsExludeOwnOrders = new System.Windows.Forms.CheckBox();
            this.bindSrcMarket = new System.Windows.Forms.BindingSource(this.components);
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.tabCtrlContractKind = new System.Windows.Forms.TabControl();
            this.tabPgFutures = new System.Windows.Forms.TabPage();
            this.tabPgOption = new System.Windows.Forms.TabPage();
            this.ctxMnuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNewOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarketDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDtgSettungs = new System.Windows.Forms.ToolStripMenuItem();
            this.dtgViewMarket = new GalmeVan.Support.DataGridViewVirtual();
            this.dtgColTxtContractKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtContractType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtCBaseAssetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtContractCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtQtyBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtPriceBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtBonusBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtQtyAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtPriceAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtBonusAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtClosePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtPriceCur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColImgIsUp = new System.Windows.Forms.DataGridViewImageColumn();
            this.dtgColTxtChangePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtPriceChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtLastAgreeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtOptionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtContractName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnOrdersFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            this.tabCtrlContractKind.SuspendLayout();
            this.ctxMnuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewMarket)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblSession,
            this.tssLblSessionState,
            this.tssLblKeyB,
            this.tssLblKeyA});
            this.statusStrip.Location = new System.Drawing.Point(0, 423);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(746, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tssLblKeyB
            // 
            this.tssLblKeyB.BackColor = System.Drawing.Color.LightBlue;
            this.tssLblKeyB.Name = "tssLblKeyB";
            this.tssLblKeyB.Size = new System.Drawing.Size(191, 17);
            this.tssLblKeyB.Text = "Ctrl+B / Shift+B  Встречная на BID";
            // 
            // tssLblKeyA
            // 
            this.tssLblKeyA.BackColor = System.Drawing.Color.LightPink;
            this.tssLblKeyA.Name = "tssLblKeyA";
            this.tssLblKeyA.Size = new System.Drawing.Size(196, 17);
            this.tssLblKeyA.Text = "Ctrl+A / Shift+A  Встречная на ASK";
            // 
            // tssLblSession
            // 
            this.tssLblSession.Name = "tssLblSession";
            this.tssLblSession.Size = new System.Drawing.Size(119, 17);
            this.tssLblSession.Text = "Стан торговоЇ сесії : ";
            // 
            // tssLblSessionState
            // 
            this.tssLblSessionState.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tssLblSessionState.ForeColor = System.Drawing.Color.Navy;
            this.tssLblSessionState.Name = "tssLblSessionState";
            this.tssLblSessionState.Size = new System.Drawing.Size(225, 17);
            this.tssLblSessionState.Spring = true;
            this.tssLblSessionState.Text = "Стан";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnNewOrder,
            this.tsBtnMarketDepth,
            this.toolStripSeparator1,
            this.tsBtnDtgSettungs,
            this.toolStripSeparator2,
            this.tsDropDownBtnView,
            this.tsBtnHelp});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(746, 25);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Image = global::GalmeVan.Properties.Resources.refresh;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(75, 22);
            this.tsBtnRefresh.Text = "Оновити";
            this.tsBtnRefresh.Visible = false;
            // 
            // tsBtnNewOrder
            // 
            this.tsBtnNewOrder.Image = global::GalmeVan.Properties.Resources.plus;
            this.tsBtnNewOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNewOrder.Name = "tsBtnNewOrder";
            this.tsBtnNewOrder.Size = new System.Drawing.Size(104, 22);
            this.tsBtnNewOrder.Text = "Додати заявку";
            this.tsBtnNewOrder.Click += new System.EventHandler(this.tsBtnNewOrder_Click);
            // 
            // tsBtnMarketDepth
            // 
            this.tsBtnMarketDepth.Image = global::GalmeVan.Properties.Resources.MarketDepth;
            this.tsBtnMarketDepth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMarketDepth.Name = "tsBtnMarketDepth";
            this.tsBtnMarketDepth.Size = new System.Drawing.Size(110, 22);
            this.tsBtnMarketDepth.Text = "Глибина ринку";
            this.tsBtnMarketDepth.Click += new System.EventHandler(this.tsBtnMarketDepth_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnDtgSettungs
            // 
            this.tsBtnDtgSettungs.Image = global::GalmeVan.Properties.Resources.Grid___Select_Row;
            this.tsBtnDtgSettungs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDtgSettungs.Name = "tsBtnDtgSettungs";
            this.tsBtnDtgSettungs.Size = new System.Drawing.Size(150, 22);
            this.tsBtnDtgSettungs.Text = "Налаштування списку";
            this.tsBtnDtgSettungs.Click += new System.EventHandler(this.tsBtnDtgSettungs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsDropDownBtnView
            // 
            this.tsDropDownBtnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewContract,
            this.tsmiViewSpcf});
            this.tsDropDownBtnView.Image = global::GalmeVan.Properties.Resources.Print_Preview;
            this.tsDropDownBtnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownBtnView.Name = "tsDropDownBtnView";
            this.tsDropDownBtnView.Size = new System.Drawing.Size(88, 22);
            this.tsDropDownBtnView.Text = "Перегляд";
            // 
            // tsmiViewContract
            // 
            this.tsmiViewContract.Name = "tsmiViewContract";
            this.tsmiViewContract.Size = new System.Drawing.Size(149, 22);
            this.tsmiViewContract.Text = "Контракт";
            this.tsmiViewContract.Click += new System.EventHandler(this.tsmiViewContract_Click);
            // 
            // tsmiViewSpcf
            // 
            this.tsmiViewSpcf.Name = "tsmiViewSpcf";
            this.tsmiViewSpcf.Size = new System.Drawing.Size(149, 22);
            this.tsmiViewSpcf.Text = "Специфікація";
            this.tsmiViewSpcf.Click += new System.EventHandler(this.tsmiViewSpcf_Click);
            // 
            // tsBtnHelp
            // 
            this.tsBtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHelp.Image = global::GalmeVan.Properties.Resources.HelpM3;
            this.tsBtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHelp.Name = "tsBtnHelp";
            this.tsBtnHelp.Size = new System.Drawing.Size(23, 22);
            this.tsBtnHelp.Text = "Довідка";
            this.tsBtnHelp.Click += new System.EventHandler(this.tsBtnHelp_Click);
            // 
            // pnOrdersFilter
            // 
            this.pnOrdersFilter.Controls.Add(this.lblMyInstruments);
            this.pnOrdersFilter.Controls.Add(this.btnMyInstruments);
            this.pnOrdersFilter.Controls.Add(this.cmbBxMyInstruments);
            this.pnOrdersFilter.Controls.Add(this.chkIsExludeOwnOrders);
            this.pnOrdersFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnOrdersFilter.Location = new System.Drawing.Point(0, 25);
            this.pnOrdersFilter.Name = "pnOrdersFilter";
            this.pnOrdersFilter.Size = new System.Drawing.Size(746, 23);
            this.pnOrdersFilter.TabIndex = 5;
            // 
            // lblMyInstruments
            // 
            this.lblMyInstruments.AutoSize = true;
            this.lblMyInstruments.Location = new System.Drawing.Point(210, 4);
            this.lblMyInstruments.Name = "lblMyInstruments";
            this.lblMyInstruments.Size = new System.Drawing.Size(92, 13);
            this.lblMyInstruments.TabIndex = 3;
            this.lblMyInstruments.Text = "Мої інструменти:";
            // 
            // btnMyInstruments
            // 
            this.btnMyInstruments.Location = new System.Drawing.Point(482, -1);
            this.btnMyInstruments.Name = "btnMyInstruments";
            this.btnMyInstruments.Size = new System.Drawing.Size(27, 23);
            this.btnMyInstruments.TabIndex = 2;
            this.btnMyInstruments.Text = "...";
            this.btnMyInstruments.UseVisualStyleBackColor = true;
            this.btnMyInstruments.Click += new System.EventHandler(this.btnMyInstruments_Click);
            // 
            // cmbBxMyInstruments
            // 
            this.cmbBxMyInstruments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxMyInstruments.FormattingEnabled = true;
            this.cmbBxMyInstruments.Items.AddRange(new object[] {
            "Всі",
            "Мої інструменти"});
            this.cmbBxMyInstruments.Location = new System.Drawing.Point(308, 0);
            this.cmbBxMyInstruments.Name = "cmbBxMyInstruments";
            this.cmbBxMyInstruments.Size = new System.Drawing.Size(174, 21);
            this.cmbBxMyInstruments.TabIndex = 1;
            this.cmbBxMyInstruments.SelectedIndexChanged += new System.EventHandler(this.cmbBxMyInstruments_SelectedIndexChanged);
            // 
            // chkIsExludeOwnOrders
            // 
            this.chkIsExludeOwnOrders.AutoSize = true;
            this.chkIsExludeOwnOrders.Location = new System.Drawing.Point(12, 3);
            this.chkIsExludeOwnOrders.Name = "chkIsExludeOwnOrders";
            this.chkIsExludeOwnOrders.Size = new System.Drawing.Size(163, 17);
            this.chkIsExludeOwnOrders.TabIndex = 0;
            this.chkIsExludeOwnOrders.Text = "Виключаючи власні заявки";
            this.chkIsExludeOwnOrders.UseVisualStyleBackColor = true;
            this.chkIsExludeOwnOrders.CheckedChanged += new System.EventHandler(this.chkIsExludeOwnOrders_CheckedChanged);
            // 
            // bindSrcMarket
            // 
            this.bindSrcMarket.DataMember = "TradeMarketFull";
            this.bindSrcMarket.DataSource = this.dsIFuture;
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabCtrlContractKind
            // 
            this.tabCtrlContractKind.Controls.Add(this.tabPgFutures);
            this.tabCtrlContractKind.Controls.Add(this.tabPgOption);
            this.tabCtrlContractKind.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCtrlContractKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabCtrlContractKind.Location = new System.Drawing.Point(0, 48);
            this.tabCtrlContractKind.Name = "tabCtrlContractKind";
            this.tabCtrlContractKind.SelectedIndex = 0;
            this.tabCtrlContractKind.Size = new System.Drawing.Size(746, 22);
            this.tabCtrlContractKind.TabIndex = 8;
            this.tabCtrlContractKind.SelectedIndexChanged += new System.EventHandler(this.tabCtrlContractKind_TabIndexChanged);
            this.tabCtrlContractKind.TabIndexChanged += new System.EventHandler(this.tabCtrlContractKind_TabIndexChanged);
            // 
            // tabPgFutures
            // 
            this.tabPgFutures.Location = new System.Drawing.Point(4, 22);
            this.tabPgFutures.Name = "tabPgFutures";
            this.tabPgFutures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgFutures.Size = new System.Drawing.Size(738, 0);
            this.tabPgFutures.TabIndex = 0;
            this.tabPgFutures.Tag = "1";
            this.tabPgFutures.Text = "Ф\'ючерси";
            this.tabPgFutures.UseVisualStyleBackColor = true;
            // 
            // tabPgOption
            // 
            this.tabPgOption.Location = new System.Drawing.Point(4, 22);
            this.tabPgOption.Name = "tabPgOption";
            this.tabPgOption.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgOption.Size = new System.Drawing.Size(682, 0);
            this.tabPgOption.TabIndex = 1;
            this.tabPgOption.Tag = "2";
            this.tabPgOption.Text = "Опціони";
            this.tabPgOption.UseVisualStyleBackColor = true;
            // 
            // ctxMnuStrip
            // 
            this.ctxMnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewOrder,
            this.tsmiMarketDepth,
            this.tsmiDtgSettungs});
            this.ctxMnuStrip.Name = "ctxMnuStrip";
            this.ctxMnuStrip.Size = new System.Drawing.Size(198, 70);
            // 
            // tsmiNewOrder
            // 
            this.tsmiNewOrder.Image = global::GalmeVan.Properties.Resources.plus;
            this.tsmiNewOrder.Name = "tsmiNewOrder";
            this.tsmiNewOrder.Size = new System.Drawing.Size(197, 22);
            this.tsmiNewOrder.Text = "Додати заявку";
            this.tsmiNewOrder.Click += new System.EventHandler(this.tsBtnNewOrder_Click);
            // 
            // tsmiMarketDepth
            // 
            this.tsmiMarketDepth.Image = global::GalmeVan.Properties.Resources.MarketDepth;
            this.tsmiMarketDepth.Name = "tsmiMarketDepth";
            this.tsmiMarketDepth.Size = new System.Drawing.Size(197, 22);
            this.tsmiMarketDepth.Text = "Глибина ринку";
            this.tsmiMarketDepth.Click += new System.EventHandler(this.tsBtnMarketDepth_Click);
            // 
            // tsmiDtgSettungs
            // 
            this.tsmiDtgSettungs.Image = global::GalmeVan.Properties.Resources.Grid___Select_Row;
            this.tsmiDtgSettungs.Name = "tsmiDtgSettungs";
            this.tsmiDtgSettungs.Size = new System.Drawing.Size(197, 22);
            this.tsmiDtgSettungs.Text = "Налаштування списку";
            this.tsmiDtgSettungs.Click += new System.EventHandler(this.tsBtnDtgSettungs_Click);
            // 
            // dtgViewMarket
            // 
            this.dtgViewMarket.AllowUserToAddRows = false;
            this.dtgViewMarket.AllowUserToDeleteRows = false;
            this.dtgViewMarket.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewMarket.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewMarket.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewMarket.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewMarket.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColTxtContractKind,
            this.dtgColTxtContractType,
            this.dtgColTxtCBaseAssetName,
            this.dtgColTicker,
            this.dtgColTxtContractCode,
            this.dtgColTxtQtyBid,
            this.dtgColTxtPriceBid,
            this.dtgColTxtBonusBid,
            this.dtgColTxtQtyAsk,
            this.dtgColTxtPriceAsk,
            this.dtgColTxtBonusAsk,
            this.dtgColTxtCurrencyCode,
            this.dtgColTxtClosePrice,
            this.dtgColTxtPriceCur,
            this.dtgColImgIsUp,
            this.dtgColTxtChangePercent,
            this.dtgColTxtPriceChange,
            this.dtgColTxtLastAgreeQty,
            this.dtgColTxtOptionType,
            this.dtgColTxtContractName});
            this.dtgViewMarket.ContextMenuStrip = this.ctxMnuStrip;
            this.dtgViewMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewMarket.Location = new System.Drawing.Point(0, 70);
            this.dtgViewMarket.MultiSelect = false;
            this.dtgViewMarket.Name = "dtgViewMarket";
            this.dtgViewMarket.ReadOnly = true;
            this.dtgViewMarket.RowHeadersVisible = false;
            this.dtgViewMarket.Size = new System.Drawing.Size(746, 353);
            this.dtgViewMarket.TabIndex = 9;
            this.dtgViewMarket.VirtualBindingSource = null;
            this.dtgViewMarket.VirtualMode = true;
            this.dtgViewMarket.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewMarket_CellDoubleClick);
            this.dtgViewMarket.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgView_CellFormatting);
            this.dtgViewMarket.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgViewMarket_CellValueNeeded);
            // 
            // dtgColTxtContractKind
            // 
            this.dtgColTxtContractKind.HeaderText = "Вид контр.";
            this.dtgColTxtContractKind.Name = "dtgColTxtContractKind";
            this.dtgColTxtContractKind.ReadOnly = true;
            this.dtgColTxtContractKind.Visible = false;
            this.dtgColTxtContractKind.Width = 90;
            // 
            // dtgColTxtContractType
            // 
            this.dtgColTxtContractType.HeaderText = "Тип контр.";
            this.dtgColTxtContractType.Name = "dtgColTxtContractType";
            this.dtgColTxtContractType.ReadOnly = true;
            this.dtgColTxtContractType.Width = 90;
            // 
            // dtgColTxtCBaseAssetName
            // 
            this.dtgColTxtCBaseAssetName.HeaderText = "Базовий актив";
            this.dtgColTxtCBaseAssetName.Name = "dtgColTxtCBaseAssetName";
            this.dtgColTxtCBaseAssetName.ReadOnly = true;
            this.dtgColTxtCBaseAssetName.Width = 150;
            // 
            // dtgColTicker
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Maroon;
            this.dtgColTicker.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgColTicker.HeaderText = "Тікер";
            this.dtgColTicker.Name = "dtgColTicker";
            this.dtgColTicker.ReadOnly = true;
            this.dtgColTicker.Width = 70;
            // 
            // dtgColTxtContractCode
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Maroon;
            this.dtgColTxtContractCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgColTxtContractCode.HeaderText = "Код контракту";
            this.dtgColTxtContractCode.Name = "dtgColTxtContractCode";
            this.dtgColTxtContractCode.ReadOnly = true;
            this.dtgColTxtContractCode.Width = 130;
            // 
            // dtgColTxtQtyBid
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.dtgColTxtQtyBid.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtgColTxtQtyBid.HeaderText = "Кільк. BID";
            this.dtgColTxtQtyBid.Name = "dtgColTxtQtyBid";
            this.dtgColTxtQtyBid.ReadOnly = true;
            // 
            // dtgColTxtPriceBid
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.dtgColTxtPriceBid.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgColTxtPriceBid.HeaderText = "Ціна BID";
            this.dtgColTxtPriceBid.Name = "dtgColTxtPriceBid";
            this.dtgColTxtPriceBid.ReadOnly = true;
            // 
            // dtgColTxtBonusBid
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.dtgColTxtBonusBid.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtgColTxtBonusBid.HeaderText = "премія BID";
            this.dtgColTxtBonusBid.Name = "dtgColTxtBonusBid";
            this.dtgColTxtBonusBid.ReadOnly = true;
            this.dtgColTxtBonusBid.Visible = false;
            // 
            // dtgColTxtQtyAsk
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.dtgColTxtQtyAsk.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtgColTxtQtyAsk.HeaderText = "Кільк. ASK";
            this.dtgColTxtQtyAsk.Name = "dtgColTxtQtyAsk";
            this.dtgColTxtQtyAsk.ReadOnly = true;
            // 
            // dtgColTxtPriceAsk
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.dtgColTxtPriceAsk.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtgColTxtPriceAsk.HeaderText = "Ціна ASK";
            this.dtgColTxtPriceAsk.Name = "dtgColTxtPriceAsk";
            this.dtgColTxtPriceAsk.ReadOnly = true;
            // 
            // dtgColTxtBonusAsk
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.dtgColTxtBonusAsk.DefaultCellStyle = dataGridViewCellStyle9;
            this.dtgColTxtBonusAsk.HeaderText = "премія ASK";
            this.dtgColTxtBonusAsk.Name = "dtgColTxtBonusAsk";
            this.dtgColTxtBonusAsk.ReadOnly = true;
            this.dtgColTxtBonusAsk.Visible = false;
            // 
            // dtgColTxtCurrencyCode
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColTxtCurrencyCode.DefaultCellStyle = dataGridViewCellStyle10;
            this.dtgColTxtCurrencyCode.HeaderText = "Валюта";
            this.dtgColTxtCurrencyCode.Name = "dtgColTxtCurrencyCode";
            this.dtgColTxtCurrencyCode.ReadOnly = true;
            // 
            // dtgColTxtClosePrice
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.dtgColTxtClosePrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.dtgColTxtClosePrice.HeaderText = "Ціна закр.";
            this.dtgColTxtClosePrice.Name = "dtgColTxtClosePrice";
            this.dtgColTxtClosePrice.ReadOnly = true;
            this.dtgColTxtClosePrice.Visible = false;
            // 
            // dtgColTxtPriceCur
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.dtgColTxtPriceCur.DefaultCellStyle = dataGridViewCellStyle12;
            this.dtgColTxtPriceCur.HeaderText = "Розрах. ціна";
            this.dtgColTxtPriceCur.Name = "dtgColTxtPriceCur";
            this.dtgColTxtPriceCur.ReadOnly = true;
            this.dtgColTxtPriceCur.Width = 110;
            // 
            // dtgColImgIsUp
            // 
            this.dtgColImgIsUp.HeaderText = "~";
            this.dtgColImgIsUp.Name = "dtgColImgIsUp";
            this.dtgColImgIsUp.ReadOnly = true;
            this.dtgColImgIsUp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgColImgIsUp.Width = 18;
            // 
            // dtgColTxtChangePercent
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtgColTxtChangePercent.DefaultCellStyle = dataGridViewCellStyle13;
            this.dtgColTxtChangePercent.HeaderText = "Змін. (%)";
            this.dtgColTxtChangePercent.Name = "dtgColTxtChangePercent";
            this.dtgColTxtChangePercent.ReadOnly = true;
            // 
            // dtgColTxtPriceChange
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtgColTxtPriceChange.DefaultCellStyle = dataGridViewCellStyle14;
            this.dtgColTxtPriceChange.HeaderText = "Змін. (Ціна)";
            this.dtgColTxtPriceChange.Name = "dtgColTxtPriceChange";
            this.dtgColTxtPriceChange.ReadOnly = true;
            this.dtgColTxtPriceChange.Visible = false;
            // 
            // dtgColTxtLastAgreeQty
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtgColTxtLastAgreeQty.DefaultCellStyle = dataGridViewCellStyle15;
            this.dtgColTxtLastAgreeQty.HeaderText = "Обсяг";
            this.dtgColTxtLastAgreeQty.Name = "dtgColTxtLastAgreeQty";
            this.dtgColTxtLastAgreeQty.ReadOnly = true;
            this.dtgColTxtLastAgreeQty.Visible = false;
            // 
            // dtgColTxtOptionType
            // 
            this.dtgColTxtOptionType.HeaderText = "Вид опціону";
            this.dtgColTxtOptionType.Name = "dtgColTxtOptionType";
            this.dtgColTxtOptionType.ReadOnly = true;
            // 
            // dtgColTxtContractName
            // 
            this.dtgColTxtContractName.HeaderText = "Назва контракту";
            this.dtgColTxtContractName.Name = "dtgColTxtContractName";
            this.dtgColTxtContractName.ReadOnly = true;
            this.dtgColTxtContractName.Visible = false;
            this.dtgColTxtContractName.Width = 250;
            // 
            // FrmFutureMarket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 445);
            this.Controls.Add(this.dtgViewMarket);
            this.Controls.Add(this.tabCtrlContractKind);
            this.Controls.Add(this.pnOrdersFilter);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmFutureMarket";
            this.Text = "Фондова Біржа \"Обрій\": Строковий ринок";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFutureMarket_FormClosing);
            this.Load += new System.EventHandler(this.FrmFutureMarket_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFutureMarket_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnOrdersFilter.ResumeLayout(false);
            this.pnOrdersFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            this.tabCtrlContractKind.ResumeLayout(false);
            this.ctxMnuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewMarket)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.Panel pnOrdersFilter;
        private IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcMarket;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSettungs;
        private System.Windows.Forms.TabControl tabCtrlContractKind;
        private System.Windows.Forms.TabPage tabPgFutures;
        private System.Windows.Forms.TabPage tabPgOption;
        private System.Windows.Forms.ToolStripButton tsBtnNewOrder;
        private System.Windows.Forms.CheckBox chkIsExludeOwnOrders;
        private System.Windows.Forms.ToolStripButton tsBtnMarketDepth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Support.DataGridViewVirtual dtgViewMarket;
        private System.Windows.Forms.ContextMenuStrip ctxMnuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiMarketDepth;
        private System.Windows.Forms.ToolStripMenuItem tsmiDtgSettungs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tsDropDownBtnView;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewContract;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewSpcf;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSession;
        private System.Windows.Forms.ToolStripStatusLabel tssLblSessionState;
        private System.Windows.Forms.ToolStripStatusLabel tssLblKeyB;
        private System.Windows.Forms.ToolStripStatusLabel tssLblKeyA;
        private System.Windows.Forms.ToolStripButton tsBtnHelp;
        private System.Windows.Forms.Button btnMyInstruments;
        private System.Windows.Forms.ComboBox cmbBxMyInstruments;
        private System.Windows.Forms.Label lblMyInstruments;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtCBaseAssetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtQtyBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtPriceBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBonusBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtQtyAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtPriceAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBonusAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClosePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtPriceCur;
        private System.Windows.Forms.DataGridViewImageColumn dtgColImgIsUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtChangePercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtPriceChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtLastAgreeQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtOptionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractName;
    }
}
