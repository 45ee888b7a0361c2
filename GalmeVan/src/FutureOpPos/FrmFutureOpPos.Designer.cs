namespace GalmeVan.FutureOpPos {
	partial class FrmFutureOpPos {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFutureOpPos));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsLblInfo = new System.Windows.Forms.ToolStripLabel();
			this.tsDropDownBtnView = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiViewContract = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiViewSpcf = new System.Windows.Forms.ToolStripMenuItem();
			this.tsBtnAddOrder = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnDtgSettungs = new System.Windows.Forms.ToolStripButton();
			this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
			this.bindSrcOpPos = new System.Windows.Forms.BindingSource(this.components);
			this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
			this.dtgViewOpPos = new GalmeVan.Support.DataGridViewVirtual();
			this.dtgColTxtBrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtContractCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtLastTradeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtA_Before = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtP_Before = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtCt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtA_After = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtP_After = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColVarMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtAvgPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtStrike = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtClientNameShort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtClientEdrpouInn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtgColTxtClientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcOpPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtgViewOpPos)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 423);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(786, 22);
			this.statusStrip.TabIndex = 3;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblInfo,
            this.tsDropDownBtnView,
            this.tsBtnAddOrder,
            this.toolStripSeparator1,
            this.tsBtnDtgSettungs,
            this.tsBtnRefresh,
            this.tsBtnHelp});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(786, 25);
			this.toolStrip.TabIndex = 4;
			this.toolStrip.Text = "toolStrip1";
			// 
			// tsLblInfo
			// 
			this.tsLblInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tsLblInfo.Name = "tsLblInfo";
			this.tsLblInfo.Size = new System.Drawing.Size(165, 22);
			this.tsLblInfo.Text = "Відкриті позиції станом на: ";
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
			// tsBtnAddOrder
			// 
			this.tsBtnAddOrder.Image = global::GalmeVan.Properties.Resources.Autoformat_Document;
			this.tsBtnAddOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnAddOrder.Name = "tsBtnAddOrder";
			this.tsBtnAddOrder.Size = new System.Drawing.Size(152, 22);
			this.tsBtnAddOrder.Text = "Заявка на закр. позиції";
			this.tsBtnAddOrder.Click += new System.EventHandler(this.tsBtnAddOrder_Click);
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
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.Image = global::GalmeVan.Properties.Resources.refresh;
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(75, 22);
			this.tsBtnRefresh.Text = "Оновити";
			this.tsBtnRefresh.Visible = false;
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
			// bindSrcOpPos
			// 
			this.bindSrcOpPos.DataMember = "DepoOsv";
			this.bindSrcOpPos.DataSource = this.dsIFuture;
			// 
			// dsIFuture
			// 
			this.dsIFuture.DataSetName = "IFutureDataSet";
			this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dtgViewOpPos
			// 
			this.dtgViewOpPos.AllowUserToAddRows = false;
			this.dtgViewOpPos.AllowUserToDeleteRows = false;
			this.dtgViewOpPos.AllowUserToResizeRows = false;
			this.dtgViewOpPos.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dtgViewOpPos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtgViewOpPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColTxtBrokerID,
            this.dtgColTxtContractCode,
            this.dtgColTicker,
            this.dtgColTxtLastTradeDate,
            this.dtgColTxtAcc,
            this.dtgColTxtA_Before,
            this.dtgColTxtP_Before,
            this.dtgColTxtDt,
            this.dtgColTxtCt,
            this.dtgColTxtA_After,
            this.dtgColTxtP_After,
            this.dtgColVarMargin,
            this.dtgColTxtAvgPrice,
            this.dtgColTxtStrike,
            this.dtgColTxtClientNameShort,
            this.dtgColTxtClientEdrpouInn,
            this.dtgColTxtClientID});
			this.dtgViewOpPos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtgViewOpPos.Location = new System.Drawing.Point(0, 25);
			this.dtgViewOpPos.MultiSelect = false;
			this.dtgViewOpPos.Name = "dtgViewOpPos";
			this.dtgViewOpPos.ReadOnly = true;
			this.dtgViewOpPos.RowHeadersWidth = 30;
			this.dtgViewOpPos.Size = new System.Drawing.Size(786, 398);
			this.dtgViewOpPos.TabIndex = 5;
			this.dtgViewOpPos.VirtualBindingSource = null;
			this.dtgViewOpPos.VirtualMode = true;
			this.dtgViewOpPos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewOpPos_CellFormatting);
			this.dtgViewOpPos.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dtgViewOpPos_CellPainting);
			this.dtgViewOpPos.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dtgViewOpPos_ColumnWidthChanged);
			this.dtgViewOpPos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgViewOpPos_Scroll);
			this.dtgViewOpPos.Paint += new System.Windows.Forms.PaintEventHandler(this.dtgViewOpPos_Paint);
			// 
			// dtgColTxtBrokerID
			// 
			dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Navy;
			this.dtgColTxtBrokerID.DefaultCellStyle = dataGridViewCellStyle17;
			this.dtgColTxtBrokerID.HeaderText = "Код,Брок.";
			this.dtgColTxtBrokerID.Name = "dtgColTxtBrokerID";
			this.dtgColTxtBrokerID.ReadOnly = true;
			this.dtgColTxtBrokerID.Width = 60;
			// 
			// dtgColTxtContractCode
			// 
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Maroon;
			this.dtgColTxtContractCode.DefaultCellStyle = dataGridViewCellStyle18;
			this.dtgColTxtContractCode.HeaderText = "Код Контракту";
			this.dtgColTxtContractCode.Name = "dtgColTxtContractCode";
			this.dtgColTxtContractCode.ReadOnly = true;
			this.dtgColTxtContractCode.Width = 150;
			// 
			// dtgColTicker
			// 
			dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Maroon;
			this.dtgColTicker.DefaultCellStyle = dataGridViewCellStyle19;
			this.dtgColTicker.HeaderText = "Тікер";
			this.dtgColTicker.Name = "dtgColTicker";
			this.dtgColTicker.ReadOnly = true;
			this.dtgColTicker.Width = 70;
			// 
			// dtgColTxtLastTradeDate
			// 
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle20.Format = "d";
			dataGridViewCellStyle20.NullValue = null;
			this.dtgColTxtLastTradeDate.DefaultCellStyle = dataGridViewCellStyle20;
			this.dtgColTxtLastTradeDate.HeaderText = "Ост. торг.день";
			this.dtgColTxtLastTradeDate.Name = "dtgColTxtLastTradeDate";
			this.dtgColTxtLastTradeDate.ReadOnly = true;
			this.dtgColTxtLastTradeDate.Width = 80;
			// 
			// dtgColTxtAcc
			// 
			dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Navy;
			this.dtgColTxtAcc.DefaultCellStyle = dataGridViewCellStyle21;
			this.dtgColTxtAcc.HeaderText = "Рахунок";
			this.dtgColTxtAcc.Name = "dtgColTxtAcc";
			this.dtgColTxtAcc.ReadOnly = true;
			this.dtgColTxtAcc.Width = 130;
			// 
			// dtgColTxtA_Before
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle22.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle22.Format = "N0";
			dataGridViewCellStyle22.NullValue = null;
			this.dtgColTxtA_Before.DefaultCellStyle = dataGridViewCellStyle22;
			this.dtgColTxtA_Before.HeaderText = "На купівлю";
			this.dtgColTxtA_Before.Name = "dtgColTxtA_Before";
			this.dtgColTxtA_Before.ReadOnly = true;
			this.dtgColTxtA_Before.Width = 50;
			// 
			// dtgColTxtP_Before
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle23.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Maroon;
			dataGridViewCellStyle23.Format = "N0";
			dataGridViewCellStyle23.NullValue = null;
			this.dtgColTxtP_Before.DefaultCellStyle = dataGridViewCellStyle23;
			this.dtgColTxtP_Before.HeaderText = "На продаж";
			this.dtgColTxtP_Before.Name = "dtgColTxtP_Before";
			this.dtgColTxtP_Before.ReadOnly = true;
			this.dtgColTxtP_Before.Width = 50;
			// 
			// dtgColTxtDt
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle24.BackColor = System.Drawing.Color.MistyRose;
			dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle24.Format = "N0";
			dataGridViewCellStyle24.NullValue = null;
			this.dtgColTxtDt.DefaultCellStyle = dataGridViewCellStyle24;
			this.dtgColTxtDt.HeaderText = "Оборот (купівля)";
			this.dtgColTxtDt.Name = "dtgColTxtDt";
			this.dtgColTxtDt.ReadOnly = true;
			this.dtgColTxtDt.Width = 50;
			// 
			// dtgColTxtCt
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle25.BackColor = System.Drawing.Color.MistyRose;
			dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Maroon;
			dataGridViewCellStyle25.Format = "N0";
			dataGridViewCellStyle25.NullValue = null;
			this.dtgColTxtCt.DefaultCellStyle = dataGridViewCellStyle25;
			this.dtgColTxtCt.HeaderText = "Оборот (продаж)";
			this.dtgColTxtCt.Name = "dtgColTxtCt";
			this.dtgColTxtCt.ReadOnly = true;
			this.dtgColTxtCt.Width = 50;
			// 
			// dtgColTxtA_After
			// 
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle26.BackColor = System.Drawing.Color.PaleGoldenrod;
			dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle26.Format = "N0";
			dataGridViewCellStyle26.NullValue = null;
			this.dtgColTxtA_After.DefaultCellStyle = dataGridViewCellStyle26;
			this.dtgColTxtA_After.HeaderText = "На купівлю";
			this.dtgColTxtA_After.Name = "dtgColTxtA_After";
			this.dtgColTxtA_After.ReadOnly = true;
			this.dtgColTxtA_After.Width = 50;
			// 
			// dtgColTxtP_After
			// 
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle27.BackColor = System.Drawing.Color.PaleGoldenrod;
			dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Maroon;
			dataGridViewCellStyle27.Format = "N0";
			dataGridViewCellStyle27.NullValue = null;
			this.dtgColTxtP_After.DefaultCellStyle = dataGridViewCellStyle27;
			this.dtgColTxtP_After.HeaderText = "На продаж";
			this.dtgColTxtP_After.Name = "dtgColTxtP_After";
			this.dtgColTxtP_After.ReadOnly = true;
			this.dtgColTxtP_After.Width = 50;
			// 
			// dtgColVarMargin
			// 
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle28.Format = "N2";
			dataGridViewCellStyle28.NullValue = null;
			this.dtgColVarMargin.DefaultCellStyle = dataGridViewCellStyle28;
			this.dtgColVarMargin.HeaderText = "Вар.марж (за контрактом)";
			this.dtgColVarMargin.Name = "dtgColVarMargin";
			this.dtgColVarMargin.ReadOnly = true;
			// 
			// dtgColTxtAvgPrice
			// 
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle29.Format = "N2";
			dataGridViewCellStyle29.NullValue = null;
			this.dtgColTxtAvgPrice.DefaultCellStyle = dataGridViewCellStyle29;
			this.dtgColTxtAvgPrice.HeaderText = "Розрах. ціна";
			this.dtgColTxtAvgPrice.Name = "dtgColTxtAvgPrice";
			this.dtgColTxtAvgPrice.ReadOnly = true;
			this.dtgColTxtAvgPrice.Width = 70;
			// 
			// dtgColTxtStrike
			// 
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle30.Format = "N2";
			dataGridViewCellStyle30.NullValue = null;
			this.dtgColTxtStrike.DefaultCellStyle = dataGridViewCellStyle30;
			this.dtgColTxtStrike.HeaderText = "Страйк (опц.)";
			this.dtgColTxtStrike.Name = "dtgColTxtStrike";
			this.dtgColTxtStrike.ReadOnly = true;
			this.dtgColTxtStrike.Width = 70;
			// 
			// dtgColTxtClientNameShort
			// 
			dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle31.ForeColor = System.Drawing.Color.Green;
			this.dtgColTxtClientNameShort.DefaultCellStyle = dataGridViewCellStyle31;
			this.dtgColTxtClientNameShort.HeaderText = "Клієнт";
			this.dtgColTxtClientNameShort.Name = "dtgColTxtClientNameShort";
			this.dtgColTxtClientNameShort.ReadOnly = true;
			// 
			// dtgColTxtClientEdrpouInn
			// 
			dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle32.ForeColor = System.Drawing.Color.Green;
			this.dtgColTxtClientEdrpouInn.DefaultCellStyle = dataGridViewCellStyle32;
			this.dtgColTxtClientEdrpouInn.HeaderText = "Клієнт (код)";
			this.dtgColTxtClientEdrpouInn.Name = "dtgColTxtClientEdrpouInn";
			this.dtgColTxtClientEdrpouInn.ReadOnly = true;
			// 
			// dtgColTxtClientID
			// 
			this.dtgColTxtClientID.HeaderText = "Клієнт (ID)";
			this.dtgColTxtClientID.Name = "dtgColTxtClientID";
			this.dtgColTxtClientID.ReadOnly = true;
			// 
			// FrmFutureOpPos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(786, 445);
			this.Controls.Add(this.dtgViewOpPos);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.statusStrip);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FrmFutureOpPos";
			this.Text = "Строковий ринок: Відкриті позиції";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFutureOpPos_FormClosing);
			this.Load += new System.EventHandler(this.FrmFutureOpPos_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFutureOpPos_KeyDown);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcOpPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtgViewOpPos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
		private System.Windows.Forms.BindingSource bindSrcOpPos;
		private System.Windows.Forms.ToolStripButton tsBtnDtgSettungs;
		private System.Windows.Forms.ToolStripDropDownButton tsDropDownBtnView;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewContract;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewSpcf;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel tsLblInfo;
		private System.Windows.Forms.ToolStripButton tsBtnAddOrder;
		private System.Windows.Forms.ToolStripButton tsBtnHelp;
		private GalmeVan.Support.DataGridViewVirtual dtgViewOpPos;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBrokerID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTicker;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtLastTradeDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAcc;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtA_Before;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtP_Before;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtDt;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtCt;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtA_After;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtP_After;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColVarMargin;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAvgPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtStrike;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientNameShort;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientEdrpouInn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientID;
	}
}
