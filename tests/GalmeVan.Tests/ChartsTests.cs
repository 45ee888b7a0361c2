using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalmeVan.Charts;
using Xunit;
using ZedGraph;

namespace GalmeVan.Tests
{
    using FrmMain = GalmeVan.Charts.FrmMain;

    /// <summary>Needs the database of GalmeVan.Charts/db/start-db.sh (its sample agreements are dated from today).</summary>
    public class ChartsTests
    {
        /// <summary>
        /// Taken once, so every expected day offset and time below is measured from the same
        /// midnight the queries use.
        /// </summary>
        private static readonly DateTime dtToday = DateTime.Today;

        [Fact]
        public void ContractsAreThoseTradedInThePeriod()
        {
            var tbl = new FrmMain().GetContractsForChart(dtToday.AddDays(-7), dtToday.AddDays(1));
            // Only the two contracts traded in the week up to tomorrow are returned, in this
            // order.
            Assert.Equal(new[] { "USD-12.26", "UX-12.26" }, tbl.Cast<ChartDataSet.fnChartContractsForPeriodRow>().Select(r => r.ContractCode));
        }

        [Fact]
        public void VolumeIsSummedPerDayForTheGivenContractOnly()
        {
            var tbl = new FrmMain().GetVolumeChartData(1, dtToday.AddDays(-7), dtToday.AddDays(1));
            // Each string is "ContractID dayOffset Qty Sum": "1 -2 8 806" is contract 1, two days
            // ago, 8 lots for 806. Rows of other contracts must not appear.
            Assert.Equal(new[] { "1 -2 8 806", "1 -1 4 404", "1 0 17 1748" },
                tbl.Cast<ChartDataSet.fnChartForPeriodRow>().Select(r => $"{r.ContractID} {(r.Dt - dtToday).Days} {r.Qty} {r.AgreeSum:0.##}"));
        }

        [Fact]
        public void CandlesHoldOpenHighLowCloseFromTheLastReceivedOn()
        {
            // The last argument is the time to read from: with 10:15, the 10:00 candle is left out
            // and only later ones come back.
            var tbl = new FrmMain().GetCandleSTickChartData(1, dtToday, dtToday.AddDays(1), 0, 15, dtToday.AddHours(10).AddMinutes(15));
            Assert.Equal(new[] { "10:15 104 104 104 104 2", "10:45 106 106 106 106 5" },
                tbl.Cast<ChartDataSet.fnGetContractQuotesForCandleSTicksChartRow>().Select(r => $"{r.Dt:HH:mm} {r.PriceOpen:0} {r.PriceHigh:0} {r.PriceLow:0} {r.PriceClose:0} {r.Qty}"));
            // Reading from midnight returns the whole first candle, 10:00 to 10:15.
            var c = new FrmMain().GetCandleSTickChartData(1, dtToday, dtToday.AddDays(1), 0, 15, dtToday)[0];
            Assert.Equal("10:00 100 105 99 103 10", $"{c.Dt:HH:mm} {c.PriceOpen:0} {c.PriceHigh:0} {c.PriceLow:0} {c.PriceClose:0} {c.Qty}");
            // A period starting within a candle (10:05, as the form passes it) keeps that candle's agreements from 10:05 on.
            c = new FrmMain().GetCandleSTickChartData(1, dtToday.AddMinutes(605), dtToday.AddDays(1), 0, 15, dtToday.AddMinutes(605))[0];
            // The agreements before 10:05 drop out: the open moves from 100 to 105 and Qty from 10
            // to 8, while high, low and close stay.
            Assert.Equal("10:00 105 105 99 103 8", $"{c.Dt:HH:mm} {c.PriceOpen:0} {c.PriceHigh:0} {c.PriceLow:0} {c.PriceClose:0} {c.Qty}");
        }

        /// <summary>
        /// A single contract, ID 7, so the form selects it on load.
        /// </summary>
        private static DataTable Contracts()
        {
            var tbl = new ChartDataSet().fnChartContractsForPeriod;
            tbl.AddfnChartContractsForPeriodRow(7, "UX-12.26", "Індекс");
            return tbl;
        }

        [Fact]
        public void VolumeChartDrawsTheReturnedDays()
        {
            using (var frm = new FrmVolumeChart())
            {
                // The handler ignores the requested period and always returns these two days.
                frm.evtContractsDataLoad += (s, e) => Contracts();
                frm.evtChartDataLoad += (id, s, e) =>
                {
                    var tbl = new ChartDataSet().fnChartForPeriod;
                    tbl.AddfnChartForPeriodRow(id, "UX-12.26", dtToday.AddDays(-1), 4, 400);
                    tbl.AddfnChartForPeriodRow(id, "UX-12.26", dtToday, 17, 1700);
                    return tbl;
                };
                frm.Show();
                var curve = Ui.Find<ZedGraphControl>(frm, "zgcChart").GraphPane.CurveList.Single();
                // The curve plots Qty (4 and 17), not the sum.
                Assert.Equal(new[] { 4.0, 17.0 }, Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y));
                // X holds an XDate, which converts back to the row's date.
                Assert.Equal(dtToday, XDate.XLDateToDateTime(curve.Points[1].X));
            }
        }

        [Fact]
        public void CandleChartDrawsCandlesAndRefreshesFromTheLastOne()
        {
            var lstAsked = new List<DateTime>();
            bool bFail = false;
            using (var frm = new FrmCandlesTickChart())
            {
                frm.evtContractsDataLoad += (s, e) => Contracts();
                frm.evtChartDataLoad += (id, s, e, t, n, dtLast) =>
                {
                    if (bFail) throw new InvalidOperationException("no database");
                    lstAsked.Add(dtLast);
                    var tbl = new ChartDataSet().fnGetContractQuotesForCandleSTicksChart;
                    // Only the first load returns the 10:00 candle. Later loads return just the
                    // last candle, so the chart must keep the earlier candle and replace the last
                    // one.
                    if (lstAsked.Count == 1)
                        tbl.AddfnGetContractQuotesForCandleSTicksChartRow(id, dtToday.AddHours(10), 100, 105, 99, 103, 10);
                    // The close is 102 plus the call count, so a refreshed candle can be told
                    // apart from the first load's.
                    tbl.AddfnGetContractQuotesForCandleSTicksChartRow(id, dtToday.AddHours(11), 104, 107, 101, 102 + lstAsked.Count, 2);
                    return tbl;
                };
                frm.Show();
                Assert.Equal(7, frm.ContractID);
                Ui.Click(frm, "btnRefresh");
                // The first load starts seven days back, and the refresh starts from the last
                // candle's time, 11:00.
                Assert.Equal(new[] { dtToday.AddDays(-7), dtToday.AddHours(11) }, lstAsked);
                var pts = (StockPointList)Ui.Find<ZedGraphControl>(frm, "zgcChart").GraphPane.CurveList.Single().Points;
                // The second candle closes at 104, the value from the second call, so the refresh
                // replaced it rather than appending it.
                Assert.Equal(new[] { "100 105 99 103", "104 107 101 104" }, pts.Select(p => $"{p.Open} {p.High} {p.Low} {p.Close}"));

                // A failed refresh stops the 10-second refresh (after its message), the next good one starts it again.
                var tmrRefresh = Ui.Field<Timer>(frm, "tmrRefresh");
                var lstBoxes = new List<string>();
                // Message boxes shown inside this block are answered and their texts collected.
                using (Ui.AnswerModals(lstBoxes))
                {
                    bFail = true;
                    Ui.Click(frm, "btnRefresh");
                    Assert.False(tmrRefresh.Enabled);
                    bFail = false;
                    Ui.Click(frm, "btnRefresh");
                }
                Assert.True(tmrRefresh.Enabled);
                Assert.Equal(new[] { "MessageBoxForm: no database" }, lstBoxes);
            }
        }

        [Fact]
        public void ChartsProgramStartsWithFrmMain()
        {
            string strTitle = null;
            Ui.WhenShown<FrmMain>(frm => { strTitle = frm.Text; frm.Close(); });
            // Runs the program's Main; closing the form on show lets Application.Run return.
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("Строковий ринок - Графіки", strTitle);
        }
    }
}
