using System;
using System.Data;
using System.Windows.Forms;
using ZedGraph;

namespace GalmeVan.Charts
{
    /// <summary>
    /// Candles (open, high, low, close) of one contract at the chosen interval. A refresh (button or
    /// timer) asks only for the candles from the last one received on.
    /// </summary>
    public partial class FrmCandlesTickChart : Form
    {
        #region Private members

        /// <summary>
        /// -1 means no contract is chosen, and RefreshChart then fetches nothing.
        /// </summary>
        private long nContractID = -1;
        /// <summary>
        /// The start of the next incremental request. LoadChart resets it to the period start, and
        /// each row received moves it to that row's Dt.
        /// </summary>
        private DateTime dtLastReceivedDate;
        /// <summary>
        /// The candle curve holds this same list, so clearing or adding points changes the chart
        /// without adding the curve again.
        /// </summary>
        private StockPointList splCandles = new StockPointList();

        #endregion Private members

        #region Events and public properties

        public event GetContractsForChartDelegate evtContractsDataLoad;
        public event GetCandleSTickChartDataDelegate evtChartDataLoad;

        public Int64 ContractID
        {
            get
            {
                return nContractID;
            }
        } // ContractID

        #endregion Events and public properties

        #region Form's service part

        public FrmCandlesTickChart()
        {
            InitializeComponent();
            // The index goes to the server as nIntervalType, so it follows the order of the items.
            cmbIntervalType.SelectedIndex = 0;
            // Setting the pickers raises dtpPeriod_ValueChanged. No handler can be attached to
            // evtContractsDataLoad inside the constructor, so LoadContracts returns at once.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today.AddDays(1);

            GraphPane pane = zgcChart.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = "Час";
            pane.YAxis.Title.Text = "Ціна";
            pane.XAxis.Type = AxisType.DateAsOrdinal;
            pane.XAxis.Scale.Format = "dd.MM HH:mm";
            // This is the only curve; LoadChart relies on it being CurveList[0].
            pane.AddJapaneseCandleStick("", splCandles);
        }

        private void FrmCandlesTickChart_Load(object sender, EventArgs e)
        {
            LoadContracts();
            // The timer starts after the first load and calls btnRefresh_Click every 10 s.
            tmrRefresh.Start();
        }

        #endregion Form's service part

        #region Data

        private void LoadContracts()
        {
            if (evtContractsDataLoad == null)
                return;
            try
            {
                // SelectionChangeCommitted is raised only by the user, not by a new DataSource, so
                // the chart is loaded here.
                cmbContract.DataSource = evtContractsDataLoad(dtpStart.Value, dtpEnd.Value);
                LoadChart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Draws the chosen contract's candles anew.
        /// </summary>
        private void LoadChart()
        {
            // This is a long only when a row is selected, so an empty list gives -1.
            nContractID = cmbContract.SelectedValue is long nID ? nID : -1;
            zgcChart.GraphPane.CurveList[0].Label.Text = cmbContract.Text;
            splCandles.Clear();
            // Starting from the period start makes the first request return every candle.
            dtLastReceivedDate = dtpStart.Value;
            RefreshChart();
        }

        private void RefreshChart()
        {
            if (evtChartDataLoad != null && nContractID >= 0)
            {
                DataTable tbl = evtChartDataLoad(nContractID, dtpStart.Value, dtpEnd.Value,
                    cmbIntervalType.SelectedIndex, (int)nudInterval.Value, dtLastReceivedDate);
                // The last candle received comes again, as it may have grown since.
                double dLast = new XDate(dtLastReceivedDate);
                splCandles.RemoveAll(p => p.X >= dLast);
                foreach (DataRow r in tbl.Rows)
                {
                    // This ends as the last row's Dt, so with rows in time order the newest candle
                    // is the one removed and asked again next time.
                    dtLastReceivedDate = (DateTime)r["Dt"];
                    // StockPt takes high and low before open and close.
                    splCandles.Add(new StockPt(new XDate(dtLastReceivedDate), Convert.ToDouble(r["PriceHigh"]), Convert.ToDouble(r["PriceLow"]),
                        Convert.ToDouble(r["PriceOpen"]), Convert.ToDouble(r["PriceClose"]), Convert.ToDouble(r["Qty"])));
                }
            }
            // Without AxisChange the axes keep the range of the previous points.
            zgcChart.AxisChange();
            zgcChart.Invalidate();
        }

        #endregion Data

        #region Controls' events

        private void dtpPeriod_ValueChanged(object sender, EventArgs e)
        {
            LoadContracts();
        }

        private void cmbContract_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Interval_Changed(sender, e);
        }

        /// <summary>
        /// Candles of another width or contract cannot merge with the held ones, so the chart is
        /// loaded anew.
        /// </summary>
        private void Interval_Changed(object sender, EventArgs e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshChart();
                tmrRefresh.Start();
            }
            catch (Exception ex)
            {
                // After an error the timer stops, so a failing server does not bring up a message
                // every 10 s. A successful refresh by the button starts it again.
                tmrRefresh.Stop();
                MessageBox.Show(this, ex.Message);
            }
        }

        #endregion Controls' events
    }
}
