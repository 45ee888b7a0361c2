using System;
using System.Data;

namespace GalmeVan.Charts
{
    // The chart forms read columns by name, so both ChartDataSet tables (004) and the
    // terminal's IFutureChartDataSet tables (003) bind to these delegates.
    public delegate DataTable GetContractsForChartDelegate(DateTime dtStart, DateTime dtEnd);
    public delegate DataTable GetVolumeChartDataDelegate(long nContractID, DateTime dtStart, DateTime dtEnd);
    public delegate DataTable GetCandleSTickChartDataDelegate(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate);
}
