namespace GalmeVan
{
    partial class FrmOsvByPeriod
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOsvByPeriod));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsLblStart = new System.Windows.Forms.ToolStripLabel();
            this.tsLblEnd = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnExcel = new System.Windows.Forms.ToolStripButton();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcOsv = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrcMove = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dtgOsv = new System.Windows.Forms.DataGridView();
            this.dtgMove = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOsv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOsv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMove)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblStart,
            new System.Windows.Forms.ToolStripControlHost(this.dtpStart),
            this.tsLblEnd,
            new System.Windows.Forms.ToolStripControlHost(this.dtpEnd),
            this.tsBtnRefresh,
            this.tsBtnExcel});
            this.tStrip.Name = "tStrip";
            this.tStrip.TabIndex = 0;
            this.tsLblStart.Text = "з";
            this.tsLblEnd.Text = "по";
            // 
            // dtpStart, dtpEnd
            // 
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
            // tsBtnExcel
            // 
            this.tsBtnExcel.Name = "tsBtnExcel";
            this.tsBtnExcel.Text = "Вивантажити в Excel";
            this.tsBtnExcel.Click += new System.EventHandler(this.tsBtnExcel_Click);
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.bindSrcOsv.DataMember = "BrokerOsv";
            this.bindSrcOsv.DataSource = this.dsIFuture;
            this.bindSrcMove.DataMember = "DepoMoveByBrokerID";
            this.bindSrcMove.DataSource = this.dsIFuture;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.dtgOsv);
            this.splitContainer.Panel2.Controls.Add(this.dtgMove);
            this.splitContainer.SplitterDistance = 150;
            // 
            // dtgOsv, dtgMove
            // 
            this.dtgOsv.AllowUserToAddRows = false;
            this.dtgOsv.AllowUserToDeleteRows = false;
            this.dtgOsv.DataSource = this.bindSrcOsv;
            this.dtgOsv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgOsv.Name = "dtgOsv";
            this.dtgOsv.ReadOnly = true;
            this.dtgMove.AllowUserToAddRows = false;
            this.dtgMove.AllowUserToDeleteRows = false;
            this.dtgMove.DataSource = this.bindSrcMove;
            this.dtgMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMove.Name = "dtgMove";
            this.dtgMove.ReadOnly = true;
            // 
            // FrmOsvByPeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOsvByPeriod";
            this.Text = "Реєстр обліку зобов\'язань щодо переказу ГК (за період)";
            this.Load += new System.EventHandler(this.FrmOsvByPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOsv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOsv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMove)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tStrip.ResumeLayout(false);
            this.tStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripLabel tsLblStart;
        private System.Windows.Forms.ToolStripLabel tsLblEnd;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripButton tsBtnExcel;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcOsv;
        private System.Windows.Forms.BindingSource bindSrcMove;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView dtgOsv;
        private System.Windows.Forms.DataGridView dtgMove;
    }
}
