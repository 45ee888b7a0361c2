using System;
using GalmeVan.Charts;

namespace GalmeVan.DataController
{
    /// <summary>
    /// Chart data for 004's chart forms: the exchange's IFutureChartDataSet tables handed over as
    /// the ChartDataSet tables the chart delegates return (both datasets hold the same columns;
    /// the generated tables' constructors are internal, so each comes from a new ChartDataSet).
    /// </summary>
    public sealed partial class CDataController
    {
        public ChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(DateTime dtStart, DateTime dtEnd)
        {
            ChartDataSet.fnChartContractsForPeriodDataTable tbl = new ChartDataSet().fnChartContractsForPeriod;
            tbl.Merge(cSvcClient.GetContractsForChart(dtStart, dtEnd));
            return tbl;
        }

        public ChartDataSet.fnChartForPeriodDataTable GetVolumeChart(long nContractID, DateTime dtStart, DateTime dtEnd)
        {
            ChartDataSet.fnChartForPeriodDataTable tbl = new ChartDataSet().fnChartForPeriod;
            tbl.Merge(cSvcClient.GetVolumeChart(nContractID, dtStart, dtEnd));
            return tbl;
        }

        public ChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandlestickChart(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate)
        {
            ChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable tbl = new ChartDataSet().fnGetContractQuotesForCandleSTicksChart;
            tbl.Merge(cSvcClient.GetCandlestickChart(nContractID, dtStart, dtEnd, nIntervalType, nInterval, dtLastReceivedDate));
            return tbl;
        }
    }
}
