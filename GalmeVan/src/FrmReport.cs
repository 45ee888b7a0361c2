/*
 * Hosts a report viewer that loads its local report from an embedded resource, showing a message
 * box after initialization, after setting the resource, and on load.
 */
using System;
using System.Windows.Forms;

using UIConfig;
using GalmeVan.DataController;
using GalmeVan.Support;

namespace GalmeVan
{
  public partial class FrmReport : Form
  {
    public FrmReport()
    {
      InitializeComponent();
MessageBox.Show("FrmReport() InitializeComponent()");
      this.rptViewer.LocalReport.ReportEmbeddedResource = "GalmeVan.Report.rdlc";
MessageBox.Show("ReportEmbeddedResource");
    }

    private void FrmReport_Load(object sender, EventArgs e)
    {
MessageBox.Show("FrmReport_Load !!!");
    }
  }
}
