using System;
using System.Windows.Forms;
using GalmeVan.Charts.ChartDataSetTableAdapters;

namespace GalmeVan.Charts
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {

        }

        private void btnFrmVolume_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it here.
            using (FrmVolumeChart frmChart = new FrmVolumeChart())
            {
                // Subscribe before ShowDialog, because ShowDialog blocks until the chart window
                // closes.
                frmChart.evtChartDataLoad += this.GetVolumeChartData;
                frmChart.evtContractsDataLoad += this.GetContractsForChart; 
                frmChart.ShowDialog(this);
            }
        }

        private void btnFrmCandlestick_Click(object sender, EventArgs e)
        {
            using(FrmCandlesTickChart frmChart = new FrmCandlesTickChart())
            {
                frmChart.evtChartDataLoad += this.GetCandleSTickChartData;
                frmChart.evtContractsDataLoad += this.GetContractsForChart;                               
                frmChart.ShowDialog(this);
            }
        }

        public ChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(DateTime dtStart, DateTime dtEnd)
        { 
             // The adapter is disposed on return, but the data table it filled stays with the
             // caller.
             using (fnChartContractsForPeriodTableAdapter ta = new fnChartContractsForPeriodTableAdapter())
             {
                return ta.GetData(dtStart, dtEnd);
             }
        }

        public ChartDataSet.fnChartForPeriodDataTable GetVolumeChartData(long nContractID, DateTime dtStart, DateTime dtEnd)
        {
            using (fnChartForPeriodTableAdapter ta = new fnChartForPeriodTableAdapter())
            {
                // The function returns every contract traded in the period: keep nContractID's rows.
                ChartDataSet.fnChartForPeriodDataTable tbl = ta.GetData(dtStart, dtEnd);
                foreach (ChartDataSet.fnChartForPeriodRow r in tbl.Select("ContractID <> " + nContractID))
                    tbl.RemovefnChartForPeriodRow(r);
                return tbl;
            }
        }

        /// <summary>
        /// Every argument goes to the query unchanged, including the interval settings and
        /// dtLastReceivedDate.
        /// </summary>
        public ChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandleSTickChartData(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate)
        {
            using (fnGetContractQuotesForCandleSTicksChartTableAdapter ta = new fnGetContractQuotesForCandleSTicksChartTableAdapter())
            {
                return ta.GetData(nContractID, dtStart, dtEnd, nIntervalType, nInterval, dtLastReceivedDate);
            }
        }


    }
}
