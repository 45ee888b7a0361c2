/*
 * Shows an RDLC report, embedded under FutureReports.RDLC, in a ReportViewer whose data comes from
 * the designer-built ReportDataSet dsReport, bound table by table under names of the form
 * ReportDataSet_ plus the table name. Three constructors wire data sources and parameters at once
 * and clear bIsProsess so that Load skips that work. The two that take a ReportDataSet only store
 * it with the parameters and report name, leaving the merge and binding to the Load handler. Load
 * then ends in every case by applying the ReportMessages captions, print layout and a refresh. The
 * toolbar, hidden unless the last constructor gets false, repeats each Load step as its own
 * button.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using UIConfig;
using UIConfig.Forms;
using static UIConfig.UserConfiguration;

using FutureReports.ReportData;

namespace FutureReports
{
    public partial class FormPrintPreview : UIForm
    {
        #region private
        /// <summary>
        /// True makes FormPrintPreview_Load merge dsRptData, bind the tables, name the report and
        /// set parameters; false leaves that to a constructor or to the toolbar buttons.
        /// </summary>
        private bool bIsProsess = true;
        /// <summary>
        /// These three are filled only by the two ReportDataSet constructors and read by Load and
        /// the toolbar handlers; dsRptData is never bound itself, its rows are merged into
        /// dsReport.
        /// </summary>
        private string strRptName = String.Empty;
        private ReportParameter[] rptParams = null;
        private ReportDataSet dsRptData = null;
        #endregion

        #region public
        /// <summary>
        /// get ReportDataSet
        /// </summary>
        public ReportDataSet RptDataSet
        {
            // Returns dsReport, the same instance the viewer's BindingSources point at, so rows a
            // caller adds here before the report renders are the rows it prints.
            get
            {
                return dsReport;
            }
        }

        /// <summary>
        /// Sets up only the window; no report name, data source or parameter is given here.
        /// </summary>
        public FormPrintPreview()
        {
            InitializeComponent();
            tStrip.Visible = false;
            FormStartPosition fm = StartPosition;
            // Manual makes the form open at whatever Location it holds instead of placing itself;
            // if GetFrmConfiguration returns false the designer's StartPosition is put back.
            StartPosition = FormStartPosition.Manual;
            if ( !Configuration.GetFrmConfiguration( this ) )
            {
                StartPosition = fm;
            }
        }

        public FormPrintPreview( ReportParameter[] parms, string strRptName )
        {
            try
            {
                bIsProsess = false;
                InitializeComponent();
                tStrip.Visible = false;
                FormStartPosition fm = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if ( !Configuration.GetFrmConfiguration( this ) )
                {
                    StartPosition = fm;
                }
                // Starts from an empty source list so only the names added below exist.
                rptViewer.LocalReport.DataSources.Clear();
                rptViewer.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
                // Binds every table of dsReport as it stands; each BindingSource reads its table
                // when the report is processed, so rows added later through RptDataSet still show.
                foreach ( DataTable tbl in dsReport.Tables )
                {
                    BindingSource bs = new BindingSource( dsReport, tbl.TableName );
                    // The name must equal a data set name declared in the RDLC for the report to
                    // find its data, e.g. a table Orders becomes ReportDataSet_Orders.
                    ReportDataSource rptDs = new ReportDataSource( "ReportDataSet_" + tbl.TableName, bs );
                    // The indexer returns null for a name not yet in the list, so no name is added
                    // twice.
                    if ( rptViewer.LocalReport.DataSources[rptDs.Name] == null )
                    {
                        rptViewer.LocalReport.DataSources.Add( rptDs );
                    }
                }
                // SetParameters comes after ReportEmbeddedResource because parameters are checked
                // against that report's definition; a null or empty array skips the call.
                if ( parms != null && parms.Length != 0 )
                {
                    rptViewer.LocalReport.SetParameters( parms );
                }
            }
            catch ( Exception ex )
            {
                // A failure is only shown to the user; the form is still created and Load's
                // finally block still runs.
                MessageBox.Show( ex.Message );
            }

        }

        public FormPrintPreview( ReportParameter[] parms, string[] strRptDsCollect, string strRptName )
        {
            try
            {
                bIsProsess = false;
                InitializeComponent();
                tStrip.Visible = false;
                FormStartPosition fm = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if ( !Configuration.GetFrmConfiguration( this ) )
                {
                    StartPosition = fm;
                }

                rptViewer.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
                // Binds only the listed names that dsReport has, skipping unknown ones; a null or
                // empty list leaves the source list uncleared and adds nothing.
                if ( strRptDsCollect != null && strRptDsCollect.Length != 0 )
                {
                    rptViewer.LocalReport.DataSources.Clear();
                    foreach ( string s in strRptDsCollect )
                    {
                        if ( dsReport.Tables.Contains( s ) )
                        {
                            BindingSource bs = new BindingSource( dsReport, s );
                            ReportDataSource rptDs = new ReportDataSource( "ReportDataSet_" + s, bs );
                            if ( rptViewer.LocalReport.DataSources[rptDs.Name] == null )
                            {
                                rptViewer.LocalReport.DataSources.Add( rptDs );
                            }

                        }
                    }
                }
                if ( parms != null && parms.Length != 0 )
                {
                    rptViewer.LocalReport.SetParameters( parms );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        public FormPrintPreview( DataTable tbl, ReportParameter[] parms, string strRptName )
        {
            try
            {
                bIsProsess = false;
                InitializeComponent();
                tStrip.Visible = false;
                FormStartPosition fm = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if ( !Configuration.GetFrmConfiguration( this ) )
                {
                    StartPosition = fm;
                }
                rptViewer.LocalReport.DataSources.Clear();
                rptViewer.RefreshReport();
                // A table of the same name in dsReport receives the rows; a name the typed data
                // set lacks is added as a new table.
                dsReport.Merge( tbl );

                // DataSource is set before DataMember so the table name is resolved against
                // dsReport.
                bindSrc.DataSource = this.dsReport;
                bindSrc.DataMember = tbl.TableName;
                ReportDataSource rptDs = new ReportDataSource( "ReportDataSet_" + tbl.TableName, bindSrc );
                if ( rptViewer.LocalReport.DataSources[rptDs.Name] == null )
                {
                    rptViewer.LocalReport.DataSources.Add( rptDs );
                }
                // Here the report is named after its source is added; parameters still follow it.
                rptViewer.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
                if ( parms != null && parms.Length != 0 )
                {
                    rptViewer.LocalReport.SetParameters( parms );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        public FormPrintPreview( ReportDataSet ds, ReportParameter[] parms, string strRptName)
        {
            try
            {
                bIsProsess = true;
                // Only stores the inputs; the binding happens in FormPrintPreview_Load.
                rptParams = parms;
                dsRptData = ds;
                this.strRptName = strRptName;
                InitializeComponent();
                tStrip.Visible = false;
                FormStartPosition fm = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if ( !Configuration.GetFrmConfiguration( this ) )
                {
                    StartPosition = fm;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public FormPrintPreview( ReportDataSet ds, ReportParameter[] parms, string strRptName, bool bIsProsess )
        {
            try
            {
                rptParams = parms;
                dsRptData = ds;
                this.strRptName = strRptName;
                this.bIsProsess = bIsProsess;
                InitializeComponent();
                // With bIsProsess false Load skips the wiring and the toolbar appears, so the
                // steps can be run one at a time from its buttons.
                tStrip.Visible = !bIsProsess;
                FormStartPosition fm = StartPosition;
                StartPosition = FormStartPosition.Manual;
                if ( !Configuration.GetFrmConfiguration( this ) )
                {
                    StartPosition = fm;
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        #endregion

        #region private
        private void FormPrintPreview_Load(object sender, EventArgs e)
        {
            try
            {
                if ( bIsProsess )
                {

                    rptViewer.LocalReport.DataSources.Clear();
                    // The inner try keeps a failed first refresh from stopping the binding below.
                    try
                    {
                        rptViewer.RefreshReport();
                    }
                    catch ( Exception ex )
                    {
                        MessageBox.Show( ex.Message );
                    }

                    foreach ( DataTable dt in dsReport.Tables )
                    {
                        // Every table present in the supplied data set is merged and bound, empty
                        // ones too, so a report that also declares an empty table still prints.
                        if ( dsRptData.Tables.Contains( dt.TableName ) )
                        {
                            // Merge matches rows by primary key when the table has one and
                            // otherwise adds them as new rows.
                            dsReport.Merge( dsRptData.Tables[dt.TableName] );
                            BindingSource bs = new BindingSource( dsReport, dt.TableName );
                            ReportDataSource rptDs = new ReportDataSource( "ReportDataSet_" + dt.TableName, bs );
                            if ( rptViewer.LocalReport.DataSources[rptDs.Name] == null )
                            {
                                rptViewer.LocalReport.DataSources.Add( rptDs );
                            }
                        }
                    }
                    // Named once the sources are in place; parameters come last because they need
                    // the report definition.
                    rptViewer.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
                    if ( rptParams != null && rptParams.Length != 0 )
                    {
                        rptViewer.LocalReport.SetParameters( rptParams );
                    }
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
            finally
            {
                // Runs after the try in every mode, even after an exception, so captions, print
                // layout and a final render apply whether the wiring happened here, in a
                // constructor or not at all.
                rptViewer.Messages = new ReportMessages();
                rptViewer.SetDisplayMode( DisplayMode.PrintLayout );
                
                rptViewer.RefreshReport();

            }
        }

        private void FormPrintPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void tsBtnReportDataSource_Click(object sender, EventArgs e)
        {
            // Shows dsReport, the merged data the viewer is bound to; using disposes the dialog
            // once it closes.
            using ( FrmShowDataSet fm = new FrmShowDataSet( dsReport ) )
            {
                fm.ShowDialog( this );
            }
            
        }

        private void tsBtnInitReportDataSrc_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeats Load's merge-and-bind loop and report naming without clearing sources or
                // setting parameters; it reads dsRptData, which only the ReportDataSet
                // constructors set.
                foreach ( DataTable dt in dsReport.Tables )
                {
                    if ( dsRptData.Tables.Contains( dt.TableName ) )
                    {
                        dsReport.Merge( dsRptData.Tables[dt.TableName] );
                        BindingSource bs = new BindingSource( dsReport, dt.TableName );
                        ReportDataSource rptDs = new ReportDataSource( "ReportDataSet_" + dt.TableName, bs );
                        if ( rptViewer.LocalReport.DataSources[rptDs.Name] == null )
                        {
                            rptViewer.LocalReport.DataSources.Add( rptDs );
                        }
                    }
                }
                rptViewer.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        private void tsBtnSetParams_Click( object sender, EventArgs e )
        {
            try
            {
                // Reuses the stored rptParams; run it after InitReportDataSrc so a report is named
                // for them to be checked against.
                if ( rptParams != null && rptParams.Length != 0 )
                {
                    rptViewer.LocalReport.SetParameters( rptParams );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        private void tsBtnSetReportMessages_Click( object sender, EventArgs e )
        {
            try
            {
                // This button and the two after it each perform one step of Load's finally block,
                // in the same order.
                rptViewer.Messages = new ReportMessages();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsBtnSetDisplayMode_Click(object sender, EventArgs e)
        {
            try
            {
                rptViewer.SetDisplayMode(DisplayMode.PrintLayout);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsBtnRefreshReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Renders with the current sources, parameters and captions; what the other
                // buttons change appears only after this.
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
