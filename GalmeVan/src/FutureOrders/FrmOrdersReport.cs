/*
 * Shows the orders of one client, or of all clients, for a date range, with a totals grid beside
 * them, and prints the list as an RDLC report. On load, FillClients builds the client list, with
 * an "all" row whose ClientID is -1 placed first, and binds the combo box and code box to
 * bindSrcClients. LoadOrdersReestr then reads the current client and the dates and fetches the
 * orders through CDataController. It replaces the OrdersPrint and fnGetTotalOrdersCount tables in
 * dsIFuture, which the two grids are bound to. Printing copies those same tables and picks the
 * broker or client report from the selected client's ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;

using FutureReports;
using FutureReports.ReportData;

using GalmeVan.DataController;
using Microsoft.Reporting.WinForms;


namespace GalmeVan.FutureOrders
{
    public partial class FrmOrdersReport : Form
    {
        /// <summary>
        /// Backs the client combo box. It stays null until FillClients runs, and its first row is
        /// the "all clients" placeholder.
        /// </summary>
        private GalmeVan.IFutureData.IFutureDataSet.ClientsOfTradersDataTable tblClients;
        /// <summary>
        /// Created once in the constructor from the totals grid's font and reused by every
        /// CellFormatting call, so no new Font is made per cell.
        /// </summary>
        private Font fntBold;

        /// <summary>
        /// Holds the values of the selected client row that go into the client report's parameters;
        /// an nClientID of -1 means no particular client.
        /// </summary>
        private class CClient
        {
            public int nClientID = -1;
            public string strClientCode = string.Empty;
            public string strClientName = string.Empty;
            public string strClientAccount = string.Empty;

            public CClient() { }
            public CClient(int ClientID, string ClientCode, string ClientName, string ClientAccount)
            {
                nClientID = ClientID;
                strClientCode = ClientCode;
                strClientName = ClientName;
                strClientAccount = ClientAccount;
            }
        }

        public FrmOrdersReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because dtgViewTotal and its Font do not exist
            // before it.
            fntBold = new Font(dtgViewTotal.Font, FontStyle.Bold);
        }

        /// <summary>
        /// The Refresh button is disabled while this runs and re-enabled in finally, which also
        /// covers the early returns. On a null or unsuccessful result a message is shown and the
        /// grids keep their previous rows.
        /// </summary>
        private void LoadOrdersReestr()
        {
            try
            {
                tsBtnRefresh.Enabled = false;
                
                int nClientID = GetCurrentClientID();
                // Only the date part is taken, so the time part of the pickers never narrows the
                // range.
                DateTime dtStart = dtPickStartDate.Value.Date;
                DateTime dtEnd = dtPickEndDate.Value.Date;

                BrokerOrdersReport brokerOrders = CDataController.Instance.GetOrdersReestr(dtStart, dtEnd, nClientID);
                if (brokerOrders == null)
                {
                    MessageBox.Show("Помилка отримання даних !");
                    return;
                }

                if (!brokerOrders.bSuccess)
                {
                    MessageBox.Show(string.Format("Помилка отримання даних: {0}{1}", Environment.NewLine, brokerOrders.strMessage));
                    return;
                }

                // Both tables are cleared before merging; otherwise rows from an earlier range or
                // client could remain beside the new ones.
                dsIFuture.OrdersPrint.Clear();
                dsIFuture.fnGetTotalOrdersCount.Clear();

                dsIFuture.OrdersPrint.Merge(brokerOrders.tblOrders);
                dsIFuture.fnGetTotalOrdersCount.Merge(brokerOrders.tblOrdersTotal);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                tsBtnRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the client list once, on load. If broker data is missing or unsuccessful, it
        /// returns with nothing bound, and GetCurrentClientID then yields -1.
        /// </summary>
        private void FillClients()
        {
            try
            {
                
                BrokerData data = CGlobals.MyBrokerData;
                if (data == null || !data.bSuccess)
                {
                    MessageBox.Show(data == null ? "Помилка отримання власних даних." : data.strMessage);
                    return;
                }

                if (tblClients == null)
                    tblClients = new GalmeVan.IFutureData.IFutureDataSet.ClientsOfTradersDataTable();

                // The placeholder row is added before the trader's clients are merged, so it sits
                // at position 0 and is the initial selection. Its ClientID of -1 makes both
                // loading and printing treat it as "all clients".
                GalmeVan.IFutureData.IFutureDataSet.ClientsOfTradersRow rNewClient = tblClients.NewClientsOfTradersRow();
                rNewClient.TraderClientsID = -1;
                rNewClient.ClientID = -1; 
                rNewClient.TraderID = data.strBrokerID;
                rNewClient.NameShort = "Всі"; 
                rNewClient.EDRPOU_INN = "00000000";
                tblClients.AddClientsOfTradersRow(rNewClient);

                tblClients.Merge(CGlobals.ClientsOfTraders);
                
                bindSrcClients.DataSource = tblClients;
                cmbClient.DataSource = bindSrcClients;
                cmbClient.DisplayMember = "NameShort";
                cmbClient.ValueMember = "ClientID";

                // DataSourceUpdateMode.Never makes the read-only box follow the current client's
                // code without ever writing back to the row.
                txtClientCode.DataBindings.Add("Text", bindSrcClients, "EDRPOU_INN", false, DataSourceUpdateMode.Never, null);

            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns -1 when the client table is missing or empty, or when ClientID is DBNull;
        /// otherwise it returns the current row's ClientID. For example, the "Всі" row gives -1.
        /// </summary>
        private int GetCurrentClientID()
        {
            int nCurrentClientID = -1;

            if (tblClients == null || tblClients.Rows.Count <= 0)
                return nCurrentClientID;

            DataRowView rv = (DataRowView)bindSrcClients.Current;

            if (!Convert.IsDBNull(rv["ClientID"]))
                return Convert.ToInt32(rv["ClientID"]);

            return -1;
        }

        /// <summary>
        /// Reads the same current row as GetCurrentClientID but returns null when nothing is
        /// loaded, and it also reads the Account column for the report.
        /// </summary>
        private CClient GetCurrentClient()
        {
            if (tblClients == null || tblClients.Rows.Count <= 0)
                return null;

            DataRowView rv = (DataRowView)bindSrcClients.Current;

            return new CClient(Convert.IsDBNull(rv["ClientID"]) ? -1 : Convert.ToInt32(rv["ClientID"]),
                               rv["EDRPOU_INN"].ToString(),
                               rv["NameShort"].ToString(),
                               rv["Account"].ToString());
        }

        /// <summary>
        /// The dialog opens with the current client preselected. After OK, only the binding
        /// position moves, and only if a row with that ClientID exists; the orders are not reloaded
        /// until Refresh or Enter.
        /// </summary>
        private void btnSelectClient_Click(object sender, EventArgs e)
        {
            try
            {
                using (GalmeVan.Dict.FrmtClientsOfTrader fDlg = new GalmeVan.Dict.FrmtClientsOfTrader(GetCurrentClientID()))
                {
                    if (fDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        int nPos = bindSrcClients.Find("ClientID", fDlg.ClientID);
                        if (nPos >= 0)
                            bindSrcClients.Position = nPos;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// FillClients must come first, because LoadOrdersReestr reads the current client from
        /// bindSrcClients.
        /// </summary>
        private void FrmOrdersReport_Load(object sender, EventArgs e)
        {
            FillClients();
            LoadOrdersReestr();
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            LoadOrdersReestr();
        }

        /// <summary>
        /// Pressing Enter (char 13) in either picker moves the other date so that start is not
        /// after end, then reloads. Example: with start on the 10th and end on the 5th, Enter in
        /// the start picker sets end to the 10th, while Enter in the end picker sets start to the
        /// 5th.
        /// </summary>
        private void dtPickDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (sender.Equals(dtPickStartDate))
                {
                    if (dtPickStartDate.Value.Date > dtPickEndDate.Value.Date)
                        dtPickEndDate.Value = dtPickStartDate.Value.Date;
                }

                else if (sender.Equals(dtPickEndDate))
                {
                    if (dtPickEndDate.Value.Date < dtPickStartDate.Value.Date)
                        dtPickStartDate.Value = dtPickEndDate.Value;
                }

                LoadOrdersReestr();

            }
        }

        /// <summary>
        /// Skips header cells (RowIndex -1) and indexes outside the binding source. It gives a
        /// blue, bold style to rows whose IsComplete is DBNull or negative.
        /// </summary>
        private void dtgViewTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || bindSrcTotalOrdersCount.Count <= 0 || e.RowIndex >= bindSrcTotalOrdersCount.Count)
                return;

            DataRowView rw = (DataRowView)bindSrcTotalOrdersCount[e.RowIndex];
            if (rw == null)
                return;

            int nOrdersCountIsComplete = Convert.IsDBNull(rw["IsComplete"]) ? -1 : Convert.ToInt32(rw["IsComplete"]);
            if (nOrdersCountIsComplete < 0)
            {
                e.CellStyle.BackColor = Color.LightSkyBlue;
                if (fntBold != null)
                    e.CellStyle.Font = fntBold;
            }

        }

        private void tsBtnPrintReestr_Click(object sender, EventArgs e)
        {
            PrintBrokerReestr();
        }

        /// <summary>
        /// The cursor is saved and then restored in finally, so a failure or early return does not
        /// leave the wait cursor showing.
        /// </summary>
        private void PrintBrokerReestr()
        {
            Cursor csCurs = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string strRptName = "OrdersBrok.rdlc";
                
                string strBrokerId = string.Empty;
                string strBrokerEdrpou = string.Empty;
                string strBrokerName = string.Empty;
                string strBrokerAcc = string.Empty;

                BrokerData data = CGlobals.MyBrokerData;
                if (data == null || !data.bSuccess)
                {
                    MessageBox.Show(data == null ? "Помилка отримання власних даних." : data.strMessage);
                    return;
                }

                strBrokerId = data.strBrokerID;
                strBrokerEdrpou = data.strEdrpou;
                strBrokerName = data.strName;
                strBrokerAcc = data.strDepoAcc;

                DateTime dtStart = dtPickStartDate.Value.Date;
                DateTime dtEnd = dtPickEndDate.Value.Date;

                ReportParameter[] parms;

                CClient client = GetCurrentClient();

                // A ClientID of 0 or less, including the -1 "all" row, or no client at all,
                // selects the broker report with 6 parameters. A real client selects the client
                // report with 9 parameters.
                if (client == null || client.nClientID <= 0)
                {
                    strRptName = "OrdersBrok.rdlc";
                    parms = new ReportParameter[6];
                }
                else
                {
                    strRptName = "OrdersClient.rdlc";
                    parms = new ReportParameter[9];
                }

                // Dates are passed as short-date strings, so their format follows the current
                // culture.
                parms[0] = new ReportParameter("dtStart", dtStart.ToShortDateString());
                parms[1] = new ReportParameter("dtEnd", dtEnd.ToShortDateString());

                parms[2] = new ReportParameter("strBrokerID", strBrokerId);
                parms[3] = new ReportParameter("strBrokerEdrpou", strBrokerEdrpou);
                parms[4] = new ReportParameter("strBrokerName", strBrokerName);
                parms[5] = new ReportParameter("strBrokerAcc", strBrokerAcc);

                // This is the same test as above, so slots 6–8 are filled only when the array was
                // sized to 9.
                if (client != null && client.nClientID > 0)
                {
                    parms[6] = new ReportParameter("strClientCode", client.strClientCode);
                    parms[7] = new ReportParameter("strClientName", client.strClientName);
                    parms[8] = new ReportParameter("strClientAcc", client.strClientAccount);
                }

                PrintRdlcByParams(strRptName, parms);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                this.Cursor = csCurs;
            }
        }
        
        /// <summary>
        /// Refuses to print when there are no order rows. The preview receives copies of both
        /// tables in a ReportDataSet, which is disposed after the dialog closes.
        /// </summary>
        public void PrintRdlcByParams(string strRptName, ReportParameter[] parms)
        {
            if (dsIFuture.OrdersPrint.Rows.Count <= 0)
            {
                MessageBox.Show(this, "Дані відсутні", "Друк", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }  

            using (ReportDataSet ds = new ReportDataSet())
            {
                ds.OrdersPrint.Merge(dsIFuture.OrdersPrint);
                ds.fnGetTotalOrdersCount.Merge(dsIFuture.fnGetTotalOrdersCount);

                using (FormPrintPreview fDlg = new FormPrintPreview(ds, parms, strRptName))
                {
                    fDlg.ShowDialog(this);
                }
            }
        }


    }
}
