using System;

namespace FutureReports
{
    partial class FormPrintPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintPreview));
            this.dsReport = new FutureReports.ReportData.ReportDataSet();
            this.bindSrc = new System.Windows.Forms.BindingSource( this.components );
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnInitReportDataSrc = new System.Windows.Forms.ToolStripButton();
            this.tsBtnReportDataSource = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetParams = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetReportMessages = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetDisplayMode = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRefreshReport = new System.Windows.Forms.ToolStripButton();
            this.rptViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.dsReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc)).BeginInit();
            this.tStrip.SuspendLayout();
            this.SuspendLayout();

            // 
            // dsReport
            // 
            this.dsReport.DataSetName = "ReportDataSet";
            this.dsReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindSrc
            // 
            this.bindSrc.DataSource = this.dsReport;
            this.bindSrc.Position = 0;

            // 
            // tStrip
            // 
            this.tStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnInitReportDataSrc,
            this.tsBtnReportDataSource,
            this.tsBtnSetParams,
            this.tsBtnSetReportMessages,
            this.tsBtnSetDisplayMode,
            this.tsBtnRefreshReport});
            this.tStrip.Location = new System.Drawing.Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new System.Drawing.Size(794, 25);
            this.tStrip.TabIndex = 1;
            this.tStrip.Text = "toolStrip1";
            this.tStrip.Visible = false;
            // 
            // tsBtnInitReportDataSrc
            // 
            this.tsBtnInitReportDataSrc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnInitReportDataSrc.Image")));
            this.tsBtnInitReportDataSrc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnInitReportDataSrc.Name = "tsBtnInitReportDataSrc";
            this.tsBtnInitReportDataSrc.Size = new System.Drawing.Size(119, 22);
            this.tsBtnInitReportDataSrc.Text = "InitReportDataSrc";
            this.tsBtnInitReportDataSrc.Click += new System.EventHandler(this.tsBtnInitReportDataSrc_Click);
            // 
            // tsBtnReportDataSource
            // 
            this.tsBtnReportDataSource.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReportDataSource.Image")));
            this.tsBtnReportDataSource.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReportDataSource.Name = "tsBtnReportDataSource";
            this.tsBtnReportDataSource.Size = new System.Drawing.Size(151, 22);
            this.tsBtnReportDataSource.Text = "ShowReportDataSource";
            this.tsBtnReportDataSource.Click += new System.EventHandler(this.tsBtnReportDataSource_Click);
            // 
            // tsBtnSetParams
            // 
            this.tsBtnSetParams.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSetParams.Image")));
            this.tsBtnSetParams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetParams.Name = "tsBtnSetParams";
            this.tsBtnSetParams.Size = new System.Drawing.Size(82, 22);
            this.tsBtnSetParams.Text = "SetParams";
            this.tsBtnSetParams.Click += new System.EventHandler(this.tsBtnSetParams_Click);
            // 
            // tsBtnSetReportMessages
            // 
            this.tsBtnSetReportMessages.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSetReportMessages.Image")));
            this.tsBtnSetReportMessages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetReportMessages.Name = "tsBtnSetReportMessages";
            this.tsBtnSetReportMessages.Size = new System.Drawing.Size(129, 22);
            this.tsBtnSetReportMessages.Text = "SetReportMessages";
            this.tsBtnSetReportMessages.Click += new System.EventHandler(this.tsBtnSetReportMessages_Click);
            // 
            // tsBtnSetDisplayMode
            // 
            this.tsBtnSetDisplayMode.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSetDisplayMode.Image")));
            this.tsBtnSetDisplayMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetDisplayMode.Name = "tsBtnSetDisplayMode";
            this.tsBtnSetDisplayMode.Size = new System.Drawing.Size(112, 22);
            this.tsBtnSetDisplayMode.Text = "SetDisplayMode";
            this.tsBtnSetDisplayMode.Click += new System.EventHandler(this.tsBtnSetDisplayMode_Click);
            // 
            // tsBtnRefreshReport
            // 
            this.tsBtnRefreshReport.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRefreshReport.Image")));
            this.tsBtnRefreshReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefreshReport.Name = "tsBtnRefreshReport";
            this.tsBtnRefreshReport.Size = new System.Drawing.Size(101, 22);
            this.tsBtnRefreshReport.Text = "RefreshReport";
            this.tsBtnRefreshReport.Click += new System.EventHandler(this.tsBtnRefreshReport_Click);
            // 
            // rptViewer
            // 
            this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptViewer.Location = new System.Drawing.Point(0, 0);
            this.rptViewer.Name = "rptViewer";
            this.rptViewer.Size = new System.Drawing.Size(794, 479);
            this.rptViewer.TabIndex = 2;

            // 
            // FormPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 479);
            this.Controls.Add(this.rptViewer);
            this.Controls.Add( this.tStrip );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "FormPrintPreview";
            this.ShowInTaskbar = false;
            this.Text = "ПОПЕРЕДНІЙ ПЕРЕГЛЯД";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPrintPreview_FormClosing);
            this.Load += new System.EventHandler(this.FormPrintPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc)).EndInit();
            this.tStrip.ResumeLayout( false );
            this.tStrip.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private FutureReports.ReportData.ReportDataSet dsReport;
        private System.Windows.Forms.BindingSource bindSrc;
        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.ToolStripButton tsBtnRefreshReport;
        private System.Windows.Forms.ToolStripButton tsBtnReportDataSource;
        private System.Windows.Forms.ToolStripButton tsBtnSetParams;
        private System.Windows.Forms.ToolStripButton tsBtnInitReportDataSrc;
        private System.Windows.Forms.ToolStripButton tsBtnSetReportMessages;
        private System.Windows.Forms.ToolStripButton tsBtnSetDisplayMode;
        private Microsoft.Reporting.WinForms.ReportViewer rptViewer;
    }
}
