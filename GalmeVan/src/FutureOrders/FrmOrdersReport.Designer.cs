namespace GalmeVan.FutureOrders
{
    partial class FrmOrdersReport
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
            System.Windows.Forms.Label lblClientCode;
            System.Windows.Forms.Label lblClient;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrdersReport));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.btnSelectClient = new System.Windows.Forms.Button();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtPickEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtPickStartDate = new System.Windows.Forms.DateTimePicker();
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrintReestr = new System.Windows.Forms.ToolStripButton();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcOrders = new System.Windows.Forms.BindingSource(this.components);
            this.dtgViewOrders = new System.Windows.Forms.DataGridView();
            this.bindSrcClients = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrcTotalOrdersCount = new System.Windows.Forms.BindingSource(this.components);
            this.dtgViewTotal = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColPriceCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblClientCode = new System.Windows.Forms.Label();
            lblClient = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.tStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalOrdersCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClientCode
            // 
            lblClientCode.AutoSize = true;
            lblClientCode.Location = new System.Drawing.Point(295, 33);
            lblClientCode.Name = "lblClientCode";
            lblClientCode.Size = new System.Drawing.Size(66, 13);
            lblClientCode.TabIndex = 30;
            lblClientCode.Text = "Код клієнта";
            // 
            // lblClient
            // 
            lblClient.AutoSize = true;
            lblClient.Location = new System.Drawing.Point(295, 6);
            lblClient.Name = "lblClient";
            lblClient.Size = new System.Drawing.Size(39, 13);
            lblClient.TabIndex = 28;
            lblClient.Text = "Кліент";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(lblClientCode);
            this.pnlTop.Controls.Add(this.txtClientCode);
            this.pnlTop.Controls.Add(lblClient);
            this.pnlTop.Controls.Add(this.btnSelectClient);
            this.pnlTop.Controls.Add(this.cmbClient);
            this.pnlTop.Controls.Add(this.lblTo);
            this.pnlTop.Controls.Add(this.lblFrom);
            this.pnlTop.Controls.Add(this.dtPickEndDate);
            this.pnlTop.Controls.Add(this.dtPickStartDate);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(814, 59);
            this.pnlTop.TabIndex = 3;
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(367, 30);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.ReadOnly = true;
            this.txtClientCode.Size = new System.Drawing.Size(264, 20);
            this.txtClientCode.TabIndex = 29;
            // 
            // btnSelectClient
            // 
            this.btnSelectClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectClient.Location = new System.Drawing.Point(782, 2);
            this.btnSelectClient.Name = "btnSelectClient";
            this.btnSelectClient.Size = new System.Drawing.Size(29, 23);
            this.btnSelectClient.TabIndex = 27;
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
            this.cmbClient.Location = new System.Drawing.Point(367, 3);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(415, 21);
            this.cmbClient.TabIndex = 26;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(152, 7);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(22, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "по:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 7);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(17, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "З:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtPickEndDate
            // 
            this.dtPickEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickEndDate.Location = new System.Drawing.Point(180, 3);
            this.dtPickEndDate.Name = "dtPickEndDate";
            this.dtPickEndDate.Size = new System.Drawing.Size(107, 20);
            this.dtPickEndDate.TabIndex = 5;
            this.dtPickEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtPickDate_KeyPress);
            // 
            // dtPickStartDate
            // 
            this.dtPickStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtPickStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickStartDate.Location = new System.Drawing.Point(35, 3);
            this.dtPickStartDate.Name = "dtPickStartDate";
            this.dtPickStartDate.Size = new System.Drawing.Size(104, 20);
            this.dtPickStartDate.TabIndex = 4;
            this.dtPickStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtPickDate_KeyPress);
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnPrintReestr});
            this.tStrip.Location = new System.Drawing.Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new System.Drawing.Size(814, 25);
            this.tStrip.TabIndex = 2;
            this.tStrip.Text = "toolStrip1";
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Image = global::GalmeVan.Properties.Resources.refresh;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(75, 22);
            this.tsBtnRefresh.Text = "Оновити";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // tsBtnPrintReestr
            // 
            this.tsBtnPrintReestr.Image = global::GalmeVan.Properties.Resources.Printer;
            this.tsBtnPrintReestr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintReestr.Name = "tsBtnPrintReestr";
            this.tsBtnPrintReestr.Size = new System.Drawing.Size(54, 22);
            this.tsBtnPrintReestr.Text = "Друк";
            this.tsBtnPrintReestr.Click += new System.EventHandler(this.tsBtnPrintReestr_Click);
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindSrcOrders
            // 
            this.bindSrcOrders.DataMember = "OrdersPrint";
            this.bindSrcOrders.DataSource = this.dsIFuture;
            // 
            // dtgViewOrders
            // 
            this.dtgViewOrders.AllowUserToAddRows = false;
            this.dtgViewOrders.AllowUserToDeleteRows = false;
            this.dtgViewOrders.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewOrders.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewOrders.AutoGenerateColumns = false;
            this.dtgViewOrders.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn14,
            this.dtgColPriceCurrencyCode,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18});
            this.dtgViewOrders.DataSource = this.bindSrcOrders;
            this.dtgViewOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewOrders.Location = new System.Drawing.Point(0, 84);
            this.dtgViewOrders.MultiSelect = false;
            this.dtgViewOrders.Name = "dtgViewOrders";
            this.dtgViewOrders.ReadOnly = true;
            this.dtgViewOrders.Size = new System.Drawing.Size(556, 360);
            this.dtgViewOrders.TabIndex = 4;
            // 
            // bindSrcTotalOrdersCount
            // 
            this.bindSrcTotalOrdersCount.DataMember = "fnGetTotalOrdersCount";
            this.bindSrcTotalOrdersCount.DataSource = this.dsIFuture;
            // 
            // dtgViewTotal
            // 
            this.dtgViewTotal.AllowUserToAddRows = false;
            this.dtgViewTotal.AllowUserToDeleteRows = false;
            this.dtgViewTotal.AllowUserToResizeRows = false;
            this.dtgViewTotal.AutoGenerateColumns = false;
            this.dtgViewTotal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewTotal.ColumnHeadersVisible = false;
            this.dtgViewTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dtgViewTotal.DataSource = this.bindSrcTotalOrdersCount;
            this.dtgViewTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtgViewTotal.Location = new System.Drawing.Point(559, 84);
            this.dtgViewTotal.MultiSelect = false;
            this.dtgViewTotal.Name = "dtgViewTotal";
            this.dtgViewTotal.ReadOnly = true;
            this.dtgViewTotal.RowHeadersVisible = false;
            this.dtgViewTotal.Size = new System.Drawing.Size(255, 360);
            this.dtgViewTotal.TabIndex = 4;
            this.dtgViewTotal.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewTotal_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "OrdersTotal";
            this.dataGridViewTextBoxColumn1.HeaderText = "OrdersTotal";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "OrdersCount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "OrdersCount";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(556, 84);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 360);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "CreateDate";
            this.dataGridViewTextBoxColumn5.HeaderText = "Дата";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "NumTime";
            this.dataGridViewTextBoxColumn6.HeaderText = "№ та час";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "OrderType";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn7.HeaderText = "Вид";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 50;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ContractCode";
            this.dataGridViewTextBoxColumn8.HeaderText = "Код контракту";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 120;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "IsBuyString";
            this.dataGridViewTextBoxColumn9.HeaderText = "Направленність";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 120;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "OrderStatus";
            this.dataGridViewTextBoxColumn10.HeaderText = "Статус";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "OrderStatusTime";
            this.dataGridViewTextBoxColumn11.HeaderText = "Час обробки";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Qty";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn12.HeaderText = "Кількість";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn14.HeaderText = "Ціна";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dtgColPriceCurrencyCode
            // 
            this.dtgColPriceCurrencyCode.DataPropertyName = "PriceCurrencyCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColPriceCurrencyCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtgColPriceCurrencyCode.HeaderText = "Валюта завд.ціни";
            this.dtgColPriceCurrencyCode.Name = "dtgColPriceCurrencyCode";
            this.dtgColPriceCurrencyCode.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "Agreements";
            this.dataGridViewTextBoxColumn19.HeaderText = "№ угоди";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Visible = false;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "EDRPOU_INN";
            this.dataGridViewTextBoxColumn17.HeaderText = "Код клієнта";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 110;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "NameShort";
            this.dataGridViewTextBoxColumn18.HeaderText = "Найменування клієнта";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 160;
            // 
            // FrmOrdersReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 444);
            this.Controls.Add(this.dtgViewOrders);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.dtgViewTotal);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOrdersReport";
            this.ShowInTaskbar = false;
            this.Text = "Виписка з реєстру Заявок";
            this.Load += new System.EventHandler(this.FrmOrdersReport_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotalOrdersCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtPickEndDate;
        private System.Windows.Forms.DateTimePicker dtPickStartDate;
        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcOrders;
        private System.Windows.Forms.DataGridView dtgViewOrders;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Button btnSelectClient;
        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.BindingSource bindSrcClients;
        private System.Windows.Forms.BindingSource bindSrcTotalOrdersCount;
        private System.Windows.Forms.DataGridView dtgViewTotal;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolStripButton tsBtnPrintReestr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColPriceCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
    }
}
