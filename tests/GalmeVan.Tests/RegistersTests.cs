using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using GalmeVan.DataController;
using GalmeVan.Dict.CurrencyRate;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// The terminal's registers and dictionaries (issue 8) against the exchange stand-in, logged in as trader1 (broker B001).
    /// </summary>
    [Collection("Exchange")]
    public class RegistersTests : IDisposable
    {
        private readonly Server.Exchange.ExchangeHost cHost = ExchangeCollection.Host;

        public RegistersTests()
        {
            // A form created on this thread would install WinForms' context, and the forms call WCF synchronously.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
            CDataController.ArmID = "ARM001";
            string strMsg;
            Assert.True(BITx509Service.CryptoService.CheckPin(BITx509Service.TokenCommon.TokenMediaType.MEDIA_REMOVABLE, "12345678", 0, out strMsg), strMsg);
            Assert.True(CDataController.Instance.Login("trader1", "1111", null, out strMsg), strMsg);
        }

        public void Dispose()
        {
            string strMsg;
            CDataController.Instance.Logout(out strMsg);
        }

        /// <summary>Shows the form, sets its date pickers (in order) and presses Оновити; returns the named grid's rows.</summary>
        private static DataGridViewRow[] Rows(Form frm, string strGrid, params DateTime[] dates)
        {
            frm.Show();
            string[] names = { "dtpStart", "dtpOnDate", "dtpEnd" };
            var pickers = names.SelectMany(n => frm.Controls.Find(n, true)).Cast<DateTimePicker>().ToArray();
            for (int i = 0; i < dates.Length; i++)
                pickers[i].Value = dates[i];
            Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnRefresh"].PerformClick();
            return Ui.Find<DataGridView>(frm, strGrid).Rows.Cast<DataGridViewRow>().ToArray();
        }

        [Fact]
        public void CurrencyRatesShowThePeriod()
        {
            using (var frm = new FrmNbuCurrencyRate())
            {
                var rows = Rows(frm, "dtgRates", new DateTime(2026, 12, 5), new DateTime(2026, 12, 10));
                Assert.Equal(new[] { 41.55m, 45.10m }, rows.Select(r => (decimal)r.Cells["Rate"].Value).OrderBy(x => x));
            }
        }

        [Fact]
        public void ContractQuotesShowTheDate()
        {
            using (var frm = new FrmContractQuotes())
            {
                var rows = Rows(frm, "dtgQuotes", new DateTime(2026, 12, 10));
                Assert.Contains(rows, r => (string)r.Cells["ContractCode"].Value == "USD-6.27" && (decimal)r.Cells["PriceClose"].Value == 41.50m);
            }
        }

        [Fact]
        public void MarginRequirementsAreTheBrokers()
        {
            using (var frm = new FrmMarginReq())
            {
                frm.Show();
                var rows = Ui.Find<DataGridView>(frm, "dtgMarg").Rows.Cast<DataGridViewRow>().ToArray();
                Assert.Equal(new object[] { "B001" }, rows.Select(r => r.Cells["BrokerID"].Value).ToArray());
                Ui.Find<CheckBox>(frm, "chkOnDate").Checked = true;
                Assert.Empty(Rows(frm, "dtgMarg", new DateTime(2026, 12, 9)));
            }
        }

        [Fact]
        public void OsvShowsThePeriodAndExports()
        {
            using (var frm = new FrmOsvByPeriod())
            {
                frm.TEST();
                var rows = Rows(frm, "dtgOsv", DateTime.Today, DateTime.Today);
                Assert.Equal(2, rows.Length);
                Assert.Contains(Ui.Find<DataGridView>(frm, "dtgMove").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Description"].Value == "Залишок на початок торгової сесії");
                DateTime t0 = DateTime.Now.AddSeconds(-1);
                Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnExcel"].PerformClick();
                string strBook = new DirectoryInfo(Path.GetTempPath()).GetFiles("Excel-*.xml").Where(f => f.LastWriteTime >= t0)
                    .OrderBy(f => f.LastWriteTime).Select(f => f.FullName).Last();
                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                Assert.Contains(XElement.Load(strBook).Descendants(ss + "Data"), d => d.Value == "260000001");
            }
        }
    }
}
