namespace GalmeVan
{
  partial class FrmMoneyLimit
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle currencyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle saldoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle blockLmtSumCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle availableSumCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.chkAddIfo = new System.Windows.Forms.CheckBox();
      this.chkAlwaysTop = new System.Windows.Forms.CheckBox();
      this.lblMessage = new System.Windows.Forms.Label();
      this.bindSrcLimit = new System.Windows.Forms.BindingSource(this.components);
      this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
      this.dtgViewLimit = new GalmeVan.Support.DataGridViewVirtual();
      this.ctrlFutureLimit = new GalmeVan.Support.FutureLimitControl();
      this.dtgColTxtLimitDescript = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgTxtColCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtBlockLmtSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtAvailableSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindSrcLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewLimit)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlBottom
      // 
      this.pnlBottom.Controls.Add(this.chkAddIfo);
      this.pnlBottom.Controls.Add(this.chkAlwaysTop);
      this.pnlBottom.Controls.Add(this.lblMessage);
      this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location = new System.Drawing.Point(0, 115);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new System.Drawing.Size(780, 24);
      this.pnlBottom.TabIndex = 33;
      // 
      // chkAddIfo
      // 
      this.chkAddIfo.AutoSize = true;
      this.chkAddIfo.Location = new System.Drawing.Point(150, 4);
      this.chkAddIfo.Name = "chkAddIfo";
      this.chkAddIfo.Size = new System.Drawing.Size(106, 17);
      this.chkAddIfo.TabIndex = 29;
      this.chkAddIfo.Text = "Додатк.інформ.";
      this.chkAddIfo.UseVisualStyleBackColor = true;
      this.chkAddIfo.CheckedChanged += new System.EventHandler(this.chkAddIfo_CheckedChanged);
      // 
      // chkAlwaysTop
      // 
      this.chkAlwaysTop.AutoSize = true;
      this.chkAlwaysTop.Location = new System.Drawing.Point(4, 3);
      this.chkAlwaysTop.Name = "chkAlwaysTop";
      this.chkAlwaysTop.Size = new System.Drawing.Size(140, 17);
      this.chkAlwaysTop.TabIndex = 27;
      this.chkAlwaysTop.Text = "Понад іншими вікнами";
      this.chkAlwaysTop.UseVisualStyleBackColor = true;
      this.chkAlwaysTop.CheckedChanged += new System.EventHandler(this.chkAlwaysTop_CheckedChanged);
      // 
      // lblMessage
      // 
      this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblMessage.ForeColor = System.Drawing.Color.Maroon;
      this.lblMessage.Location = new System.Drawing.Point(0, 4);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(780, 20);
      this.lblMessage.TabIndex = 28;
      this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // bindSrcLimit
      // 
      this.bindSrcLimit.DataMember = "MoneyLimit";
      this.bindSrcLimit.DataSource = this.dsIFuture;
      // 
      // dsIFuture
      // 
      this.dsIFuture.DataSetName = "IFutureDataSet";
      this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // dtgViewLimit
      // 
      this.dtgViewLimit.AllowUserToAddRows = false;
      this.dtgViewLimit.AllowUserToDeleteRows = false;
      this.dtgViewLimit.AllowUserToResizeRows = false;
      alternatingCellStyle.BackColor = System.Drawing.SystemColors.Control;
      this.dtgViewLimit.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
      this.dtgViewLimit.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dtgViewLimit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dtgViewLimit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColTxtLimitDescript,
            this.dtgColTxtAcc,
            this.dtgTxtColCurrencyCode,
            this.dtgColTxtSaldo,
            this.dtgColTxtBlockLmtSum,
            this.dtgColTxtAvailableSum});
      this.dtgViewLimit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dtgViewLimit.Location = new System.Drawing.Point(0, 0);
      this.dtgViewLimit.MultiSelect = false;
      this.dtgViewLimit.Name = "dtgViewLimit";
      this.dtgViewLimit.ReadOnly = true;
      this.dtgViewLimit.RowHeadersVisible = false;
      this.dtgViewLimit.Size = new System.Drawing.Size(780, 115);
      this.dtgViewLimit.TabIndex = 34;
      this.dtgViewLimit.VirtualBindingSource = null;
      this.dtgViewLimit.VirtualMode = true;
      this.dtgViewLimit.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewLimit_CellFormatting);
      // 
      // ctrlFutureLimit
      // 
      this.ctrlFutureLimit.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ctrlFutureLimit.Location = new System.Drawing.Point(0, 139);
      this.ctrlFutureLimit.Name = "ctrlFutureLimit";
      this.ctrlFutureLimit.Size = new System.Drawing.Size(780, 257);
      this.ctrlFutureLimit.TabIndex = 35;
      // 
      // dtgColTxtLimitDescript
      // 
      this.dtgColTxtLimitDescript.HeaderText = "";
      this.dtgColTxtLimitDescript.Name = "dtgColTxtLimitDescript";
      this.dtgColTxtLimitDescript.ReadOnly = true;
      this.dtgColTxtLimitDescript.Width = 150;
      // 
      // dtgColTxtAcc
      // 
      this.dtgColTxtAcc.HeaderText = "Рахунок";
      this.dtgColTxtAcc.Name = "dtgColTxtAcc";
      this.dtgColTxtAcc.ReadOnly = true;
      this.dtgColTxtAcc.Width = 150;
      // 
      // dtgTxtColCurrencyCode
      // 
      currencyCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dtgTxtColCurrencyCode.DefaultCellStyle = currencyCellStyle;
      this.dtgTxtColCurrencyCode.HeaderText = "Валюта";
      this.dtgTxtColCurrencyCode.Name = "dtgTxtColCurrencyCode";
      this.dtgTxtColCurrencyCode.ReadOnly = true;
      this.dtgTxtColCurrencyCode.Width = 60;
      // 
      // dtgColTxtSaldo
      // 
      saldoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      saldoCellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      saldoCellStyle.Format = "N2";
      saldoCellStyle.NullValue = null;
      this.dtgColTxtSaldo.DefaultCellStyle = saldoCellStyle;
      this.dtgColTxtSaldo.HeaderText = "Сальдо";
      this.dtgColTxtSaldo.Name = "dtgColTxtSaldo";
      this.dtgColTxtSaldo.ReadOnly = true;
      this.dtgColTxtSaldo.Width = 130;
      // 
      // dtgColTxtBlockLmtSum
      // 
      blockLmtSumCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      blockLmtSumCellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      blockLmtSumCellStyle.Format = "N2";
      blockLmtSumCellStyle.NullValue = null;
      this.dtgColTxtBlockLmtSum.DefaultCellStyle = blockLmtSumCellStyle;
      this.dtgColTxtBlockLmtSum.HeaderText = "Резерв (LMT-заявки)";
      this.dtgColTxtBlockLmtSum.Name = "dtgColTxtBlockLmtSum";
      this.dtgColTxtBlockLmtSum.ReadOnly = true;
      this.dtgColTxtBlockLmtSum.Width = 140;
      // 
      // dtgColTxtAvailableSum
      // 
      availableSumCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      availableSumCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      availableSumCellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      availableSumCellStyle.Format = "N2";
      availableSumCellStyle.NullValue = null;
      this.dtgColTxtAvailableSum.DefaultCellStyle = availableSumCellStyle;
      this.dtgColTxtAvailableSum.HeaderText = "Доступно";
      this.dtgColTxtAvailableSum.Name = "dtgColTxtAvailableSum";
      this.dtgColTxtAvailableSum.ReadOnly = true;
      this.dtgColTxtAvailableSum.Width = 130;
      // 
      // FrmMoneyLimit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(780, 396);
      this.Controls.Add(this.dtgViewLimit);
      this.Controls.Add(this.pnlBottom);
      this.Controls.Add(this.ctrlFutureLimit);
      this.DoubleBuffered = true;
      this.HelpButton = true;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmMoneyLimit";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Ліміт Грошових коштів";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmMoneyLimit_HelpButtonClicked);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMoneyLimit_FormClosing);
      this.Load += new System.EventHandler(this.FrmMoneyLimit_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMoneyLimit_KeyDown);
      this.pnlBottom.ResumeLayout(false);
      this.pnlBottom.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindSrcLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewLimit)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.CheckBox chkAlwaysTop;
    private GalmeVan.Support.DataGridViewVirtual dtgViewLimit;
    private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
    private System.Windows.Forms.BindingSource bindSrcLimit;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.CheckBox chkAddIfo;
    private GalmeVan.Support.FutureLimitControl ctrlFutureLimit;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtLimitDescript;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAcc;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgTxtColCurrencyCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtSaldo;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBlockLmtSum;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAvailableSum;
  }
}
