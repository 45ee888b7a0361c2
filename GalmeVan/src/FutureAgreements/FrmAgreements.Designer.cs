namespace GalmeVan.FutureAgreements {
    partial class FrmAgreements {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblClientCode;
            System.Windows.Forms.Label lblClient;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAgreements));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.sStrip = new System.Windows.Forms.StatusStrip();
            this.tabCtrlAgree = new System.Windows.Forms.TabControl();
            this.tabPgAgree = new System.Windows.Forms.TabPage();
            this.dtgViewAgree = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dtgViewTotal = new System.Windows.Forms.DataGridView();
            this.tabPgAgreeArc = new System.Windows.Forms.TabPage();
            this.dtgViewArc = new System.Windows.Forms.DataGridView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.dtgViewTotalArc = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.chkBxIsFromArc = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtPickStart = new System.Windows.Forms.DateTimePicker();
            this.dtPickEnd = new System.Windows.Forms.DateTimePicker();
            this.pnlClients = new System.Windows.Forms.Panel();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.btnSelectClient = new System.Windows.Forms.Button();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.bindSrcClients = new System.Windows.Forms.BindingSource(this.components);
            this.IsBuy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtgColTxtExecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColAgreeSumByPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColPriceUAH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColPriceCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColContractCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColCurrencyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartMrgSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindSrcAgree = new System.Windows.Forms.BindingSource(this.components);
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.contractCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agreeCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindSrcTotalAgree = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrcAgreeArc = new System.Windows.Forms.BindingSource(this.components);
            this.dsIFutureArc = new GalmeVan.IFutureData.IFutureDataSet();
            this.contractCodeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agreeCountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumTotalDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindSrcTotalAgreeArc = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodAgreePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodAgreeSumByPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodPriceUAH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodAgreeSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodPriceCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodContractCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColByPeriodCurrencyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblClientCode = new System.Windows.Forms.Label();
            lblClient = new System.Windows.Forms.Label();
            this.tStrip.SuspendLayout();
            this.tabCtrlAgree.SuspendLayout();
            this.tabPgAgree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewAgree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotal)).BeginInit();
            this.tabPgAgreeArc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewArc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotalArc)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalAgree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgreeArc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFutureArc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalAgreeArc)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClientCode
            // 
            lblClientCode.AutoSize = true;
            lblClientCode.Location = new System.Drawing.Point(7, 33);
            lblClientCode.Name = "lblClientCode";
            lblClientCode.Size = new System.Drawing.Size(66, 13);
            lblClientCode.TabIndex = 25;
            lblClientCode.Text = "Код клієнта";
            // 
            // lblClient
            // 
            lblClient.AutoSize = true;
            lblClient.Location = new System.Drawing.Point(7, 6);
            lblClient.Name = "lblClient";
            lblClient.Size = new System.Drawing.Size(39, 13);
            lblClient.TabIndex = 23;
            lblClient.Text = "Кліент";
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.toolStripButton1,
            this.tsBtnHelp});
            this.tStrip.Location = new System.Drawing.Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new System.Drawing.Size(756, 25);
            this.tStrip.TabIndex = 0;
            this.tStrip.Text = "toolStrip1";
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Enabled = false;
            this.tsBtnRefresh.Image = global::GalmeVan.Properties.Resources.refresh;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(151, 22);
            this.tsBtnRefresh.Text = "Завантажити/Оновити";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::GalmeVan.Properties.Resources.Printer;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(54, 22);
            this.toolStripButton1.Text = "Друк";
            this.toolStripButton1.Click += new System.EventHandler(this.tsBtnPrintReestr_Click);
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
            // sStrip
            // 
            this.sStrip.Location = new System.Drawing.Point(0, 381);
            this.sStrip.Name = "sStrip";
            this.sStrip.Size = new System.Drawing.Size(756, 22);
            this.sStrip.TabIndex = 1;
            this.sStrip.Text = "statusStrip1";
            // 
            // tabCtrlAgree
            // 
            this.tabCtrlAgree.Controls.Add(this.tabPgAgree);
            this.tabCtrlAgree.Controls.Add(this.tabPgAgreeArc);
            this.tabCtrlAgree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlAgree.Location = new System.Drawing.Point(0, 81);
            this.tabCtrlAgree.Name = "tabCtrlAgree";
            this.tabCtrlAgree.SelectedIndex = 0;
            this.tabCtrlAgree.Size = new System.Drawing.Size(756, 300);
            this.tabCtrlAgree.TabIndex = 2;
            // 
            // tabPgAgree
            // 
            this.tabPgAgree.Controls.Add(this.dtgViewAgree);
            this.tabPgAgree.Controls.Add(this.splitter1);
            this.tabPgAgree.Controls.Add(this.dtgViewTotal);
            this.tabPgAgree.Location = new System.Drawing.Point(4, 22);
            this.tabPgAgree.Name = "tabPgAgree";
            this.tabPgAgree.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgAgree.Size = new System.Drawing.Size(748, 274);
            this.tabPgAgree.TabIndex = 0;
            this.tabPgAgree.Text = "На поточну дату";
            this.tabPgAgree.UseVisualStyleBackColor = true;
            // 
            // dtgViewAgree
            // 
            this.dtgViewAgree.AllowUserToAddRows = false;
            this.dtgViewAgree.AllowUserToDeleteRows = false;
            this.dtgViewAgree.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewAgree.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewAgree.AutoGenerateColumns = false;
            this.dtgViewAgree.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewAgree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewAgree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.IsBuy,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn5,
            this.dtgColTxtExecDate,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dtgColAgreeSumByPrice,
            this.dtgColPriceUAH,
            this.dataGridViewTextBoxColumn11,
            this.dtgColPriceCurrencyCode,
            this.dtgColContractCurrencyCode,
            this.dtgColCurrencyRate,
            this.StartMrgSum});
            this.dtgViewAgree.DataSource = this.bindSrcAgree;
            this.dtgViewAgree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewAgree.Location = new System.Drawing.Point(3, 3);
            this.dtgViewAgree.MultiSelect = false;
            this.dtgViewAgree.Name = "dtgViewAgree";
            this.dtgViewAgree.ReadOnly = true;
            this.dtgViewAgree.RowHeadersWidth = 24;
            this.dtgViewAgree.Size = new System.Drawing.Size(499, 268);
            this.dtgViewAgree.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(502, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 268);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // dtgViewTotal
            // 
            this.dtgViewTotal.AllowUserToAddRows = false;
            this.dtgViewTotal.AllowUserToDeleteRows = false;
            this.dtgViewTotal.AllowUserToResizeRows = false;
            this.dtgViewTotal.AutoGenerateColumns = false;
            this.dtgViewTotal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.contractCodeDataGridViewTextBoxColumn,
            this.agreeCountDataGridViewTextBoxColumn,
            this.sumTotalDataGridViewTextBoxColumn});
            this.dtgViewTotal.DataSource = this.bindSrcTotalAgree;
            this.dtgViewTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtgViewTotal.Location = new System.Drawing.Point(505, 3);
            this.dtgViewTotal.MultiSelect = false;
            this.dtgViewTotal.Name = "dtgViewTotal";
            this.dtgViewTotal.ReadOnly = true;
            this.dtgViewTotal.RowHeadersVisible = false;
            this.dtgViewTotal.Size = new System.Drawing.Size(240, 268);
            this.dtgViewTotal.TabIndex = 2;
            this.dtgViewTotal.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewTotal_CellFormatting);
            // 
            // tabPgAgreeArc
            // 
            this.tabPgAgreeArc.Controls.Add(this.dtgViewArc);
            this.tabPgAgreeArc.Controls.Add(this.splitter2);
            this.tabPgAgreeArc.Controls.Add(this.dtgViewTotalArc);
            this.tabPgAgreeArc.Controls.Add(this.pnlTop);
            this.tabPgAgreeArc.Location = new System.Drawing.Point(4, 22);
            this.tabPgAgreeArc.Name = "tabPgAgreeArc";
            this.tabPgAgreeArc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgAgreeArc.Size = new System.Drawing.Size(748, 274);
            this.tabPgAgreeArc.TabIndex = 1;
            this.tabPgAgreeArc.Text = "За період";
            this.tabPgAgreeArc.UseVisualStyleBackColor = true;
            // 
            // dtgViewArc
            // 
            this.dtgViewArc.AllowUserToAddRows = false;
            this.dtgViewArc.AllowUserToDeleteRows = false;
            this.dtgViewArc.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewArc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgViewArc.AutoGenerateColumns = false;
            this.dtgViewArc.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewArc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewArc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dtgColByPeriodAgreePrice,
            this.dtgColByPeriodAgreeSumByPrice,
            this.dtgColByPeriodPriceUAH,
            this.dtgColByPeriodAgreeSum,
            this.dtgColByPeriodPriceCurrencyCode,
            this.dtgColByPeriodContractCurrencyCode,
            this.dtgColByPeriodCurrencyRate,
            this.dataGridViewTextBoxColumn15});
            this.dtgViewArc.DataSource = this.bindSrcAgreeArc;
            this.dtgViewArc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewArc.Location = new System.Drawing.Point(3, 29);
            this.dtgViewArc.MultiSelect = false;
            this.dtgViewArc.Name = "dtgViewArc";
            this.dtgViewArc.ReadOnly = true;
            this.dtgViewArc.RowHeadersWidth = 24;
            this.dtgViewArc.Size = new System.Drawing.Size(499, 242);
            this.dtgViewArc.TabIndex = 3;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(502, 29);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 242);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // dtgViewTotalArc
            // 
            this.dtgViewTotalArc.AllowUserToAddRows = false;
            this.dtgViewTotalArc.AllowUserToDeleteRows = false;
            this.dtgViewTotalArc.AllowUserToResizeRows = false;
            this.dtgViewTotalArc.AutoGenerateColumns = false;
            this.dtgViewTotalArc.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewTotalArc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewTotalArc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.contractCodeDataGridViewTextBoxColumn1,
            this.agreeCountDataGridViewTextBoxColumn1,
            this.sumTotalDataGridViewTextBoxColumn1});
            this.dtgViewTotalArc.DataSource = this.bindSrcTotalAgreeArc;
            this.dtgViewTotalArc.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtgViewTotalArc.Location = new System.Drawing.Point(505, 29);
            this.dtgViewTotalArc.MultiSelect = false;
            this.dtgViewTotalArc.Name = "dtgViewTotalArc";
            this.dtgViewTotalArc.ReadOnly = true;
            this.dtgViewTotalArc.RowHeadersVisible = false;
            this.dtgViewTotalArc.Size = new System.Drawing.Size(240, 242);
            this.dtgViewTotalArc.TabIndex = 5;
            this.dtgViewTotalArc.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewTotalArc_CellFormatting);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkBxIsFromArc);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.lblFrom);
            this.pnlTop.Controls.Add(this.dtPickStart);
            this.pnlTop.Controls.Add(this.dtPickEnd);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(742, 26);
            this.pnlTop.TabIndex = 2;
            // 
            // chkBxIsFromArc
            // 
            this.chkBxIsFromArc.AutoSize = true;
            this.chkBxIsFromArc.Location = new System.Drawing.Point(305, 5);
            this.chkBxIsFromArc.Name = "chkBxIsFromArc";
            this.chkBxIsFromArc.Size = new System.Drawing.Size(209, 17);
            this.chkBxIsFromArc.TabIndex = 6;
            this.chkBxIsFromArc.Text = "Архів (за погашеними Контрактами)";
            this.chkBxIsFromArc.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(157, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "по: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFrom.Location = new System.Drawing.Point(3, 6);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(19, 13);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "З:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtPickStart
            // 
            this.dtPickStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickStart.Location = new System.Drawing.Point(37, 3);
            this.dtPickStart.Name = "dtPickStart";
            this.dtPickStart.Size = new System.Drawing.Size(114, 20);
            this.dtPickStart.TabIndex = 0;
            // 
            // dtPickEnd
            // 
            this.dtPickEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickEnd.Location = new System.Drawing.Point(192, 3);
            this.dtPickEnd.Name = "dtPickEnd";
            this.dtPickEnd.Size = new System.Drawing.Size(107, 20);
            this.dtPickEnd.TabIndex = 1;
            // 
            // pnlClients
            // 
            this.pnlClients.Controls.Add(lblClientCode);
            this.pnlClients.Controls.Add(this.txtClientCode);
            this.pnlClients.Controls.Add(lblClient);
            this.pnlClients.Controls.Add(this.btnSelectClient);
            this.pnlClients.Controls.Add(this.cmbClient);
            this.pnlClients.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClients.Location = new System.Drawing.Point(0, 25);
            this.pnlClients.Name = "pnlClients";
            this.pnlClients.Size = new System.Drawing.Size(756, 56);
            this.pnlClients.TabIndex = 3;
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(138, 30);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.ReadOnly = true;
            this.txtClientCode.Size = new System.Drawing.Size(195, 20);
            this.txtClientCode.TabIndex = 24;
            // 
            // btnSelectClient
            // 
            this.btnSelectClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectClient.Location = new System.Drawing.Point(487, 2);
            this.btnSelectClient.Name = "btnSelectClient";
            this.btnSelectClient.Size = new System.Drawing.Size(29, 23);
            this.btnSelectClient.TabIndex = 22;
            this.btnSelectClient.Text = "...";
            this.btnSelectClient.UseVisualStyleBackColor = true;
            this.btnSelectClient.Click += new System.EventHandler(this.btnSelectClient_Click);
            // 
            // cmbClient
            // 
            this.cmbClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.FormattingEnabled = true;
            this.cmbClient.Location = new System.Drawing.Point(138, 3);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(345, 21);
            this.cmbClient.TabIndex = 21;
            // 
            // IsBuy
            // 
            this.IsBuy.DataPropertyName = "IsBuy";
            this.IsBuy.HeaderText = "На купівлю";
            this.IsBuy.Name = "IsBuy";
            this.IsBuy.ReadOnly = true;
            this.IsBuy.Width = 80;
            // 
            // dtgColTxtExecDate
            // 
            this.dtgColTxtExecDate.DataPropertyName = "ExecDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColTxtExecDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgColTxtExecDate.HeaderText = "Дата викон.";
            this.dtgColTxtExecDate.Name = "dtgColTxtExecDate";
            this.dtgColTxtExecDate.ReadOnly = true;
            // 
            // dtgColAgreeSumByPrice
            // 
            this.dtgColAgreeSumByPrice.DataPropertyName = "AgreeSumByPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dtgColAgreeSumByPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtgColAgreeSumByPrice.HeaderText = "Сума (в валюті завд. ціни)";
            this.dtgColAgreeSumByPrice.Name = "dtgColAgreeSumByPrice";
            this.dtgColAgreeSumByPrice.ReadOnly = true;
            // 
            // dtgColPriceUAH
            // 
            this.dtgColPriceUAH.DataPropertyName = "PriceUAH";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "# ### ### ### ##0.00##################";
            this.dtgColPriceUAH.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgColPriceUAH.HeaderText = "Ціна (в договорі)";
            this.dtgColPriceUAH.Name = "dtgColPriceUAH";
            this.dtgColPriceUAH.ReadOnly = true;
            // 
            // dtgColPriceCurrencyCode
            // 
            this.dtgColPriceCurrencyCode.DataPropertyName = "PriceCurrencyCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColPriceCurrencyCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtgColPriceCurrencyCode.HeaderText = "Валюта завд. ціни";
            this.dtgColPriceCurrencyCode.Name = "dtgColPriceCurrencyCode";
            this.dtgColPriceCurrencyCode.ReadOnly = true;
            // 
            // dtgColContractCurrencyCode
            // 
            this.dtgColContractCurrencyCode.DataPropertyName = "ContractCurrencyCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColContractCurrencyCode.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtgColContractCurrencyCode.HeaderText = "Валюта договору";
            this.dtgColContractCurrencyCode.Name = "dtgColContractCurrencyCode";
            this.dtgColContractCurrencyCode.ReadOnly = true;
            // 
            // dtgColCurrencyRate
            // 
            this.dtgColCurrencyRate.DataPropertyName = "CurrencyRate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "# ### ### ### ##0.00##################";
            this.dtgColCurrencyRate.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtgColCurrencyRate.HeaderText = "Курс";
            this.dtgColCurrencyRate.Name = "dtgColCurrencyRate";
            this.dtgColCurrencyRate.ReadOnly = true;
            // 
            // StartMrgSum
            // 
            this.StartMrgSum.DataPropertyName = "StartMrgSum";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.StartMrgSum.DefaultCellStyle = dataGridViewCellStyle9;
            this.StartMrgSum.HeaderText = "Премія опц.";
            this.StartMrgSum.Name = "StartMrgSum";
            this.StartMrgSum.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "AgreementID";
            this.dataGridViewTextBoxColumn4.HeaderText = "№ Дог.";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ContractName";
            this.dataGridViewTextBoxColumn3.HeaderText = "Контракт";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 140;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ContractCode";
            this.dataGridViewTextBoxColumn8.HeaderText = "Код";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "AgreeDate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn5.HeaderText = "Дата уклад.";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Qty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn9.HeaderText = "Кількість";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Price";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "# ### ### ### ##0.00##################";
            dataGridViewCellStyle12.NullValue = null;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn10.HeaderText = "Ціна (в валюті завд. ціни)";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "AgreeSum";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn11.HeaderText = "Сума договору";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // bindSrcAgree
            // 
            this.bindSrcAgree.DataMember = "AgreementsPrint";
            this.bindSrcAgree.DataSource = this.dsIFuture;
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contractCodeDataGridViewTextBoxColumn
            // 
            this.contractCodeDataGridViewTextBoxColumn.DataPropertyName = "ContractCode";
            this.contractCodeDataGridViewTextBoxColumn.HeaderText = "Код Контракту";
            this.contractCodeDataGridViewTextBoxColumn.Name = "contractCodeDataGridViewTextBoxColumn";
            this.contractCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.contractCodeDataGridViewTextBoxColumn.Width = 150;
            // 
            // agreeCountDataGridViewTextBoxColumn
            // 
            this.agreeCountDataGridViewTextBoxColumn.DataPropertyName = "AgreeCount";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            this.agreeCountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.agreeCountDataGridViewTextBoxColumn.HeaderText = "Кількість (шт.)";
            this.agreeCountDataGridViewTextBoxColumn.Name = "agreeCountDataGridViewTextBoxColumn";
            this.agreeCountDataGridViewTextBoxColumn.ReadOnly = true;
            this.agreeCountDataGridViewTextBoxColumn.Width = 110;
            // 
            // sumTotalDataGridViewTextBoxColumn
            // 
            this.sumTotalDataGridViewTextBoxColumn.DataPropertyName = "SumTotal";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.sumTotalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.sumTotalDataGridViewTextBoxColumn.HeaderText = "На суму (грн.)";
            this.sumTotalDataGridViewTextBoxColumn.Name = "sumTotalDataGridViewTextBoxColumn";
            this.sumTotalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindSrcTotalAgree
            // 
            this.bindSrcTotalAgree.DataMember = "fnGetTotalAgreementsCount";
            this.bindSrcTotalAgree.DataSource = this.dsIFuture;
            // 
            // bindSrcAgreeArc
            // 
            this.bindSrcAgreeArc.DataMember = "AgreementsPrint";
            this.bindSrcAgreeArc.DataSource = this.dsIFutureArc;
            // 
            // dsIFutureArc
            // 
            this.dsIFutureArc.DataSetName = "IFutureDataSet";
            this.dsIFutureArc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contractCodeDataGridViewTextBoxColumn1
            // 
            this.contractCodeDataGridViewTextBoxColumn1.DataPropertyName = "ContractCode";
            this.contractCodeDataGridViewTextBoxColumn1.HeaderText = "Код контракту";
            this.contractCodeDataGridViewTextBoxColumn1.Name = "contractCodeDataGridViewTextBoxColumn1";
            this.contractCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.contractCodeDataGridViewTextBoxColumn1.Width = 150;
            // 
            // agreeCountDataGridViewTextBoxColumn1
            // 
            this.agreeCountDataGridViewTextBoxColumn1.DataPropertyName = "AgreeCount";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.agreeCountDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle16;
            this.agreeCountDataGridViewTextBoxColumn1.HeaderText = "Кількість (шт.)";
            this.agreeCountDataGridViewTextBoxColumn1.Name = "agreeCountDataGridViewTextBoxColumn1";
            this.agreeCountDataGridViewTextBoxColumn1.ReadOnly = true;
            this.agreeCountDataGridViewTextBoxColumn1.Width = 110;
            // 
            // sumTotalDataGridViewTextBoxColumn1
            // 
            this.sumTotalDataGridViewTextBoxColumn1.DataPropertyName = "SumTotal";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = null;
            this.sumTotalDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle17;
            this.sumTotalDataGridViewTextBoxColumn1.HeaderText = "На суму (грн.)";
            this.sumTotalDataGridViewTextBoxColumn1.Name = "sumTotalDataGridViewTextBoxColumn1";
            this.sumTotalDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bindSrcTotalAgreeArc
            // 
            this.bindSrcTotalAgreeArc.DataMember = "fnGetTotalAgreementsCount";
            this.bindSrcTotalAgreeArc.DataSource = this.dsIFutureArc;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "AgreementID";
            this.dataGridViewTextBoxColumn1.HeaderText = "№ Дог.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsBuy";
            this.dataGridViewCheckBoxColumn1.HeaderText = "На купівлю";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ContractName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Контракт";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 140;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "ContractCode";
            this.dataGridViewTextBoxColumn6.HeaderText = "Код";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "AgreeDate";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn7.HeaderText = "Дата уклад.";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "ExecDate";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn12.HeaderText = "Дата викон.";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "Qty";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn13.HeaderText = "Кількість";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dtgColByPeriodAgreePrice
            // 
            this.dtgColByPeriodAgreePrice.DataPropertyName = "Price";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "# ### ### ### ##0.00##################";
            dataGridViewCellStyle21.NullValue = null;
            this.dtgColByPeriodAgreePrice.DefaultCellStyle = dataGridViewCellStyle21;
            this.dtgColByPeriodAgreePrice.HeaderText = "Ціна (в валюті завд. ціни)";
            this.dtgColByPeriodAgreePrice.Name = "dtgColByPeriodAgreePrice";
            this.dtgColByPeriodAgreePrice.ReadOnly = true;
            // 
            // dtgColByPeriodAgreeSumByPrice
            // 
            this.dtgColByPeriodAgreeSumByPrice.DataPropertyName = "AgreeSumByPrice";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = null;
            this.dtgColByPeriodAgreeSumByPrice.DefaultCellStyle = dataGridViewCellStyle22;
            this.dtgColByPeriodAgreeSumByPrice.HeaderText = "Сума (в валюті завд. ціни)";
            this.dtgColByPeriodAgreeSumByPrice.Name = "dtgColByPeriodAgreeSumByPrice";
            this.dtgColByPeriodAgreeSumByPrice.ReadOnly = true;
            // 
            // dtgColByPeriodPriceUAH
            // 
            this.dtgColByPeriodPriceUAH.DataPropertyName = "PriceUAH";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "# ### ### ### ##0.00##################";
            this.dtgColByPeriodPriceUAH.DefaultCellStyle = dataGridViewCellStyle23;
            this.dtgColByPeriodPriceUAH.HeaderText = "Ціна (в договорі)";
            this.dtgColByPeriodPriceUAH.Name = "dtgColByPeriodPriceUAH";
            this.dtgColByPeriodPriceUAH.ReadOnly = true;
            // 
            // dtgColByPeriodAgreeSum
            // 
            this.dtgColByPeriodAgreeSum.DataPropertyName = "AgreeSum";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            dataGridViewCellStyle24.NullValue = null;
            this.dtgColByPeriodAgreeSum.DefaultCellStyle = dataGridViewCellStyle24;
            this.dtgColByPeriodAgreeSum.HeaderText = "Сума договору";
            this.dtgColByPeriodAgreeSum.Name = "dtgColByPeriodAgreeSum";
            this.dtgColByPeriodAgreeSum.ReadOnly = true;
            // 
            // dtgColByPeriodPriceCurrencyCode
            // 
            this.dtgColByPeriodPriceCurrencyCode.DataPropertyName = "PriceCurrencyCode";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColByPeriodPriceCurrencyCode.DefaultCellStyle = dataGridViewCellStyle25;
            this.dtgColByPeriodPriceCurrencyCode.HeaderText = "Валюта завд. ціни";
            this.dtgColByPeriodPriceCurrencyCode.Name = "dtgColByPeriodPriceCurrencyCode";
            this.dtgColByPeriodPriceCurrencyCode.ReadOnly = true;
            // 
            // dtgColByPeriodContractCurrencyCode
            // 
            this.dtgColByPeriodContractCurrencyCode.DataPropertyName = "ContractCurrencyCode";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColByPeriodContractCurrencyCode.DefaultCellStyle = dataGridViewCellStyle26;
            this.dtgColByPeriodContractCurrencyCode.HeaderText = "Валюта Договору";
            this.dtgColByPeriodContractCurrencyCode.Name = "dtgColByPeriodContractCurrencyCode";
            this.dtgColByPeriodContractCurrencyCode.ReadOnly = true;
            // 
            // dtgColByPeriodCurrencyRate
            // 
            this.dtgColByPeriodCurrencyRate.DataPropertyName = "CurrencyRate";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "# ### ### ### ##0.00##################";
            this.dtgColByPeriodCurrencyRate.DefaultCellStyle = dataGridViewCellStyle27;
            this.dtgColByPeriodCurrencyRate.HeaderText = "Курс";
            this.dtgColByPeriodCurrencyRate.Name = "dtgColByPeriodCurrencyRate";
            this.dtgColByPeriodCurrencyRate.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "StartMrgSum";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            dataGridViewCellStyle28.NullValue = null;
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn15.HeaderText = "Премія опц.";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // FrmAgreements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 403);
            this.Controls.Add(this.tabCtrlAgree);
            this.Controls.Add(this.sStrip);
            this.Controls.Add(this.pnlClients);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmAgreements";
            this.ShowInTaskbar = false;
            this.Text = "Виписка із Реєстра укладених Договорів";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAgreements_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FrmAgreements_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAgreements_KeyDown);
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.tabCtrlAgree.ResumeLayout(false);
            this.tabPgAgree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewAgree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotal)).EndInit();
            this.tabPgAgreeArc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewArc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotalArc)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlClients.ResumeLayout(false);
            this.pnlClients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalAgree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgreeArc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFutureArc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalAgreeArc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.StatusStrip sStrip;
        private System.Windows.Forms.TabControl tabCtrlAgree;
        private System.Windows.Forms.TabPage tabPgAgree;
        private System.Windows.Forms.TabPage tabPgAgreeArc;
        private System.Windows.Forms.DataGridView dtgViewAgree;
        private System.Windows.Forms.BindingSource bindSrcAgree;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.DateTimePicker dtPickEnd;
        private System.Windows.Forms.DateTimePicker dtPickStart;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.DataGridView dtgViewArc;
        private System.Windows.Forms.BindingSource bindSrcAgreeArc;
        private GalmeVan.IFutureData.IFutureDataSet dsIFutureArc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridView dtgViewTotal;
        private System.Windows.Forms.BindingSource bindSrcTotalAgree;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.DataGridView dtgViewTotalArc;
        private System.Windows.Forms.BindingSource bindSrcTotalAgreeArc;
        private System.Windows.Forms.Panel pnlClients;
        private System.Windows.Forms.BindingSource bindSrcClients;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Button btnSelectClient;
        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn contractCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn agreeCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumTotalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contractCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn agreeCountDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumTotalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton tsBtnHelp;
        private System.Windows.Forms.CheckBox chkBxIsFromArc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsBuy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtExecDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColAgreeSumByPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColPriceUAH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColPriceCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColContractCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColCurrencyRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartMrgSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodAgreePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodAgreeSumByPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodPriceUAH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodAgreeSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodPriceCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodContractCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColByPeriodCurrencyRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
    }
}
