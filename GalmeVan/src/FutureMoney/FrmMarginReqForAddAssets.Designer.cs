namespace GalmeVan.FutureMoney {
    partial class FrmMarginReqForAddAssets {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( ) {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcMarginRequirement = new System.Windows.Forms.BindingSource(this.components);
            this.dtgMarg = new System.Windows.Forms.DataGridView();
            this.margIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brokerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isSendDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isCompleteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.limitOnEndDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strLimitOnEndDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strSummDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lawerAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birgAccDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nBUMFODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarginRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMarg)).BeginInit();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnPrint});
            this.tStrip.Location = new System.Drawing.Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new System.Drawing.Size(728, 25);
            this.tStrip.TabIndex = 0;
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
            // tsBtnPrint
            // 
            this.tsBtnPrint.Image = global::GalmeVan.Properties.Resources.Printer;
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(66, 22);
            this.tsBtnPrint.Text = "Печать";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindSrcMarginRequirement
            // 
            this.bindSrcMarginRequirement.DataMember = "tblMarginRequirement";
            this.bindSrcMarginRequirement.DataSource = this.dsIFuture;
            // 
            // dtgMarg
            // 
            this.dtgMarg.AllowUserToAddRows = false;
            this.dtgMarg.AllowUserToDeleteRows = false;
            this.dtgMarg.AutoGenerateColumns = false;
            this.dtgMarg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dtgMarg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMarg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.margIDDataGridViewTextBoxColumn,
            this.outNumDataGridViewTextBoxColumn,
            this.BrokerID,
            this.brokerNameDataGridViewTextBoxColumn,
            this.isSendDataGridViewTextBoxColumn,
            this.isCompleteDataGridViewTextBoxColumn,
            this.limitOnEndDataGridViewTextBoxColumn,
            this.summDataGridViewTextBoxColumn,
            this.strLimitOnEndDataGridViewTextBoxColumn,
            this.strSummDataGridViewTextBoxColumn,
            this.tradeDateDataGridViewTextBoxColumn,
            this.toTimeDataGridViewTextBoxColumn,
            this.lawerAddressDataGridViewTextBoxColumn,
            this.birgAccDataGridViewTextBoxColumn,
            this.nBUMFODataGridViewTextBoxColumn,
            this.MarketID});
            this.dtgMarg.DataSource = this.bindSrcMarginRequirement;
            this.dtgMarg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMarg.Location = new System.Drawing.Point(0, 25);
            this.dtgMarg.Name = "dtgMarg";
            this.dtgMarg.RowHeadersWidth = 20;
            this.dtgMarg.Size = new System.Drawing.Size(728, 477);
            this.dtgMarg.TabIndex = 2;
            // 
            // margIDDataGridViewTextBoxColumn
            // 
            this.margIDDataGridViewTextBoxColumn.DataPropertyName = "MargID";
            this.margIDDataGridViewTextBoxColumn.HeaderText = "№";
            this.margIDDataGridViewTextBoxColumn.Name = "margIDDataGridViewTextBoxColumn";
            this.margIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.margIDDataGridViewTextBoxColumn.Width = 43;
            // 
            // outNumDataGridViewTextBoxColumn
            // 
            this.outNumDataGridViewTextBoxColumn.DataPropertyName = "OutNum";
            this.outNumDataGridViewTextBoxColumn.HeaderText = "Номер";
            this.outNumDataGridViewTextBoxColumn.Name = "outNumDataGridViewTextBoxColumn";
            this.outNumDataGridViewTextBoxColumn.Width = 66;
            // 
            // BrokerID
            // 
            this.BrokerID.DataPropertyName = "BrokerID";
            this.BrokerID.HeaderText = "№ брокера";
            this.BrokerID.Name = "BrokerID";
            this.BrokerID.ReadOnly = true;
            this.BrokerID.Width = 81;
            // 
            // brokerNameDataGridViewTextBoxColumn
            // 
            this.brokerNameDataGridViewTextBoxColumn.DataPropertyName = "BrokerName";
            this.brokerNameDataGridViewTextBoxColumn.HeaderText = "Брокер";
            this.brokerNameDataGridViewTextBoxColumn.Name = "brokerNameDataGridViewTextBoxColumn";
            this.brokerNameDataGridViewTextBoxColumn.Width = 69;
            // 
            // isSendDataGridViewTextBoxColumn
            // 
            this.isSendDataGridViewTextBoxColumn.DataPropertyName = "IsSend";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.isSendDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.isSendDataGridViewTextBoxColumn.HeaderText = "Отправлено";
            this.isSendDataGridViewTextBoxColumn.Name = "isSendDataGridViewTextBoxColumn";
            this.isSendDataGridViewTextBoxColumn.ReadOnly = true;
            this.isSendDataGridViewTextBoxColumn.Width = 93;
            // 
            // isCompleteDataGridViewTextBoxColumn
            // 
            this.isCompleteDataGridViewTextBoxColumn.DataPropertyName = "IsComplete";
            dataGridViewCellStyle2.Format = "G";
            this.isCompleteDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.isCompleteDataGridViewTextBoxColumn.HeaderText = "Исполнено";
            this.isCompleteDataGridViewTextBoxColumn.Name = "isCompleteDataGridViewTextBoxColumn";
            this.isCompleteDataGridViewTextBoxColumn.ReadOnly = true;
            this.isCompleteDataGridViewTextBoxColumn.Width = 88;
            // 
            // limitOnEndDataGridViewTextBoxColumn
            // 
            this.limitOnEndDataGridViewTextBoxColumn.DataPropertyName = "LimitOnEnd";
            dataGridViewCellStyle3.Format = "N2";
            this.limitOnEndDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.limitOnEndDataGridViewTextBoxColumn.HeaderText = "Остаток на конец (- грн)";
            this.limitOnEndDataGridViewTextBoxColumn.Name = "limitOnEndDataGridViewTextBoxColumn";
            this.limitOnEndDataGridViewTextBoxColumn.Width = 112;
            // 
            // summDataGridViewTextBoxColumn
            // 
            this.summDataGridViewTextBoxColumn.DataPropertyName = "Summ";
            dataGridViewCellStyle4.Format = "N2";
            this.summDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.summDataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.summDataGridViewTextBoxColumn.Name = "summDataGridViewTextBoxColumn";
            this.summDataGridViewTextBoxColumn.Width = 66;
            // 
            // strLimitOnEndDataGridViewTextBoxColumn
            // 
            this.strLimitOnEndDataGridViewTextBoxColumn.DataPropertyName = "strLimitOnEnd";
            this.strLimitOnEndDataGridViewTextBoxColumn.HeaderText = "Остаток на конец текст";
            this.strLimitOnEndDataGridViewTextBoxColumn.Name = "strLimitOnEndDataGridViewTextBoxColumn";
            this.strLimitOnEndDataGridViewTextBoxColumn.Width = 115;
            // 
            // strSummDataGridViewTextBoxColumn
            // 
            this.strSummDataGridViewTextBoxColumn.DataPropertyName = "strSumm";
            this.strSummDataGridViewTextBoxColumn.HeaderText = "Сумма текст";
            this.strSummDataGridViewTextBoxColumn.Name = "strSummDataGridViewTextBoxColumn";
            this.strSummDataGridViewTextBoxColumn.Width = 89;
            // 
            // tradeDateDataGridViewTextBoxColumn
            // 
            this.tradeDateDataGridViewTextBoxColumn.DataPropertyName = "TradeDate";
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.tradeDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.tradeDateDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.tradeDateDataGridViewTextBoxColumn.Name = "tradeDateDataGridViewTextBoxColumn";
            this.tradeDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.tradeDateDataGridViewTextBoxColumn.Width = 58;
            // 
            // toTimeDataGridViewTextBoxColumn
            // 
            this.toTimeDataGridViewTextBoxColumn.DataPropertyName = "ToTime";
            this.toTimeDataGridViewTextBoxColumn.HeaderText = "Дата окончания";
            this.toTimeDataGridViewTextBoxColumn.Name = "toTimeDataGridViewTextBoxColumn";
            this.toTimeDataGridViewTextBoxColumn.Width = 105;
            // 
            // lawerAddressDataGridViewTextBoxColumn
            // 
            this.lawerAddressDataGridViewTextBoxColumn.DataPropertyName = "LawerAddress";
            this.lawerAddressDataGridViewTextBoxColumn.HeaderText = "Адрес";
            this.lawerAddressDataGridViewTextBoxColumn.Name = "lawerAddressDataGridViewTextBoxColumn";
            this.lawerAddressDataGridViewTextBoxColumn.Width = 63;
            // 
            // birgAccDataGridViewTextBoxColumn
            // 
            this.birgAccDataGridViewTextBoxColumn.DataPropertyName = "BirgAcc";
            this.birgAccDataGridViewTextBoxColumn.HeaderText = "Счет биржи";
            this.birgAccDataGridViewTextBoxColumn.Name = "birgAccDataGridViewTextBoxColumn";
            this.birgAccDataGridViewTextBoxColumn.Width = 83;
            // 
            // nBUMFODataGridViewTextBoxColumn
            // 
            this.nBUMFODataGridViewTextBoxColumn.DataPropertyName = "NBU_MFO";
            this.nBUMFODataGridViewTextBoxColumn.HeaderText = "МФО НБУ";
            this.nBUMFODataGridViewTextBoxColumn.Name = "nBUMFODataGridViewTextBoxColumn";
            this.nBUMFODataGridViewTextBoxColumn.Width = 79;
            // 
            // MarketID
            // 
            this.MarketID.DataPropertyName = "MarketID";
            this.MarketID.HeaderText = "Рынок";
            this.MarketID.Name = "MarketID";
            this.MarketID.ReadOnly = true;
            this.MarketID.Width = 65;
            // 
            // FrmMarginReqForAddAssets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 502);
            this.Controls.Add(this.dtgMarg);
            this.Controls.Add(this.tStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMarginReqForAddAssets";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Маржінальні вімоги за Додатковим Забеспеченням";
            this.Load += new System.EventHandler(this.FrmMarginReqForAddAssets_Load);
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarginRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMarg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcMarginRequirement;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.DataGridView dtgMarg;
        private System.Windows.Forms.DataGridViewTextBoxColumn margIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrokerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn brokerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isSendDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isCompleteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn limitOnEndDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strLimitOnEndDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strSummDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn toTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lawerAddressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn birgAccDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nBUMFODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketID;
    }
}
