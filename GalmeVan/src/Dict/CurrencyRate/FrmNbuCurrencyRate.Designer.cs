namespace GalmeVan.Dict.CurrencyRate
{
    partial class FrmNbuCurrencyRate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNbuCurrencyRate));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcRates = new System.Windows.Forms.BindingSource(this.components);
            this.dtgRates = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRates)).BeginInit();
            this.tStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripLabel("з"),
            new System.Windows.Forms.ToolStripControlHost(this.dtpStart),
            new System.Windows.Forms.ToolStripLabel("по"),
            new System.Windows.Forms.ToolStripControlHost(this.dtpEnd),
            this.tsBtnRefresh});
            this.tStrip.Name = "tStrip";
            this.tStrip.TabIndex = 0;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Width = 100;
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Width = 100;
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Text = "Оновити";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.bindSrcRates.DataMember = "CurrencyRates";
            this.bindSrcRates.DataSource = this.dsIFuture;
            // 
            // dtgRates
            // 
            this.dtgRates.AllowUserToAddRows = false;
            this.dtgRates.AllowUserToDeleteRows = false;
            this.dtgRates.DataSource = this.bindSrcRates;
            this.dtgRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgRates.Name = "dtgRates";
            this.dtgRates.ReadOnly = true;
            // 
            // FrmNbuCurrencyRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 450);
            this.Controls.Add(this.dtgRates);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNbuCurrencyRate";
            this.Text = "Курси валют НБУ";
            this.Load += new System.EventHandler(this.FrmNbuCurrencyRate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRates)).EndInit();
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcRates;
        private System.Windows.Forms.DataGridView dtgRates;
    }
}
