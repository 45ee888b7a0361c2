using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace GalmeVan.Charts
{
    /// <summary>
    /// Trade volume per day of one contract, chosen from the contracts traded in the period.
    /// </summary>
    public partial class FrmVolumeChart : Form
    {
        #region Events

        public event GetContractsForChartDelegate evtContractsDataLoad;
        public event GetVolumeChartDataDelegate evtChartDataLoad;

        #endregion Events

        #region Form's service part

        public FrmVolumeChart()
        {
            InitializeComponent();
            // The ValueChanged this raises finds no evtContractsDataLoad handler yet, so nothing
            // loads.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today.AddDays(1);

            GraphPane pane = zgcChart.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = "Дата";
            pane.YAxis.Title.Text = "Кількість";
            // Days are placed side by side, so days without trades leave no gap.
            pane.XAxis.Type = AxisType.DateAsOrdinal;
            pane.XAxis.Scale.Format = "dd.MM.yyyy";
        }

        private void FrmVolumeChart_Load(object sender, EventArgs e)
        {
            LoadContracts();
        }

        #endregion Form's service part

        #region Data

        private void LoadContracts()
        {
            if (evtContractsDataLoad == null)
                return;
            try
            {
                // A new DataSource does not raise SelectionChangeCommitted, so the chart is loaded
                // here.
                cmbContract.DataSource = evtContractsDataLoad(dtpStart.Value, dtpEnd.Value);
                LoadChart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void LoadChart()
        {
            GraphPane pane = zgcChart.GraphPane;
            // Curves are cleared first, so with no handler or no selected contract the chart is
            // left empty.
            pane.CurveList.Clear();
            if (evtChartDataLoad != null && cmbContract.SelectedValue is long nContractID)
            {
                PointPairList lstPoints = new PointPairList();
                // One bar per row, with Dt as the day and Qty as the height.
                foreach (DataRow r in evtChartDataLoad(nContractID, dtpStart.Value, dtpEnd.Value).Rows)
                    lstPoints.Add(new XDate((DateTime)r["Dt"]), Convert.ToDouble(r["Qty"]));
                pane.AddBar(cmbContract.Text, lstPoints, Color.SteelBlue);
            }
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
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        #endregion Controls' events
    }
}
