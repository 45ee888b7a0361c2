namespace GalmeVan.FutureOpPos
{
    partial class FrmFutureDepoOpPos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFutureDepoOpPos));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsDropDownBtnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiViewContract = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewSpcf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDtgSettungs = new System.Windows.Forms.ToolStripButton();
            this.tsmiPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiBtnPrintReestr = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBtnPrintClientReestr = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.dtgViewOpPos = new System.Windows.Forms.DataGridView();
            this.bindSrcOpPos = new System.Windows.Forms.BindingSource(this.components);
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.chkBxIsFromArc = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dtPickEnd = new System.Windows.Forms.DateTimePicker();
            this.dtPickStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.brokerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contractCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastTradeDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aBeforeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pBeforeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aAfterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAfterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtVarMrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtClientEdrpouInn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtClientNameShort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewOpPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOpPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            this.pnlSelect.SuspendLayout();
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
            this.tsDropDownBtnView,
            this.toolStripSeparator1,
            this.tsBtnDtgSettungs,
            this.tsmiPrint,
            this.tsBtnHelp});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(786, 25);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip1";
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
            // tsmiPrint
            // 
            this.tsmiPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBtnPrintReestr,
            this.tsmiBtnPrintClientReestr});
            this.tsmiPrint.Image = global::GalmeVan.Properties.Resources.Printer;
            this.tsmiPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.Size = new System.Drawing.Size(63, 22);
            this.tsmiPrint.Text = "Друк";
            // 
            // tsmiBtnPrintReestr
            // 
            this.tsmiBtnPrintReestr.Name = "tsmiBtnPrintReestr";
            this.tsmiBtnPrintReestr.Size = new System.Drawing.Size(221, 22);
            this.tsmiBtnPrintReestr.Text = "Друк реєстру";
            this.tsmiBtnPrintReestr.Click += new System.EventHandler(this.tsmiBtnPrintReestr_Click);
            // 
            // tsmiBtnPrintClientReestr
            // 
            this.tsmiBtnPrintClientReestr.Name = "tsmiBtnPrintClientReestr";
            this.tsmiBtnPrintClientReestr.Size = new System.Drawing.Size(221, 22);
            this.tsmiBtnPrintClientReestr.Text = "Друк клієнтського реєстру";
            this.tsmiBtnPrintClientReestr.Click += new System.EventHandler(this.tsmiBtnPrintClientReestr_Click);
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
            // dtgViewOpPos
            // 
            this.dtgViewOpPos.AllowUserToAddRows = false;
            this.dtgViewOpPos.AllowUserToDeleteRows = false;
            this.dtgViewOpPos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewOpPos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewOpPos.AutoGenerateColumns = false;
            this.dtgViewOpPos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewOpPos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewOpPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.brokerIDDataGridViewTextBoxColumn,
            this.dtgColTicker,
            this.contractCodeDataGridViewTextBoxColumn,
            this.lastTradeDateDataGridViewTextBoxColumn,
            this.accDataGridViewTextBoxColumn,
            this.aBeforeDataGridViewTextBoxColumn,
            this.pBeforeDataGridViewTextBoxColumn,
            this.dtDataGridViewTextBoxColumn,
            this.ctDataGridViewTextBoxColumn,
            this.aAfterDataGridViewTextBoxColumn,
            this.pAfterDataGridViewTextBoxColumn,
            this.dtgColTxtVarMrg,
            this.dtgColTxtClientEdrpouInn,
            this.dtgColTxtClientNameShort});
            this.dtgViewOpPos.DataSource = this.bindSrcOpPos;
            this.dtgViewOpPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewOpPos.Location = new System.Drawing.Point(0, 50);
            this.dtgViewOpPos.MultiSelect = false;
            this.dtgViewOpPos.Name = "dtgViewOpPos";
            this.dtgViewOpPos.ReadOnly = true;
            this.dtgViewOpPos.RowHeadersVisible = false;
            this.dtgViewOpPos.Size = new System.Drawing.Size(786, 373);
            this.dtgViewOpPos.TabIndex = 7;
            this.dtgViewOpPos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewOpPos_CellFormatting);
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
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.chkBxIsFromArc);
            this.pnlSelect.Controls.Add(this.btnRefresh);
            this.pnlSelect.Controls.Add(this.label2);
            this.pnlSelect.Controls.Add(this.dtPickEnd);
            this.pnlSelect.Controls.Add(this.dtPickStart);
            this.pnlSelect.Controls.Add(this.label1);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelect.Location = new System.Drawing.Point(0, 25);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(786, 25);
            this.pnlSelect.TabIndex = 8;
            // 
            // chkBxIsFromArc
            // 
            this.chkBxIsFromArc.AutoSize = true;
            this.chkBxIsFromArc.Location = new System.Drawing.Point(465, 5);
            this.chkBxIsFromArc.Name = "chkBxIsFromArc";
            this.chkBxIsFromArc.Size = new System.Drawing.Size(209, 17);
            this.chkBxIsFromArc.TabIndex = 7;
            this.chkBxIsFromArc.Text = "Архів (за погашеними Контрактами)";
            this.chkBxIsFromArc.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(384, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Оновити";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(239, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "по: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtPickEnd
            // 
            this.dtPickEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickEnd.Location = new System.Drawing.Point(274, 3);
            this.dtPickEnd.Name = "dtPickEnd";
            this.dtPickEnd.Size = new System.Drawing.Size(104, 20);
            this.dtPickEnd.TabIndex = 2;
            // 
            // dtPickStart
            // 
            this.dtPickStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickStart.Location = new System.Drawing.Point(129, 3);
            this.dtPickStart.Name = "dtPickStart";
            this.dtPickStart.Size = new System.Drawing.Size(104, 20);
            this.dtPickStart.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Відкриті позиції з: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // brokerIDDataGridViewTextBoxColumn
            // 
            this.brokerIDDataGridViewTextBoxColumn.DataPropertyName = "BrokerID";
            this.brokerIDDataGridViewTextBoxColumn.HeaderText = "Код Брок.";
            this.brokerIDDataGridViewTextBoxColumn.Name = "brokerIDDataGridViewTextBoxColumn";
            this.brokerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.brokerIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // dtgColTicker
            // 
            this.dtgColTicker.DataPropertyName = "Ticker";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Maroon;
            this.dtgColTicker.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgColTicker.HeaderText = "Тікер";
            this.dtgColTicker.Name = "dtgColTicker";
            this.dtgColTicker.ReadOnly = true;
            this.dtgColTicker.Width = 70;
            // 
            // contractCodeDataGridViewTextBoxColumn
            // 
            this.contractCodeDataGridViewTextBoxColumn.DataPropertyName = "ContractCode";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Maroon;
            this.contractCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.contractCodeDataGridViewTextBoxColumn.HeaderText = "Код Контракту";
            this.contractCodeDataGridViewTextBoxColumn.Name = "contractCodeDataGridViewTextBoxColumn";
            this.contractCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.contractCodeDataGridViewTextBoxColumn.Width = 180;
            // 
            // lastTradeDateDataGridViewTextBoxColumn
            // 
            this.lastTradeDateDataGridViewTextBoxColumn.DataPropertyName = "LastTradeDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.lastTradeDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.lastTradeDateDataGridViewTextBoxColumn.HeaderText = "Ост.торг.день";
            this.lastTradeDateDataGridViewTextBoxColumn.Name = "lastTradeDateDataGridViewTextBoxColumn";
            this.lastTradeDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastTradeDateDataGridViewTextBoxColumn.Visible = false;
            this.lastTradeDateDataGridViewTextBoxColumn.Width = 80;
            // 
            // accDataGridViewTextBoxColumn
            // 
            this.accDataGridViewTextBoxColumn.DataPropertyName = "Acc";
            this.accDataGridViewTextBoxColumn.HeaderText = "Позиційний рахунок";
            this.accDataGridViewTextBoxColumn.Name = "accDataGridViewTextBoxColumn";
            this.accDataGridViewTextBoxColumn.ReadOnly = true;
            this.accDataGridViewTextBoxColumn.Width = 140;
            // 
            // aBeforeDataGridViewTextBoxColumn
            // 
            this.aBeforeDataGridViewTextBoxColumn.DataPropertyName = "A_Before";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.aBeforeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.aBeforeDataGridViewTextBoxColumn.HeaderText = "На купівлю";
            this.aBeforeDataGridViewTextBoxColumn.Name = "aBeforeDataGridViewTextBoxColumn";
            this.aBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pBeforeDataGridViewTextBoxColumn
            // 
            this.pBeforeDataGridViewTextBoxColumn.DataPropertyName = "P_Before";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.pBeforeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.pBeforeDataGridViewTextBoxColumn.HeaderText = "На продаж";
            this.pBeforeDataGridViewTextBoxColumn.Name = "pBeforeDataGridViewTextBoxColumn";
            this.pBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dtDataGridViewTextBoxColumn
            // 
            this.dtDataGridViewTextBoxColumn.DataPropertyName = "Dt";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.dtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtDataGridViewTextBoxColumn.HeaderText = "Обороти (купівля)";
            this.dtDataGridViewTextBoxColumn.Name = "dtDataGridViewTextBoxColumn";
            this.dtDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ctDataGridViewTextBoxColumn
            // 
            this.ctDataGridViewTextBoxColumn.DataPropertyName = "Ct";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ctDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.ctDataGridViewTextBoxColumn.HeaderText = "Обороти  (продаж)";
            this.ctDataGridViewTextBoxColumn.Name = "ctDataGridViewTextBoxColumn";
            this.ctDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aAfterDataGridViewTextBoxColumn
            // 
            this.aAfterDataGridViewTextBoxColumn.DataPropertyName = "A_After";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.aAfterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.aAfterDataGridViewTextBoxColumn.HeaderText = "На купівлю";
            this.aAfterDataGridViewTextBoxColumn.Name = "aAfterDataGridViewTextBoxColumn";
            this.aAfterDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pAfterDataGridViewTextBoxColumn
            // 
            this.pAfterDataGridViewTextBoxColumn.DataPropertyName = "P_After";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.pAfterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.pAfterDataGridViewTextBoxColumn.HeaderText = "На продаж";
            this.pAfterDataGridViewTextBoxColumn.Name = "pAfterDataGridViewTextBoxColumn";
            this.pAfterDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dtgColTxtVarMrg
            // 
            this.dtgColTxtVarMrg.DataPropertyName = "VarMrg";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.dtgColTxtVarMrg.DefaultCellStyle = dataGridViewCellStyle11;
            this.dtgColTxtVarMrg.HeaderText = "Фін.результат";
            this.dtgColTxtVarMrg.Name = "dtgColTxtVarMrg";
            this.dtgColTxtVarMrg.ReadOnly = true;
            // 
            // dtgColTxtClientEdrpouInn
            // 
            this.dtgColTxtClientEdrpouInn.DataPropertyName = "EDRPOU_INN";
            this.dtgColTxtClientEdrpouInn.HeaderText = "Клієнт (код)";
            this.dtgColTxtClientEdrpouInn.Name = "dtgColTxtClientEdrpouInn";
            this.dtgColTxtClientEdrpouInn.ReadOnly = true;
            // 
            // dtgColTxtClientNameShort
            // 
            this.dtgColTxtClientNameShort.DataPropertyName = "NameShort";
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.dtgColTxtClientNameShort.DefaultCellStyle = dataGridViewCellStyle12;
            this.dtgColTxtClientNameShort.HeaderText = "Клієнт (назва)";
            this.dtgColTxtClientNameShort.Name = "dtgColTxtClientNameShort";
            this.dtgColTxtClientNameShort.ReadOnly = true;
            // 
            // FrmFutureDepoOpPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 445);
            this.Controls.Add(this.dtgViewOpPos);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmFutureDepoOpPos";
            this.Text = "Реєстр обліку позицій";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFutureDepoOpPos_FormClosing);
            this.Load += new System.EventHandler(this.FrmFutureDepoOpPos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFutureDepoOpPos_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewOpPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOpPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcOpPos;
        private System.Windows.Forms.DataGridView dtgViewOpPos;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSettungs;
        private System.Windows.Forms.ToolStripDropDownButton tsDropDownBtnView;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewContract;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewSpcf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPickEnd;
        private System.Windows.Forms.DateTimePicker dtPickStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripDropDownButton tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiBtnPrintReestr;
        private System.Windows.Forms.ToolStripMenuItem tsmiBtnPrintClientReestr;
        private System.Windows.Forms.ToolStripButton tsBtnHelp;
        private System.Windows.Forms.CheckBox chkBxIsFromArc;
        private System.Windows.Forms.DataGridViewTextBoxColumn brokerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn contractCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastTradeDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aBeforeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pBeforeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aAfterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAfterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtVarMrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientEdrpouInn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientNameShort;
    }
}
