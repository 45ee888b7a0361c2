/*
 * Shows a client's futures agreements in two tabs: the current list and a list for a chosen date
 * period. Loading the form builds the client picker, with a synthetic "all clients" row whose
 * ClientID is -1, and then fetches current agreements for all clients. Refresh clears the selected
 * tab's tables and calls CDataController on the UI thread, merging the returned detail and total
 * tables into dsIFuture or dsIFutureArc, which the grids show through their binding sources. The
 * async variants start the same calls on pool threads and marshal UpdateDataGrid back with Invoke.
 * Print copies the active tab's tables into a ReportDataSet and chooses a report template from the
 * broker ID and the selected client.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.Dict;
using GalmeVan.IFutureData;
using GalmeVan.Properties;
using FutureReports;
using FutureReports.ReportData;
using Microsoft.Reporting.WinForms;

namespace GalmeVan.FutureAgreements {
    public partial class FrmAgreements : Form {
        /// <summary>
        /// Static, so every instance of the form shares it; it holds the handle from the most
        /// recent BeginInvoke of either async path.
        /// </summary>
        static IAsyncResult iaResult;

        /// <summary>
        /// Created lazily on the first async request and bound to
        /// CDataController.Instance.GetBrokerAgreements. Being static, one delegate serves all
        /// forms, and GetBrokerAgreementsComplete calls EndInvoke on this same field.
        /// </summary>
        static AsyncGetAgreeDelegate dltAsyncGetAgree = null;
        /// <summary>
        /// Matches the signature of GetBrokerAgreements(int), so the delegate's BeginInvoke and
        /// EndInvoke can wrap that method.
        /// </summary>
        delegate BrokerAgreementsReport AsyncGetAgreeDelegate(int nClientID);

        /// <summary>
        /// Archive counterpart of dltAsyncGetAgree, also created on first use and shared by all
        /// instances.
        /// </summary>
        static AsyncGetAgreeArcDelegate dltAsyncGetAgreeArc = null;
        /// <summary>
        /// The date range, the client ID (-1 for all clients) and the archive flag are passed
        /// straight through to GetBrokerAgreementsArc.
        /// </summary>
        delegate BrokerAgreementsReport AsyncGetAgreeArcDelegate(
            DateTime dtStart, DateTime dtEnd, int nClientID, bool bIsFromArc);

        /// <summary>
        /// Backs the client combo box. It stays null until FillClients succeeds, and
        /// GetCurrentClientID and GetCurrentClient treat null as "no selection".
        /// </summary>
        private IFutureDataSet.ClientsOfTradersDataTable tblClients = null;
        /// <summary>
        /// Bold font for the summary rows of both totals grids, applied in the CellFormatting
        /// handlers.
        /// </summary>
        private Font fntBold;

        public FrmAgreements() {
            this.InitializeComponent();
            // This must follow InitializeComponent, because dtgViewTotal and its Font only exist
            // once the designer code has run.
            this.fntBold = new Font(this.dtgViewTotal.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Builds the client picker. It checks the global broker data, prepends a synthetic "Всі"
        /// row with ClientID -1, merges the global client list, and binds the combo box and the
        /// code text box to bindSrcClients. Choosing a client therefore moves
        /// bindSrcClients.Position, which GetCurrentClientID and GetCurrentClient read.
        /// </summary>
        void FillClients() {
            try {
                BrokerData brData = CGlobals.MyBrokerData;
                // On this early return nothing is bound and tblClients stays null, so every later
                // request runs with client ID -1.
                if (brData == null || !brData.bSuccess) {
                    MessageBox.Show((brData == null) ? "Помилка отримання власних даних." : brData.strMessage);
                    return;
                }
                if (this.tblClients == null) this.tblClients = new IFutureDataSet.ClientsOfTradersDataTable();
                IFutureDataSet.ClientsOfTradersRow row = this.tblClients.NewClientsOfTradersRow();
                // ClientID -1 is the "all clients" value. It is passed on to the data controller,
                // and PrintBrokerReestr's "<= 0" test turns it into the broker-wide report.
                row.TraderClientsID = -1;
                row.ClientID = -1;
                row.TraderID = brData.strBrokerID;
                row.NameShort = "Всі";
                row.EDRPOU_INN = "00000000";
                this.tblClients.AddClientsOfTradersRow(row);
                // The synthetic row is added before the merged rows, so it comes first in the
                // unsorted view and is the initial selection.
                this.tblClients.Merge(CGlobals.ClientsOfTraders);
                this.bindSrcClients.DataSource = this.tblClients;

                this.cmbClient.DataSource = this.bindSrcClients;
                this.cmbClient.DisplayMember = "NameShort";
                this.cmbClient.ValueMember = "ClientID";
                // DataSourceUpdateMode.Never keeps the read-only box from writing back. Its text
                // just follows the EDRPOU_INN of the current client row.
                this.txtClientCode.DataBindings.Add("Text", this.bindSrcClients, "EDRPOU_INN", false, DataSourceUpdateMode.Never);
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
            }
        }  //  private void FillClients()

        /// <summary>
        /// Returns the current row's ClientID. It returns -1 when the list was never built, is
        /// empty, or holds DBNull, so choosing "Всі" and having no list both produce -1.
        /// </summary>
        int GetCurrentClientID() {
            int nClientID = -1;
            if (this.tblClients == null || this.tblClients.Rows.Count <= 0) {
                return nClientID;
            }
            // Once the table has rows, Current of a BindingSource over a DataTable is a
            // DataRowView.
            DataRowView drV = (DataRowView)bindSrcClients.Current;
            return Convert.IsDBNull(drV["ClientID"]) ? -1 : Convert.ToInt32(drV["ClientID"]);
        }  //  private int GetCurrentClientID()

        /// <summary>
        /// Plain holder for the selected client's ID, code, name and account, which are used as
        /// report parameters.
        /// </summary>
        private class CClient {
            public int nClientID = -1;
            public string strClientCode = string.Empty;
            public string strClientName = string.Empty;
            public string strClientAccount = string.Empty;

            public CClient() { }
            public CClient(int ClientID, string ClientCode, string ClientName, string ClientAccount) {
                this.nClientID = ClientID;
                this.strClientCode = ClientCode;
                this.strClientName = ClientName;
                this.strClientAccount = ClientAccount;
            }
        }  //  private class CClient

        /// <summary>
        /// Copies the current client row into a CClient and returns null when there is no list.
        /// ToString on a DBNull field gives an empty string rather than throwing.
        /// </summary>
        CClient GetCurrentClient() {
            if (this.tblClients == null || this.tblClients.Rows.Count <= 0) {
                return null;
            }
            DataRowView drV = (DataRowView)bindSrcClients.Current;
            return new CClient(
                    Convert.IsDBNull(drV["ClientID"]) ? -1 : Convert.ToInt32(drV["ClientID"]),
                    drV["EDRPOU_INN"].ToString(),
                    drV["NameShort"].ToString(),
                    drV["Account"].ToString());

        }  //  CClient GetCurrentClient()

        /// <summary>
        /// Opens the client chooser preset to the current ID. On OK it looks up the returned
        /// ClientID in bindSrcClients and moves the position there, which updates the combo box and
        /// the code box through their bindings. If Find returns -1, the selection stays as it was.
        /// </summary>
        private void btnSelectClient_Click(object sender, EventArgs e) {
            try {
                using (FrmtClientsOfTrader frmTrader = new FrmtClientsOfTrader(GetCurrentClientID())) {
                    if (frmTrader.ShowDialog(this) == DialogResult.OK) {
                        int nPos = this.bindSrcClients.Find("ClientID", frmTrader.ClientID);
                        if (nPos >= 0)
                            this.bindSrcClients.Position = nPos;
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }  //  private void btnSelectClient_Click(object sender, EventArgs e)

        /// <summary>
        /// Runs on the UI thread at load, so the first fetch blocks the form until the data
        /// controller answers. The client ID -1 matches the picker's initial "all" row.
        /// </summary>
        private void FrmAgreements_Load(object sender, EventArgs e) {
           FillClients();
           GetAgreeData(-1);
        }  //  private void FrmAgreements_Load(object sender, EventArgs e)

        /// <summary>
        /// Refresh handler. It reads the selected client, then clears both the detail and the
        /// totals table of the active tab before fetching, so a failed or empty fetch leaves empty
        /// grids rather than old rows.
        /// </summary>
        private void tsBtnRefresh_Click(object sender, EventArgs e) {
            Cursor saveCursor = this.Cursor;
            try {
                this.Cursor = Cursors.WaitCursor;
                int nClientID = GetCurrentClientID();
                // GetAgreeData and GetAgreeDataArc turn this back on in their finally blocks, and
                // UpdateDataGrid does so on the async path.
                this.tsBtnRefresh.Enabled = false;
                int nIndex = this.tabCtrlAgree.SelectedIndex;
                if (nIndex == 1) {
                    this.dsIFutureArc.AgreementsPrint.Clear();
                    this.dsIFutureArc.fnGetTotalAgreementsCount.Clear();
                    // .Date drops the time of day, so a value of 14:35 on a given day is sent as
                    // midnight of that day.
                    GetAgreeDataArc(this.dtPickStart.Value.Date, this.dtPickEnd.Value.Date, nClientID);
                } else {
                    this.dsIFuture.AgreementsPrint.Clear();
                    this.dsIFuture.fnGetTotalAgreementsCount.Clear();
                    GetAgreeData(nClientID);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                this.Cursor = saveCursor;
            }
        }  //  private void tsBtnRefresh_Click(object sender, EventArgs e)

        /// <summary>
        /// Parameterless delegate used to marshal UpdateDataGrid onto the UI thread from a
        /// completion callback.
        /// </summary>
        delegate void UpdateDataGridDelegate();

        /// <summary>
        /// Chooses which binding-source pair to reset by the tab selected at call time.
        /// ResetBindings(false) tells the grids that values changed but the schema did not. It then
        /// re-enables Refresh.
        /// </summary>
        private void UpdateDataGrid() {
            int nIndex = this.tabCtrlAgree.SelectedIndex;
            if (nIndex == 1) {
                bindSrcAgreeArc.ResetBindings(false);
                bindSrcTotalAgreeArc.ResetBindings(false);
            } else {
                bindSrcAgree.ResetBindings(false);
                bindSrcTotalAgree.ResetBindings(false);
            }
            this.tsBtnRefresh.Enabled = true;
        }  //  private void UpdateDataGrid()

        /// <summary>
        /// Loads current agreements on the calling thread. The return inside try still runs the
        /// finally block, so Refresh is re-enabled whether the fetch succeeds, fails or throws.
        /// </summary>
        private void GetAgreeData(int nClientID) {
            try {
                this.dsIFuture.AgreementsPrint.Clear();
                this.tsBtnRefresh.Enabled = false;

                this.GetAgreeDataSync(nClientID);
                return;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                this.tsBtnRefresh.Enabled = true;
            }
        }  //  private void GetAgreeData(int nClientID)

        /// <summary>
        /// Starts the background fetch and returns at once. The data arrives later in
        /// GetBrokerAgreementsComplete.
        /// </summary>
        private void GetAgreeDataAsync(int nClientID) {
            this.GetBrokerAgreementsAsync(nClientID);
        }  //  private void GetAgreeDataAsync(int nClientID)

        /// <summary>
        /// A null report is ignored silently, and a failed one shows its message. On success the
        /// detail rows are merged into the table the caller cleared. Totals are replaced only when
        /// a detail table came back, so totals sent without details leave the old totals in place.
        /// </summary>
        private void GetAgreeDataSync(int nClientID) {
            BrokerAgreementsReport brAgree = null;
            brAgree = CDataController.Instance.GetBrokerAgreements(nClientID);

            if (brAgree == null) {
                return;
            }
            if (!brAgree.bSuccess) {
                MessageBox.Show(brAgree.strMessage);
                return;
            }
            if (brAgree.tblAgree != null) {
                this.dsIFuture.AgreementsPrint.Merge(brAgree.tblAgree);
                if(brAgree.tblAgreeTotal!=null) {
                    this.dsIFuture.fnGetTotalAgreementsCount.Clear();
                    this.dsIFuture.fnGetTotalAgreementsCount.Merge(brAgree.tblAgreeTotal);
                }
            }
        }  //  private void GetAgreeDataSync(int nClientID)

        /// <summary>
        /// BeginInvoke runs GetBrokerAgreements on a pool thread and then calls
        /// GetBrokerAgreementsComplete on that thread, passing the delegate as state. The catch
        /// blocks here only see failures from starting the call. Errors raised during the fetch
        /// reappear from EndInvoke in the callback.
        /// </summary>
        public void GetBrokerAgreementsAsync(int nClientID) {
            try {
                if (dltAsyncGetAgree == null)
                    dltAsyncGetAgree = new AsyncGetAgreeDelegate(CDataController.Instance.GetBrokerAgreements);

                AsyncCallback aCallback = new AsyncCallback(GetBrokerAgreementsComplete);
                iaResult = dltAsyncGetAgree.BeginInvoke(nClientID, aCallback, dltAsyncGetAgree);
            }
            catch (SocketException se) {
               MessageBox.Show(se.Message);
            }
            catch (Exception e) {
               MessageBox.Show(e.Message);
            }
        }  //  public void GetBrokerAgreementsAsync(int nClientID)

        /// <summary>
        /// Runs on a pool thread. EndInvoke returns the report or rethrows the fetch's exception
        /// into the catch below. Detail rows are merged without clearing here, unlike the archive
        /// callback, which clears inside its lock. Each merge is wrapped in a lock on its table's
        /// Rows.SyncRoot.
        /// </summary>
        private void GetBrokerAgreementsComplete(IAsyncResult result) {
            try {
                BrokerAgreementsReport brAgree = null;
                brAgree = dltAsyncGetAgree.EndInvoke(result);
               if (brAgree == null) {
                   return;
               }
               if (!brAgree.bSuccess) {
                  MessageBox.Show(brAgree.strMessage);
                  return;
               }
               if (brAgree.tblAgree != null) {
                   //Lock of data source
                   lock (this.dsIFuture.AgreementsPrint.Rows.SyncRoot) {
                       this.dsIFuture.AgreementsPrint.Merge(brAgree.tblAgree);
                   } // end lock 
                   if(brAgree.tblAgreeTotal!=null) {
                       //Lock of data source
                       lock (this.dsIFuture.fnGetTotalAgreementsCount.Rows.SyncRoot) {
                           this.dsIFuture.fnGetTotalAgreementsCount.Clear();
                           this.dsIFuture.fnGetTotalAgreementsCount.Merge(brAgree.tblAgreeTotal);
                       } // end lock                     
                   }
                   // On the pool thread InvokeRequired is true, so Invoke runs UpdateDataGrid on
                   // the UI thread and blocks this thread until it returns.
                   if (this.dtgViewAgree.InvokeRequired) {
                       this.dtgViewAgree.Invoke(new UpdateDataGridDelegate(UpdateDataGrid));
                   } else {
                       this.UpdateDataGrid();
                   }
                }
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
            }
        }  //  private void GetBrokerAgreementsComplete(IAsyncResult result)

        /// <summary>
        /// Archive counterpart of GetAgreeData. It clears the period detail table, fetches on the
        /// calling thread, and re-enables Refresh in finally.
        /// </summary>
        private void GetAgreeDataArc(DateTime dtStart, DateTime dtEnd, int nClientID) {
            try {
                this.dsIFutureArc.AgreementsPrint.Clear();
                this.tsBtnRefresh.Enabled = false;

                this.GetAgreeDataArcSync(dtStart, dtEnd, nClientID);
                return;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                this.tsBtnRefresh.Enabled = true;
            }
        }  //  private void GetAgreeDataArc(DateTime dtStart, DateTime dtEnd, int nClientID)

        /// <summary>
        /// Reads the checkbox on the UI thread before the call starts, so the background fetch uses
        /// the value the box had when the request was made.
        /// </summary>
        private void GetAgreeDataArcAsync(DateTime dtStart, DateTime dtEnd, int nClientID) {
            bool bIsFromArc = this.chkBxIsFromArc.Checked;
            this.GetBrokerAgreementsArcAsync(dtStart, dtEnd, nClientID, bIsFromArc);
        }  //  private void GetAgreeDataArcAsync(DateTime dtStart, DateTime dtEnd, int nClientID)

        /// <summary>
        /// Unlike the current-agreements path, a null report shows a message here. The archive
        /// checkbox is read directly and passed with the date range and the client ID.
        /// </summary>
        private void GetAgreeDataArcSync(DateTime dtStart, DateTime dtEnd, int nClientID) {
            bool bIsFromArc = this.chkBxIsFromArc.Checked;
            BrokerAgreementsReport brAgree = null;
            brAgree = CDataController.Instance.GetBrokerAgreementsArc(dtStart, dtEnd, nClientID, bIsFromArc);

            if (brAgree == null) {
                MessageBox.Show(this, "Помилка отримання даних !");
                return;
            }
            if (!brAgree.bSuccess) {
                MessageBox.Show(this, brAgree.strMessage);
                return;
            }
            if (brAgree.tblAgree != null) {
                this.dsIFutureArc.AgreementsPrint.Merge(brAgree.tblAgree);
                if (brAgree.tblAgreeTotal != null) {
                    this.dsIFutureArc.fnGetTotalAgreementsCount.Clear();
                    this.dsIFutureArc.fnGetTotalAgreementsCount.Merge(brAgree.tblAgreeTotal);
                }
            }
        }  //  private void GetAgreeDataArcSync(DateTime dtStart, DateTime dtEnd, int nClientID)

        /// <summary>
        /// Same pattern as GetBrokerAgreementsAsync with four arguments.
        /// GetBrokerAgreementsArcComplete receives the result on a pool thread.
        /// </summary>
        public void GetBrokerAgreementsArcAsync(
                DateTime dtStart, DateTime dtEnd, int nClientID, bool bIsFromArc) {
            try {
                if (dltAsyncGetAgreeArc == null)
                    dltAsyncGetAgreeArc = new AsyncGetAgreeArcDelegate(CDataController.Instance.GetBrokerAgreementsArc);

                AsyncCallback aCallback = new AsyncCallback(GetBrokerAgreementsArcComplete);

                iaResult = dltAsyncGetAgreeArc.BeginInvoke(dtStart, dtEnd, nClientID, bIsFromArc, 
                     aCallback, dltAsyncGetAgree);
            }
            catch (SocketException se) {
               MessageBox.Show(se.Message);
            }
            catch (Exception e) {
               MessageBox.Show(e.Message);
            }
        }  //  public void GetBrokerAgreementsArcAsync(DateTime dtStart, DateTime dtEnd, int nClientID, bool bIsFromArc)

        /// <summary>
        /// Archive completion callback. It clears and refills the period detail table inside one
        /// lock, replaces the totals under the totals table's lock, and then marshals
        /// UpdateDataGrid through dtgViewArc.
        /// </summary>
        private void GetBrokerAgreementsArcComplete(IAsyncResult result) {
            try {
                BrokerAgreementsReport brAgree = null;
                brAgree = dltAsyncGetAgreeArc.EndInvoke(result);
               if (brAgree == null) {
                   return;
               }
               if (!brAgree.bSuccess) {
                  MessageBox.Show(brAgree.strMessage);
                  return;
               }
               if (brAgree.tblAgree != null) {
                   //Lock of data source
                   lock (this.dsIFutureArc.AgreementsPrint.Rows.SyncRoot) {
                       this.dsIFutureArc.AgreementsPrint.Clear();
                       this.dsIFutureArc.AgreementsPrint.Merge(brAgree.tblAgree);
                   } // end lock 
                   if(brAgree.tblAgreeTotal!=null) {
                       //Lock of data source
                       lock (this.dsIFutureArc.fnGetTotalAgreementsCount.Rows.SyncRoot) {
                           this.dsIFutureArc.fnGetTotalAgreementsCount.Clear();
                           this.dsIFutureArc.fnGetTotalAgreementsCount.Merge(brAgree.tblAgreeTotal);
                       } // end lock                     
                   }
                   if (this.dtgViewArc.InvokeRequired) {
                       this.dtgViewArc.Invoke(new UpdateDataGridDelegate(UpdateDataGrid));
                   } else {
                       this.UpdateDataGrid();
                   }
                }
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
            }
        }  //  private void GetBrokerAgreementsArcComplete(IAsyncResult result)

        /// <summary>
        /// Highlights summary rows in the current totals grid. The guard skips header cells
        /// (RowIndex -1) and indices outside the binding source, for example while it is being
        /// reset. ContractID is read from the bound row even though no column shows it. DBNull maps
        /// to -2, and like any value below -1 it keeps the default style. Only -1 gets a light-blue
        /// background and the bold font, so for ContractIDs 5, 7 and -1 only the last row is
        /// highlighted.
        /// </summary>
        private void dtgViewTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex < 0 || this.bindSrcTotalAgree.Count <= 0 || e.RowIndex >= this.bindSrcTotalAgree.Count)
                return;   

            DataRowView drV = (DataRowView)this.bindSrcTotalAgree[e.RowIndex];
            if (drV == null) return;   

            long nContractID =  Convert.IsDBNull(drV["ContractID"]) ? -2 : Convert.ToInt64(drV["ContractID"]);
            if (nContractID < -1) return;

            if (nContractID == -1) {
                e.CellStyle.BackColor = Color.LightSkyBlue;
                if (this.fntBold != null) e.CellStyle.Font = this.fntBold;
            }
        }  //  private void dtgViewTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)

        /// <summary>
        /// Same rule as dtgViewTotal_CellFormatting, applied to the period totals grid through its
        /// own binding source.
        /// </summary>
        private void dtgViewTotalArc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex < 0 || this.bindSrcTotalAgreeArc.Count <= 0 || e.RowIndex >= this.bindSrcTotalAgreeArc.Count)
                return;

            DataRowView drV = (DataRowView)this.bindSrcTotalAgreeArc[e.RowIndex];
            if (drV == null) return;

            long nContractID = Convert.IsDBNull(drV["ContractID"]) ? -2 : Convert.ToInt64(drV["ContractID"]);
            if (nContractID < -1) return;

            if (nContractID == -1) {
                e.CellStyle.BackColor = Color.LightSkyBlue;
                if (this.fntBold != null) e.CellStyle.Font = this.fntBold;
            }
        }  //  private void dtgViewTotalArc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)


        /// <summary>
        /// Holding Shift while clicking passes false instead of true. The flag goes unchanged
        /// through PrintBrokerReestr and PrintRdlcByParams to FormPrintPreview.
        /// </summary>
        private void tsBtnPrintReestr_Click(object sender, EventArgs e) {
            bool bIsProsess = true;
            if (Control.ModifierKeys == Keys.Shift)
                bIsProsess = false;
            this.PrintBrokerReestr(bIsProsess);
        }  //  private void tsBtnPrintReestr_Click(object sender, EventArgs e) {

        /// <summary>
        /// Chooses the template by the order of the checks. An empty broker ID gives Agree.rdlc
        /// with dates only. A broker with "all" or no client selected (ID &lt;= 0) gives
        /// AgreeBrok.rdlc with broker details. A specific client gives AgreeClient.rdlc with client
        /// details added. The dates always come from the period pickers, even when the current tab
        /// is printed.
        /// </summary>
        public void PrintBrokerReestr(bool bIsProsess) {
            DateTime dtStart = this.dtPickStart.Value.Date;
            DateTime dtEnd = this.dtPickEnd.Value.Date;
            string strRptName = string.Empty;
            CClient cl = null;

            BrokerData br = CGlobals.MyBrokerData;
            if (br == null || !br.bSuccess) {
                MessageBox.Show((br == null) ? "Помилка отримання власних даних." : br.strMessage);
                return;
            }
            if (br.strBrokerID.Length <= 0) {
                strRptName = "Agree.rdlc";
            } else if (this.GetCurrentClientID() <= 0) {
                strRptName = "AgreeBrok.rdlc";
            } else {
                strRptName = "AgreeClient.rdlc";
                cl = GetCurrentClient();
            }

            // The wait cursor is restored in finally, so every exit from the try block, whether by
            // return or by exception, puts the previous cursor back.
            Cursor saveCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try {
                ReportParameter[] parms;
                switch (strRptName) {
                    case "Agree.rdlc":
                        parms = new ReportParameter[] { 
                                new ReportParameter("dtStart", dtStart.ToShortDateString()),
                                new ReportParameter("dtEnd", dtEnd.ToShortDateString())
                            };
                        break;

                    case "AgreeBrok.rdlc":
                        parms = new ReportParameter[] { 
                                new ReportParameter("dtStart", dtStart.ToShortDateString()),
                                new ReportParameter("dtEnd", dtEnd.ToShortDateString()),
                                new ReportParameter("strBrokerID", br.strBrokerID),
                                new ReportParameter("strBrokerEdrpou", br.strEdrpou),
                                new ReportParameter("strBrokerName", br.strName),
                                new ReportParameter("strBrokerAcc", br.strDepoAcc)
                            };
                        break;

                    case "AgreeClient.rdlc":
                        // If GetCurrentClient returned null, the three client parameters are sent
                        // as empty strings.
                        parms = new ReportParameter[] { 
                            new ReportParameter("dtStart", dtStart.ToShortDateString()),
                            new ReportParameter("dtEnd", dtEnd.ToShortDateString()),
                            new ReportParameter("strBrokerID", br.strBrokerID),
                            new ReportParameter("strBrokerEdrpou", br.strEdrpou),
                            new ReportParameter("strBrokerName", br.strName),
                            new ReportParameter("strBrokerAcc", br.strDepoAcc),
                            new ReportParameter("strClientCode", cl==null? string.Empty : cl.strClientCode),
                            new ReportParameter("strClientName", cl==null? string.Empty : cl.strClientName),
                            new ReportParameter("strClientAcc", cl==null? string.Empty : cl.strClientAccount)
                        };
                        break;

                    default: 
                        return;
                }  //switch (strRptName)
                this.PrintRdlcByParams(strRptName, parms, bIsProsess);
            }
            catch (Exception e) {
                MessageBox.Show(this, e.Message);
            }
            finally {
                this.Cursor = saveCursor;
            }
        }  //  public void PrintBrokerReestr(bool bIsProsess)

        /// <summary>
        /// Tab index 1 means the period tab, and any other index means the current tab. When the
        /// chosen detail table has no rows, a message is shown and no preview opens. Otherwise both
        /// tables are merged into a new ReportDataSet, so the preview works on a copy. The copy and
        /// the preview form are disposed once the modal dialog closes.
        /// </summary>
        public void PrintRdlcByParams(string strRptName, ReportParameter[] parms, bool bIsProsess) {
            int nPageIndex = this.tabCtrlAgree.SelectedIndex;
            if (nPageIndex == 1) {   //for arc

                if (this.dsIFutureArc.AgreementsPrint.Rows.Count <= 0) {
                    MessageBox.Show(this, "Дані відсутні",
                           "Друк", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (ReportDataSet rds = new ReportDataSet()) {
                    rds.AgreementsPrint.Merge(this.dsIFutureArc.AgreementsPrint);
                    rds.fnGetTotalAgreementsCount.Merge(this.dsIFutureArc.fnGetTotalAgreementsCount);

                    using (FormPrintPreview ppPreview = new FormPrintPreview(rds, 
                                parms, strRptName, bIsProsess)) {
                        ppPreview.ShowDialog(this);
                    }
                } //using (ReportDataSet rds = new ReportDataSet())
            } else {  //for current
                if (this.dsIFuture.AgreementsPrint.Rows.Count <= 0) {
                    MessageBox.Show(this, "Дані відсутні",
                           "Друк", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (ReportDataSet rds = new ReportDataSet()) {
                    rds.AgreementsPrint.Merge(this.dsIFuture.AgreementsPrint);
                    rds.fnGetTotalAgreementsCount.Merge(this.dsIFuture.fnGetTotalAgreementsCount);
    
                    using (FormPrintPreview ppPreview = new FormPrintPreview(rds, 
                                parms, strRptName, bIsProsess)) {
                        ppPreview.ShowDialog(this);
                    }
                } //using (ReportDataSet rds = new ReportDataSet())

            } //else
        }  //  public void PrintRdlcByParams(string strRptName, ReportParameter[] parms, bool bIsProsess)

        /// <summary>
        /// This gets F1 before the focused control because the designer sets KeyPreview to true.
        /// F1, the title-bar help button and the toolbar help button all open the same help topic.
        /// </summary>
        private void FrmAgreements_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);
            }
        }  //  private void FrmAgreements_KeyDown(object sender, KeyEventArgs e)

        private void FrmAgreements_HelpButtonClicked(object sender, CancelEventArgs e) {
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);
        }  //  private void FrmAgreements_HelpButtonClicked(object sender, CancelEventArgs e)

        private void tsBtnHelp_Click(object sender, EventArgs e) {
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);
        }  //  private void tsBtnHelp_Click(object sender, EventArgs e)
    }  //  public partial class FrmAgreements : Form
}  //  namespace GalmeVan.FutureAgreements
