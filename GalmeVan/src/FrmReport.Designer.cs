namespace GalmeVan
{
  partial class FrmReport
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
      this.rptViewer = new Microsoft.Reporting.WinForms.ReportViewer();
      this.SuspendLayout();
      // 
      // rptViewer
      // 
      this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rptViewer.LocalReport.ReportPath = "";
      this.rptViewer.Location = new System.Drawing.Point(0, 0);
      this.rptViewer.Name = "rptViewer";
      this.rptViewer.Size = new System.Drawing.Size(576, 327);
      this.rptViewer.TabIndex = 0;
      this.rptViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
      // 
      // FrmReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(576, 327);
      this.Controls.Add(this.rptViewer);
      this.Name = "FrmReport";
      this.Text = "FrmReport";
      this.Load += new System.EventHandler(this.FrmReport_Load);
      this.ResumeLayout(false);
    }

    private Microsoft.Reporting.WinForms.ReportViewer rptViewer;
  }
}
