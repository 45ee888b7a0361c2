/*
 * Shows the margin requirement rows for additional assets in a grid and prints the selected row
 * through an XSLT stylesheet. Form load and the Refresh button both call LoadData, which replaces
 * the rows of the form's dataset table with a table fetched from the data controller. Printing
 * takes the binding source's current row, finds its index in that same table, copies it into a
 * fresh dataset and renders it as XML. The XML is passed through the stylesheet and the result is
 * shown in a print dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalmeVan;
using GalmeVan.IFutureData;
using System.Xml.Xsl;
using System.Xml;
using GalmeVan.Support;

namespace GalmeVan.FutureMoney {
    public partial class FrmMarginReqForAddAssets : Form {
        public FrmMarginReqForAddAssets( ) {
            InitializeComponent( );
        }

        private void FrmMarginReqForAddAssets_Load( object sender, EventArgs e ) {
            LoadData( );
        }

        private void LoadData( ) {
            try {
                // Clearing before Merge drops rows that are no longer returned. If the controller
                // returns null, the rows already shown stay as they are. Merge copies rows into
                // dsIFuture, so the fetched table can be disposed here.
                using ( IFutureDataSet.tblMarginRequirementDataTable dtMarginreq = DataController.CDataController.Instance.GetMarginRequirementAdditionalAssets( ) ) {
                    if ( dtMarginreq != null ) {
                        dsIFuture.tblMarginRequirement.Clear( );
                        dsIFuture.tblMarginRequirement.Merge( dtMarginreq );
                    }
                }
            }
            catch ( Exception ex ) {
                MessageBox.Show( this, ex.Message );
            }
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e) {
            LoadData( );
        }

        private void PrintOne(string strTable, string strReportXsl, int RowIndex) {
            string strAppData = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
            string strStyleSheet = Application.StartupPath + "\\Print\\XSLT\\";
            strStyleSheet += strReportXsl;

            var dsNew = new IFutureData.IFutureDataSet( );
            // A new instance of the typed dataset has the same schema, so the values from
            // ItemArray fit the table of the same name.
            dsNew.Tables[strTable].Rows.Add( dsIFuture.Tables[strTable].Rows[RowIndex].ItemArray );
            // An empty namespace keeps the written XML elements unqualified.
            dsNew.Namespace = "";
            try {
                //  Run the transformation.
                XsltArgumentList args = new XsltArgumentList( );
                XslCompiledTransform myXslTransform = new XslCompiledTransform( );
                myXslTransform.Load( strStyleSheet, null, null );

                using ( System.IO.MemoryStream ms = new System.IO.MemoryStream( ) ) {
                    using ( System.IO.StreamWriter msWriter = new System.IO.StreamWriter( ms ) ) {
                        dsNew.Tables[strTable].WriteXml( msWriter, XmlWriteMode.IgnoreSchema );
                        // Rewind so the reader starts at the start of the written XML.
                        ms.Seek( 0, System.IO.SeekOrigin.Begin );
                        using ( System.IO.MemoryStream msOu = new System.IO.MemoryStream( ) ) {
                            myXslTransform.Transform( XmlReader.Create( ms ), args, XmlWriter.Create( msOu ) );
                            // Rewind the output so FrmPrint reads the transformed document from
                            // its start.
                            msOu.Seek( 0, System.IO.SeekOrigin.Begin );
                            ms.Close( );
                            msWriter.Close( );
                            using ( FrmPrint f = new FrmPrint( msOu ) { Text = "Друкована форма документу" } )
                                f.ShowDialog( this );
                            msOu.Close( );
                        }
                    }
                }
            }
            catch ( Exception ex ) {
                System.Windows.Forms.MessageBox.Show( ex.Message );
            }
        }

        private void tsBtnPrint_Click( object sender, EventArgs e ) {
            try {
                DataRowView drv = bindSrcMarginRequirement.Current as DataRowView;
                if ( drv == null ) 
                    return;
                // The index comes from Rows.IndexOf on the table rather than from the binding
                // position, which can differ once the grid is sorted.
                PrintOne( dsIFuture.tblMarginRequirement.TableName, "MarginRequirement.xslt", dsIFuture.tblMarginRequirement.Rows.IndexOf( drv.Row ) );
            }
            catch ( Exception ex ) {
                MessageBox.Show( this, ex.Message );
            }
        }
       
    }
}
