namespace GalmeVan.Charts
{
    partial class FrmCandlesTickChart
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblContract = new System.Windows.Forms.Label();
            this.cmbContract = new System.Windows.Forms.ComboBox();
            this.lblCandle = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.cmbIntervalType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.zgcChart = new ZedGraph.ZedGraphControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblPeriod);
            this.pnlTop.Controls.Add(this.dtpStart);
            this.pnlTop.Controls.Add(this.lblTo);
            this.pnlTop.Controls.Add(this.dtpEnd);
            this.pnlTop.Controls.Add(this.lblContract);
            this.pnlTop.Controls.Add(this.cmbContract);
            this.pnlTop.Controls.Add(this.lblCandle);
            this.pnlTop.Controls.Add(this.nudInterval);
            this.pnlTop.Controls.Add(this.cmbIntervalType);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 34);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(8, 10);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Період з";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(62, 6);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(130, 20);
            this.dtpStart.TabIndex = 1;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpPeriod_ValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(198, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "по";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(222, 6);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(130, 20);
            this.dtpEnd.TabIndex = 2;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpPeriod_ValueChanged);
            // 
            // lblContract
            // 
            this.lblContract.AutoSize = true;
            this.lblContract.Location = new System.Drawing.Point(366, 10);
            this.lblContract.Name = "lblContract";
            this.lblContract.Text = "Контракт";
            // 
            // cmbContract
            // 
            this.cmbContract.DisplayMember = "ContractCode";
            this.cmbContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContract.Location = new System.Drawing.Point(428, 6);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.Size = new System.Drawing.Size(150, 21);
            this.cmbContract.TabIndex = 3;
            this.cmbContract.ValueMember = "ContractID";
            this.cmbContract.SelectionChangeCommitted += new System.EventHandler(this.cmbContract_SelectionChangeCommitted);
            // 
            // lblCandle
            // 
            this.lblCandle.AutoSize = true;
            this.lblCandle.Location = new System.Drawing.Point(590, 10);
            this.lblCandle.Name = "lblCandle";
            this.lblCandle.Text = "Свічка";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(636, 6);
            this.nudInterval.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(50, 20);
            this.nudInterval.TabIndex = 4;
            this.nudInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.nudInterval.ValueChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // cmbIntervalType
            // 
            this.cmbIntervalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalType.Items.AddRange(new object[] { "хв", "год", "днів" });
            this.cmbIntervalType.Location = new System.Drawing.Point(692, 6);
            this.cmbIntervalType.Name = "cmbIntervalType";
            this.cmbIntervalType.Size = new System.Drawing.Size(70, 21);
            this.cmbIntervalType.TabIndex = 5;
            this.cmbIntervalType.SelectionChangeCommitted += new System.EventHandler(this.Interval_Changed);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(772, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Оновити";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 10000;
            this.tmrRefresh.Tick += new System.EventHandler(this.btnRefresh_Click);
            // 
            // zgcChart
            // 
            this.zgcChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgcChart.Name = "zgcChart";
            this.zgcChart.TabIndex = 7;
            // 
            // FrmCandlesTickChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.zgcChart);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmCandlesTickChart";
            this.Text = "Тіковий графік";
            this.Load += new System.EventHandler(this.FrmCandlesTickChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblContract;
        private System.Windows.Forms.ComboBox cmbContract;
        private System.Windows.Forms.Label lblCandle;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.ComboBox cmbIntervalType;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Timer tmrRefresh;
        private ZedGraph.ZedGraphControl zgcChart;
    }
}
