using System;
using System.Windows.Forms;
using FutureReports.ToExcel;
using GalmeVan.DataController;
using GalmeVan.IFutureData;

namespace GalmeVan
{
    /// <summary>
    /// Реєстр обліку зобов'язань щодо переказу ГК (за період): the broker's OSV and money moves.
    /// </summary>
    public partial class FrmOsvByPeriod : Form
    {
        public FrmOsvByPeriod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmMain calls it once at start so that the reports assembly is loaded early.
        /// </summary>
        public void TEST()
        {
            using (FutureReports.ReportData.ReportDataSet ds = new FutureReports.ReportData.ReportDataSet()) { }
        }

        private void FrmOsvByPeriod_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                DataTransferResponce resp = CDataController.Instance.AsyncController.CurrentResponce;
                // With no server response yet, session 0 is passed.
                int nSessionNum = resp == null ? 0 : resp.nTradeSessionNum;
                // The OSV is taken on the end date only. The start date affects only the moves
                // list.
                BrokerOsv cOsv = CDataController.Instance.GetBrokerOsv(dtpEnd.Value.Date, nSessionNum);
                dsIFuture.BrokerOsv.Clear();
                // A null cOsv leaves the OSV grid empty without a message. The moves below are
                // loaded either way.
                if (cOsv != null && cOsv.bSuccess)
                    dsIFuture.BrokerOsv.Merge(cOsv.tblOsv);
                else if (cOsv != null)
                    MessageBox.Show(this, cOsv.strMessage);
                dsIFuture.DepoMoveByBrokerID.Clear();
                dsIFuture.DepoMoveByBrokerID.Merge(CDataController.Instance.SvcClient.fnGetDepoMoveByBrokerID(CDataController.ArmID,
                    CDataController.BrokerID, dtpStart.Value.Date, dtpEnd.Value.Date, nSessionNum, 0));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void tsBtnExcel_Click(object sender, EventArgs e)
        {
            // Restored in finally, so the wait cursor never outlives a failed export.
            Cursor saveCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Without broker data, the header fields come from a default BrokerData.
                BrokerData b = CGlobals.MyBrokerData ?? new BrokerData();
                string strMsg;
                // The tables are exported as last loaded. Only the dates and broker fields are
                // read at click time.
                COsvToExcel cExcel = new COsvToExcel(dtpStart.Value.Date, dtpEnd.Value.Date, b.strBrokerID, b.strEdrpou, b.strName, b.strDepoAcc,
                    dsIFuture.BrokerOsv, dsIFuture.DepoMoveByBrokerID);
                if (!cExcel.ToExelByPeriod(out strMsg))
                    MessageBox.Show(this, strMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                this.Cursor = saveCursor;
            }
        }
    }
}
