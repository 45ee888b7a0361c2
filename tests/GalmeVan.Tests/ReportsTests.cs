using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FutureReports;
using FutureReports.ExportFiles;
using FutureReports.ReportData;
using FutureReports.ToExcel;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace GalmeVan.Tests
{
    public class ReportsTests
    {
        /// <summary>
        /// These are all the parameters the broker reports are given. The stepwise test passes only
        /// dtStart and dtEnd, and rendering then stops at strBrokerID.
        /// </summary>
        private static readonly string[] Brok = { "dtStart", "dtEnd", "strBrokerID", "strBrokerEdrpou", "strBrokerName", "strBrokerAcc" };

        private static ReportParameter[] Params(params string[] names)
        {
            // Each value is its parameter's name plus "-value", so a test can find a given
            // parameter in the rendered text, e.g. "strBrokerName-value".
            return names.Select(n => new ReportParameter(n, n + "-value")).ToArray();
        }

        /// <summary>
        /// Only AgreementsPrint gets a row. Every other table of the set stays empty, and the
        /// preview must still bind them.
        /// </summary>
        private static ReportDataSet Agreements()
        {
            var rds = new ReportDataSet();
            var r = rds.AgreementsPrint.NewAgreementsPrintRow();
            r.AgreementID = 101; r.ContractCode = "UX-3.25"; r.Qty = 5; r.Price = 1234.5m; r.AgreeDate = new DateTime(2026, 3, 2);
            rds.AgreementsPrint.AddAgreementsPrintRow(r);
            return rds;
        }

        private static string Shown(Form frm)
        {
            // The viewer's rendered text is read from its child text box txtReport, so both
            // control names must match what the form creates.
            return Ui.Find<TextBox>(Ui.Find<ReportViewer>(frm, "rptViewer"), "txtReport").Text;
        }

        private static void Press(Form frm, string strStrip, string strItem)
        {
            // The item is looked up by name. A wrong name returns null and fails here with a
            // NullReferenceException rather than pressing nothing.
            Ui.Find<ToolStrip>(frm, strStrip).Items[strItem].PerformClick();
        }

        [Fact]
        public void PreviewBindsAnEmptyTotalsTableAndShowsTheParameters()
        {
            // With true the form binds data and parameters as it is shown. The stepwise test
            // passes false and drives the same steps from the toolbar.
            using (ReportDataSet rds = Agreements())
            using (var frm = new FormPrintPreview(rds, Params(Brok), "AgreeBrok.rdlc", true))
            {
                frm.Show();
                LocalReport rpt = Ui.Find<ReportViewer>(frm, "rptViewer").LocalReport;
                Assert.NotNull(rpt.DataSources["ReportDataSet_AgreementsPrint"]);
                // The totals table has no rows, yet it is expected among the data sources.
                Assert.NotNull(rpt.DataSources["ReportDataSet_fnGetTotalAgreementsCount"]);
                Assert.Contains("strBrokerName-value", Shown(frm));
                Assert.Contains("UX-3.25", Shown(frm));
                frm.Close();
            }
        }

        [Fact]
        public void StepwisePreviewReportsAMissingParameterAndBindsEachTableOnce()
        {
            using (ReportDataSet rds = Agreements())
            using (var frm = new FormPrintPreview(rds, Params("dtStart", "dtEnd"), "AgreeBrok.rdlc", false))
            {
                frm.Show();
                Press(frm, "tStrip", "tsBtnInitReportDataSrc");
                // This is pressed a second time on purpose. Repeating the init must not bind the
                // tables again, so the count stays at 5.
                Press(frm, "tStrip", "tsBtnInitReportDataSrc");
                Assert.Equal(5, Ui.Find<ReportViewer>(frm, "rptViewer").LocalReport.DataSources.Count);
                Press(frm, "tStrip", "tsBtnSetParams");
                Press(frm, "tStrip", "tsBtnRefreshReport");
                // Only dtStart and dtEnd were given, so the viewer shows the error for strBrokerID
                // instead of the report.
                Assert.Equal("The 'strBrokerID' parameter is missing a value", Shown(frm));
                frm.Close();
            }
        }

        [Fact]
        public void PositionsTablePrintsThroughItsOwnBindingSource()
        {
            var tbl = new DataTable("fnGetDepoOsvFull");
            tbl.Columns.Add("ContractCode", typeof(string));
            tbl.Columns.Add("A_After", typeof(long));
            tbl.Columns.Add("VarMrg", typeof(decimal));
            tbl.Rows.Add("UX-9.25", 7L, 10m);
            // This overload takes a bare DataTable rather than a ReportDataSet. The table's three
            // columns are enough for the contract code to be printed.
            using (var frm = new FormPrintPreview(tbl, Params(Brok), "OpenPosBrok.rdlc"))
            {
                frm.Show();
                Assert.Contains("UX-9.25", Shown(frm));
                frm.Close();
            }
        }

        [Fact]
        public void SaveRptAsFileWritesTheRowsAndReturnsThePath()
        {
            using (var ds = new ReportDataSet())
            {
                ds.OrdersPrint.AddOrdersPrintRow(DateTime.Today, "17 09:30", "LMT", "UX-6.25", "Купівля", "Виконана", DateTime.Now, 3, 99m, "UAH", "", "", "");
                // No extension is given. The test expects the file at strFile + ".txt", and strMsg
                // carries that path on success and the error text on failure.
                string strFile = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid());
                Assert.True(CExport.SaveRptAsFile(CExport.PDF, ds, Params(Brok), "OrdersBrok.rdlc", strFile, false, out string strMsg), strMsg);
                Assert.Equal(strFile + ".txt", strMsg);
                Assert.Contains("17 09:30 | LMT | UX-6.25", File.ReadAllText(strMsg));
                File.Delete(strMsg);
            }
        }

        [Fact]
        public void SaveRptAsFileReportsAFailedRenderingAsFalse()
        {
            using (var ds = new ReportDataSet())
            {
                string strFile = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid());
                // With only dtStart the rendering fails. The method reports this as false with the
                // message rather than throwing.
                Assert.False(CExport.SaveRptAsFile(CExport.PDF, ds, Params("dtStart"), "OrdersBrok.rdlc", strFile, false, out string strMsg));
                Assert.Contains("parameter is missing a value", strMsg);
            }
        }

        [Fact]
        public void ExportOfAnEmptyTableKeepsTheCulture()
        {
            // The thread culture is restored in finally, so a failed assert cannot leave uk-UA on
            // the thread for later tests.
            var ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("uk-UA");
                // Both exports must leave the thread culture as they found it, even with no rows
                // and a null register.
                Assert.True(new COsvToExcel(DateTime.Today, new DataTable(), null).ToExel(out string strMsg));
                Assert.Equal("uk-UA", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                Assert.True(new COsvToExcel(DateTime.Today, DateTime.Today, "B1", "", "", "", null, null).ToExelByPeriod(out strMsg));
                Assert.Equal("uk-UA", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        [Fact]
        public void OsvByPeriodFillsBothSheetsAndGreysBlockedAccounts()
        {
            var osv = new DataTable();
            // Column types must be what the exporter reads: OnDate DateTime, IsBlock bool, Acc
            // string, the rest decimal. The int 0 and 1 values in the row are converted to decimal
            // by the DataTable.
            foreach (string c in "OnDate SessionNum Acc IsBlock A_Before P_Before Dt Ct A_After P_After TradeResult".Split(' '))
                osv.Columns.Add(c, c == "OnDate" ? typeof(DateTime) : c == "IsBlock" ? typeof(bool) : c == "Acc" ? typeof(string) : typeof(decimal));
            osv.Rows.Add(new DateTime(2026, 3, 2), 1, "2600123", true, 1234.5m, 0, 0, 0, 1234.5m, 0, 0);
            var reestr = new DataTable();
            foreach (string c in "MoveDate IsBlock Account MoneyIn Description".Split(' '))
                reestr.Columns.Add(c, c == "MoveDate" ? typeof(DateTime) : c == "IsBlock" ? typeof(bool) : c == "MoneyIn" ? typeof(decimal) : typeof(string));
            reestr.Rows.Add(new DateTime(2026, 3, 2, 10, 0, 0), true, "2600123", 500m, "Внесення");
            reestr.Rows.Add(new DateTime(2026, 3, 2, 11, 0, 0), false, "2600456", 20m, "Внесення");
            // t0 lies one second back, so a file written within the same second still passes the
            // >= check. newest() picks the latest Excel-*.xml in the temp folder written since
            // then.
            DateTime t0 = DateTime.Now.AddSeconds(-1);
            Func<string> newest = () => new DirectoryInfo(Path.GetTempPath()).GetFiles("Excel-*.xml")
                .Where(f => f.LastWriteTime >= t0).OrderBy(f => f.LastWriteTime).Select(f => f.FullName).LastOrDefault();

            var exp = new COsvToExcel(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), "B1", "12345678", "Брокер", "2600999", osv, reestr);
            Assert.True(exp.ToExelByPeriod(out string strMsg), strMsg);
            // Rows and cells are found by their ss:Index attribute, so the workbook must carry an
            // explicit Index on every row and cell used here.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement book = XElement.Load(newest());
            Func<string, int, int, XElement> cell = (sheet, r, c) => book.Elements(ss + "Worksheet").Single(w => (string)w.Attribute(ss + "Name") == sheet)
                .Descendants(ss + "Row").Single(x => (int)x.Attribute(ss + "Index") == r).Elements(ss + "Cell").Single(x => (int)x.Attribute(ss + "Index") == c);
            // This yields the Interior colour of the cell's style, or null when that style has no
            // Interior.
            Func<XElement, string> grey = x => (string)book.Descendants(ss + "Style").Single(s => (string)s.Attribute(ss + "ID") == (string)x.Attribute(ss + "StyleID"))
                .Element(ss + "Interior")?.Attribute(ss + "Color");
            // On the balance sheet the header is row 8 and the first account is row 9. Column 3
            // holds the account and column 5 the A_Before amount, written with a dot.
            Assert.Equal("Рахунок", cell("Обігово-сальдова відомість", 8, 3).Value);
            Assert.Equal("2600123", cell("Обігово-сальдова відомість", 9, 3).Value);
            Assert.Equal("1234.5", cell("Обігово-сальдова відомість", 9, 5).Value);
            // On the register sheet the header is row 4. Row 5 is the blocked 2600123 and must be
            // grey; row 6 is the unblocked 2600456 and has no fill.
            Assert.Equal("Зарахування", cell("Реєстр операцій", 4, 8).Value);
            Assert.Equal("#D3D3D3", grey(cell("Реєстр операцій", 5, 6)));
            Assert.Null(grey(cell("Реєстр операцій", 6, 6)));

            // Each export writes a new file. Deleting the previous one keeps newest() from
            // returning it again.
            File.Delete(newest());
            Assert.True(new COsvToExcel(DateTime.Today, osv, reestr).ToExel(out strMsg), strMsg);
            book = XElement.Load(newest());
            XElement col = book.Elements(ss + "Worksheet").Single(w => (string)w.Attribute(ss + "Name") == "Реєстр обліку ГК")
                .Descendants(ss + "Column").Single(x => (int)x.Attribute(ss + "Index") == 5);   // A_Before
            Assert.Equal("#,##0.00", (string)book.Descendants(ss + "Style").Single(s => (string)s.Attribute(ss + "ID") == (string)col.Attribute(ss + "StyleID"))
                .Element(ss + "NumberFormat").Attribute(ss + "Format"));
            File.Delete(newest());
            // Without a register the by-period export returns false.
            Assert.False(new COsvToExcel(DateTime.Today, DateTime.Today, "B1", "", "", "", osv, null).ToExelByPeriod(out strMsg));
            Assert.NotNull(newest());   // a failed register still hands the workbook to the user
            File.Delete(newest());
        }

        [Fact]
        public void ShowDataSetStepsThroughTheTables()
        {
            using (ReportDataSet rds = Agreements())
            using (var frm = new FrmShowDataSet(rds))
            {
                frm.Show();
                // The first press lands on AgreementsPrint, so the form starts before the first
                // table.
                Press(frm, "toolStrip", "tsBtnShowNextTable");
                Assert.Equal("AgreementsPrint", Ui.Find<TextBox>(frm, "txtTableName").Text);
                Assert.Equal(1, Ui.Find<DataGridView>(frm, "dtgView").Rows.Count);
                // After Count - 1 more presses the last table is shown. One further press wraps
                // back to the first.
                for (int i = 1; i < rds.Tables.Count; i++) Press(frm, "toolStrip", "tsBtnShowNextTable");
                Assert.Equal("fnGetDepoOsvFull", Ui.Find<TextBox>(frm, "txtTableName").Text);
                Press(frm, "toolStrip", "tsBtnShowNextTable");
                Assert.Equal("AgreementsPrint", Ui.Find<TextBox>(frm, "txtTableName").Text);
                frm.Close();
            }
        }
    }
}
