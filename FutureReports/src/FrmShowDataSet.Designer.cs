namespace FutureReports
{
    partial class FrmShowDataSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowDataSet));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnShowNextTable = new System.Windows.Forms.ToolStripButton();
            this.panel = new System.Windows.Forms.Panel();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.txtTableRowsCount = new System.Windows.Forms.TextBox();
            this.bindSrc = new System.Windows.Forms.BindingSource(this.components);
            this.dtgView = new System.Windows.Forms.DataGridView();
            this.txtTablesCount = new System.Windows.Forms.TextBox();
            this.toolStrip.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnShowNextTable});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(735, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsBtnShowNextTable
            // 
            this.tsBtnShowNextTable.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnShowNextTable.Image")));
            this.tsBtnShowNextTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnShowNextTable.Name = "tsBtnShowNextTable";
            this.tsBtnShowNextTable.Size = new System.Drawing.Size(51, 22);
            this.tsBtnShowNextTable.Text = "Next";
            this.tsBtnShowNextTable.Click += new System.EventHandler(this.tsBtnShowNextTable_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.txtTablesCount);
            this.panel.Controls.Add(this.txtTableRowsCount);
            this.panel.Controls.Add(this.txtTableName);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 25);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(735, 30);
            this.panel.TabIndex = 1;
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(3, 3);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.ReadOnly = true;
            this.txtTableName.Size = new System.Drawing.Size(228, 20);
            this.txtTableName.TabIndex = 0;
            // 
            // txtTableRowsCount
            // 
            this.txtTableRowsCount.Location = new System.Drawing.Point(246, 3);
            this.txtTableRowsCount.Name = "txtTableRowsCount";
            this.txtTableRowsCount.ReadOnly = true;
            this.txtTableRowsCount.Size = new System.Drawing.Size(111, 20);
            this.txtTableRowsCount.TabIndex = 1;
            // 
            // dtgView
            // 
            this.dtgView.AllowUserToAddRows = false;
            this.dtgView.AllowUserToDeleteRows = false;
            this.dtgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgView.Location = new System.Drawing.Point(0, 55);
            this.dtgView.Name = "dtgView";
            this.dtgView.ReadOnly = true;
            this.dtgView.Size = new System.Drawing.Size(735, 391);
            this.dtgView.TabIndex = 2;
            // 
            // txtTablesCount
            // 
            this.txtTablesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTablesCount.Location = new System.Drawing.Point(621, 3);
            this.txtTablesCount.Name = "txtTablesCount";
            this.txtTablesCount.ReadOnly = true;
            this.txtTablesCount.Size = new System.Drawing.Size(111, 20);
            this.txtTablesCount.TabIndex = 2;
            // 
            // FrmShowDataSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 446);
            this.Controls.Add(this.dtgView);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowDataSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Show DataSet Tables";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnShowNextTable;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TextBox txtTableRowsCount;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.BindingSource bindSrc;
        private System.Windows.Forms.DataGridView dtgView;
        private System.Windows.Forms.TextBox txtTablesCount;
    }
}
