namespace GalmeVan
{
    partial class FrmContractQuotes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContractQuotes));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.dtpOnDate = new System.Windows.Forms.DateTimePicker();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcQuotes = new System.Windows.Forms.BindingSource(this.components);
            this.dtgQuotes = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgQuotes)).BeginInit();
            this.tStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripLabel("На дату"),
            new System.Windows.Forms.ToolStripControlHost(this.dtpOnDate),
            this.tsBtnRefresh});
            this.tStrip.Name = "tStrip";
            this.tStrip.TabIndex = 0;
            this.dtpOnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOnDate.Name = "dtpOnDate";
            this.dtpOnDate.Width = 100;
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
            this.bindSrcQuotes.DataMember = "fnGetLastContractsQuotesForAlbeZo";
            this.bindSrcQuotes.DataSource = this.dsIFuture;
            // 
            // dtgQuotes
            // 
            this.dtgQuotes.AllowUserToAddRows = false;
            this.dtgQuotes.AllowUserToDeleteRows = false;
            this.dtgQuotes.DataSource = this.bindSrcQuotes;
            this.dtgQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgQuotes.Name = "dtgQuotes";
            this.dtgQuotes.ReadOnly = true;
            // 
            // FrmContractQuotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 450);
            this.Controls.Add(this.dtgQuotes);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmContractQuotes";
            this.Text = "Котирування";
            this.Load += new System.EventHandler(this.FrmContractQuotes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgQuotes)).EndInit();
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.DateTimePicker dtpOnDate;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcQuotes;
        private System.Windows.Forms.DataGridView dtgQuotes;
    }
}
