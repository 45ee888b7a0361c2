namespace GalmeVan
{
    partial class FrmMarginReq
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMarginReq));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.dtpOnDate = new System.Windows.Forms.DateTimePicker();
            this.chkOnDate = new System.Windows.Forms.CheckBox();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcMarginRequirements = new System.Windows.Forms.BindingSource(this.components);
            this.dtgMarg = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarginRequirements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMarg)).BeginInit();
            this.tStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripControlHost(this.chkOnDate),
            new System.Windows.Forms.ToolStripLabel(""),
            new System.Windows.Forms.ToolStripControlHost(this.dtpOnDate),
            this.tsBtnRefresh});
            this.tStrip.Name = "tStrip";
            this.tStrip.TabIndex = 0;
            this.dtpOnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOnDate.Name = "dtpOnDate";
            this.dtpOnDate.Width = 100;
            this.chkOnDate.BackColor = System.Drawing.Color.Transparent;
            this.chkOnDate.Name = "chkOnDate";
            this.chkOnDate.Text = "На дату";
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
            this.bindSrcMarginRequirements.DataMember = "MarginRequirementsExt";
            this.bindSrcMarginRequirements.DataSource = this.dsIFuture;
            // 
            // dtgMarg
            // 
            this.dtgMarg.AllowUserToAddRows = false;
            this.dtgMarg.AllowUserToDeleteRows = false;
            this.dtgMarg.DataSource = this.bindSrcMarginRequirements;
            this.dtgMarg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMarg.Name = "dtgMarg";
            this.dtgMarg.ReadOnly = true;
            // 
            // FrmMarginReq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 450);
            this.Controls.Add(this.dtgMarg);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMarginReq";
            this.Text = "Маржінальна вимога";
            this.Load += new System.EventHandler(this.FrmMarginReq_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMarginRequirements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMarg)).EndInit();
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.DateTimePicker dtpOnDate;
        private System.Windows.Forms.CheckBox chkOnDate;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcMarginRequirements;
        private System.Windows.Forms.DataGridView dtgMarg;
    }
}
