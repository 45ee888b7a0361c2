using System;
using System.ComponentModel;
using System.Data;
using Npgsql;

namespace GalmeVan.Charts.ChartDataSetTableAdapters
{
    /// <summary>
    /// Fills a table with the rows of one set-returning function of db/schema.sql; the values
    /// go to it as parameters in order.
    /// </summary>
    public abstract class CFunctionTableAdapter : Component
    {
        protected T Fill<T>(T tbl, string strFunction, params object[] values) where T : DataTable
        {
            // DbDataAdapter.Fill opens the closed connection itself and closes it again, so no
            // Open call is needed here.
            using (NpgsqlConnection conn = new NpgsqlConnection(Properties.Settings.Default.ChartConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand())
            {
                string[] arrNames = new string[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    arrNames[i] = "@p" + i;
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                }
                cmd.Connection = conn;
                cmd.CommandText = "SELECT * FROM " + strFunction + "(" + string.Join(", ", arrNames) + ")";
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                    da.Fill(tbl);
            }
            // The table passed in is the one returned, so callers can create it inline.
            return tbl;
        }
    }

    public class fnChartContractsForPeriodTableAdapter : CFunctionTableAdapter
    {
        public ChartDataSet.fnChartContractsForPeriodDataTable GetData(DateTime dtStart, DateTime dtEnd)
        {
            return Fill(new ChartDataSet.fnChartContractsForPeriodDataTable(), "fnChartContractsForPeriod", dtStart, dtEnd);
        }
    }

    public class fnChartForPeriodTableAdapter : CFunctionTableAdapter
    {
        public ChartDataSet.fnChartForPeriodDataTable GetData(DateTime dtStart, DateTime dtEnd)
        {
            return Fill(new ChartDataSet.fnChartForPeriodDataTable(), "fnChartForPeriod", dtStart, dtEnd);
        }
    }

    public class fnGetContractQuotesForCandleSTicksChartTableAdapter : CFunctionTableAdapter
    {
        /// <summary>
        /// The arguments go to the function in this order.
        /// </summary>
        public ChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetData(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate)
        {
            return Fill(new ChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable(), "fnGetContractQuotesForCandleSTicksChart",
                nContractID, dtStart, dtEnd, nIntervalType, nInterval, dtLastReceivedDate);
        }
    }
}
