using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using FutureReports;
using GalmeVan.DataController;
using GalmeVan.Dict;
using GalmeVan.Dict.CurrencyRate;
using GalmeVan.FutureAgreements;
using GalmeVan.FutureMoney;
using GalmeVan.FutureOpPos;
using GalmeVan.FutureOrders;
using GalmeVan.Support;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// The terminal's registers and dictionaries (issue 8) against the exchange stand-in, logged in as trader1 (broker B001).
    /// </summary>
    [Collection("Exchange")]
    public class RegistersTests : IDisposable
    {
        /// <summary>
        /// Shared with FrmMainTests through the "Exchange" collection.
        /// </summary>
        private readonly Server.Exchange.ExchangeHost cHost = ExchangeCollection.Host;

        public RegistersTests()
        {
            // Each test logs in afresh, and Dispose logs out, so no session outlives one test.
            ExchangeCollection.Login();
        }

        public void Dispose()
        {
            ExchangeCollection.Logout();
        }

        /// <summary>Shows the form, sets its date pickers (in order) and presses Оновити; returns the named grid's rows.</summary>
        private static DataGridViewRow[] Rows(Form frm, string strGrid, params DateTime[] dates)
        {
            frm.Show();
            string[] names = { "dtpStart", "dtpOnDate", "dtpEnd", "dtPickStart", "dtPickEnd" };
            // Pickers are collected in the order of names, not their order on the form. The dates
            // fill them from the first one found, so passing more dates than the form has pickers
            // throws.
            var pickers = names.SelectMany(n => frm.Controls.Find(n, true)).Cast<DateTimePicker>().ToArray();
            for (int i = 0; i < dates.Length; i++)
                pickers[i].Value = dates[i];
            Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnRefresh"].PerformClick();
            // Read right after the click: refresh must have filled the grid by the time
            // PerformClick returns.
            return Ui.Find<DataGridView>(frm, strGrid).Rows.Cast<DataGridViewRow>().ToArray();
        }

        [Fact]
        public void CurrencyRatesShowThePeriod()
        {
            using (var frm = new FrmNbuCurrencyRate())
            {
                var rows = Rows(frm, "dtgRates", new DateTime(2026, 12, 5), new DateTime(2026, 12, 10));
                // Sorted, so the order of the rows does not matter.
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
                // With the on-date filter set to 9 December, no margin requirement is listed.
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
                // One second back allows for the file's write-time resolution.
                DateTime t0 = DateTime.Now.AddSeconds(-1);
                Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnExcel"].PerformClick();
                // The temp folder may hold earlier exports, so the latest one written since t0 is
                // taken. Last throws if there is none.
                string strBook = new DirectoryInfo(Path.GetTempPath()).GetFiles("Excel-*.xml").Where(f => f.LastWriteTime >= t0)
                    .OrderBy(f => f.LastWriteTime).Select(f => f.FullName).Last();
                // The SpreadsheetML namespace of the exported workbook.
                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                Assert.Contains(XElement.Load(strBook).Descendants(ss + "Data"), d => d.Value == "260000001");
            }
        }

        /// <summary>Runs an action of the form and closes what it shows: returns the print preview's HTML or the message box's text.</summary>
        private static string Shown(Form frm, Action act)
        {
            string strShown = null;
            // Started before act, so forms shown modally during act are caught. If several are
            // found, the last one's text is returned.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied first, because closing a form changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frm && f.Visible).ToArray())
                    {
                        // Mono's WebBrowser shows nothing and keeps the document stream handed to it in "data".
                        strShown = f is FrmPrint ? Encoding.UTF8.GetString(Ui.Field<MemoryStream>(Ui.Field<WebBrowser>(f, "webBrowser"), "data").ToArray()) : Ui.Field<string>(f, "msgbox_text");
                        if (f is FrmPrint)
                            f.Close();
                        else
                            f.Controls.OfType<Button>().First().PerformClick();
                    }
                };
                timer.Start();
                act();
            }
            return strShown;
        }

        [Fact]
        public void MarginRequirementPrintsHtmlFromTheXslt()
        {
            // The program reads the XSLT beside its exe (Application.StartupPath): here that is the test host's folder.
            string strPrint = Path.Combine(Application.StartupPath, "Print");
            // true only when this test creates the folder, so a folder that already existed is
            // kept.
            bool bPlaced = !Directory.Exists(strPrint);
            Directory.CreateDirectory(Path.Combine(strPrint, "XSLT"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print", "XSLT", "MarginRequirement.xslt"), Path.Combine(strPrint, "XSLT", "MarginRequirement.xslt"), true);
            try
            {
                using (var frm = new FrmMarginReqForAddAssets())
                {
                    frm.Show();
                    string strShown = Shown(frm, () => Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnPrint"].PerformClick());
                    Assert.Contains("<h3 align=\"center\">МАРЖИНАЛЬНА ВИМОГА</h3>", strShown);
                    Assert.Contains("МВ-1/12", strShown);
                }
            }
            finally
            {
                if (bPlaced)
                    Directory.Delete(strPrint, true);
            }
        }

        /// <summary>The broker buys 1 UX-3.27 from its client 101: one agreement, two orders, positions.</summary>
        private static void Cross()
        {
            foreach (bool bIsBuy in new[] { true, false })
            {
                // Buy for the broker (client 0, no code), then sell from client 101, at the same
                // price and quantity, so the two orders meet.
                CFutureOrder cOrder = new CFutureOrder
                {
                    BrokerID = CDataController.BrokerID, ArmID = CDataController.ArmID, Edrpou = "30000001",
                    OrderTypeID = (int)SatCLib.FutureOrderType.Limit, IsBuy = bIsBuy, ContractID = 1, ContractCode = "UX-3.27",
                    Qty = 1, Price = 1000m, IsFromClient = !bIsBuy, ClientID = bIsBuy ? 0 : 101, ClientCode = bIsBuy ? string.Empty : "1234567890"
                };
                string strError;
                // Checked before adding, so a rejected order fails with its own message.
                Assert.True(cOrder.CheckFutureOrder(out strError), strError);
                CDataController.Instance.AddFutureOrder(cOrder.GetFutureOrder(), out strError);
                Assert.Equal(string.Empty, strError);
            }
        }

        /// <summary>Runs a print and returns what the report viewer got: report, shown text (with the parameters), data sources.</summary>
        private static Tuple<string, string, string[]> Printed(Action print)
        {
            Tuple<string, string, string[]> res = null;
            // Registered before the print. res stays null if no preview is shown.
            Ui.WhenShown<FormPrintPreview>(frm =>
            {
                ReportViewer v = Ui.Find<ReportViewer>(frm, "rptViewer");
                res = Tuple.Create(v.LocalReport.ReportEmbeddedResource, Ui.Find<TextBox>(v, "txtReport").Text, v.LocalReport.DataSources.Select(d => d.Name).ToArray());
                frm.Close();
            });
            print();
            return res;
        }

        private static DataGridViewRow[] Grid(Form frm, string strGrid)
        {
            return Ui.Find<DataGridView>(frm, strGrid).Rows.Cast<DataGridViewRow>().ToArray();
        }

        [Fact]
        public void AgreementsShowTodayAndThePeriodWithTotalsAndPrintForBrokerAndClient()
        {
            Cross();
            using (var frm = new FrmAgreements())
            {
                frm.Show();
                Assert.Contains(Grid(frm, "dtgViewAgree"), r => (string)((DataRowView)r.DataBoundItem)["ContractCode"] == "UX-3.27");
                // The -1 row is the totals line.
                Assert.Contains(Grid(frm, "dtgViewTotal"), r => (long)((DataRowView)r.DataBoundItem)["ContractID"] == -1);
                var brok = Printed(() => frm.PrintBrokerReestr(true));
                Assert.Equal("FutureReports.RDLC.AgreeBrok.rdlc", brok.Item1);
                Assert.Contains("ТОВ \"Перший брокер\"", brok.Item2);
                // Intersect allows the report to carry other data sources too.
                Assert.Equal(new[] { "ReportDataSet_AgreementsPrint", "ReportDataSet_fnGetTotalAgreementsCount" }, brok.Item3.Intersect(new[] { "ReportDataSet_AgreementsPrint", "ReportDataSet_fnGetTotalAgreementsCount" }));
                // Index 1 is ClientsOfTraders[0], as the client report assertion shows.
                Ui.Find<ComboBox>(frm, "cmbClient").SelectedIndex = 1;
                var client = Printed(() => frm.PrintBrokerReestr(true));
                Assert.Equal("FutureReports.RDLC.AgreeClient.rdlc", client.Item1);
                Assert.Contains(CGlobals.ClientsOfTraders[0].NameShort, client.Item2);
                // The period tab: the same agreement from the archive call, with its totals.
                Ui.Find<ComboBox>(frm, "cmbClient").SelectedIndex = 0;
                Ui.Find<TabControl>(frm, "tabCtrlAgree").SelectedIndex = 1;
                Assert.Contains(Rows(frm, "dtgViewArc", DateTime.Today, DateTime.Today), r => (string)((DataRowView)r.DataBoundItem)["ContractCode"] == "UX-3.27");
                Assert.Contains(Grid(frm, "dtgViewTotalArc"), r => (long)((DataRowView)r.DataBoundItem)["ContractID"] == -1);
            }
        }

        [Fact]
        public void AgreementsRefreshComesBackAfterAnError()
        {
            Cross();
            using (var frm = new FrmAgreements())
            {
                frm.Show();
                // The server's agreements no longer merge into the form's table: the next load fails.
                DataTable tbl = Ui.Field<DataSet>(frm, "dsIFuture").Tables["AgreementsPrint"];
                tbl.Clear();
                // A non-null column the server's rows never fill makes the next load throw.
                tbl.Columns.Add(new DataColumn("strNotFromServer") { AllowDBNull = false });
                ToolStripItem refresh = Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnRefresh"];
                // The error is shown in a box, and Refresh must be enabled again afterwards.
                Assert.NotNull(Shown(frm, refresh.PerformClick));
                Assert.True(refresh.Enabled);
            }
        }

        [Fact]
        public void OrdersRegisterShowsThePeriodAndPrintsForBrokerAndClient()
        {
            Cross();
            using (var frm = new FrmOrdersReport())
            {
                frm.Show();
                Assert.True(Grid(frm, "dtgViewOrders").Length >= 2);
                Assert.NotEmpty(Grid(frm, "dtgViewTotal"));
                var brok = Printed(() => Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnPrintReestr"].PerformClick());
                Assert.Equal("FutureReports.RDLC.OrdersBrok.rdlc", brok.Item1);
                Assert.Contains("260000001", brok.Item2);
                Ui.Find<ComboBox>(frm, "cmbClient").SelectedIndex = 1;
                var client = Printed(() => Ui.Find<ToolStrip>(frm, "tStrip").Items["tsBtnPrintReestr"].PerformClick());
                Assert.Equal("FutureReports.RDLC.OrdersClient.rdlc", client.Item1);
                Assert.Contains(CGlobals.ClientsOfTraders[0].NameShort, client.Item2);
            }
        }

        [Fact]
        public void DepoPositionsShowThePeriodAndPrintForBrokerAndClient()
        {
            Cross();
            using (var frm = new FrmFutureDepoOpPos())
            {
                frm.Show();
                Assert.Contains(Grid(frm, "dtgViewOpPos"), r => (string)((DataRowView)r.DataBoundItem)["Acc"] == "260000001");
                ToolStripDropDownButton print = Ui.Find<ToolStrip>(frm, "toolStrip").Items.OfType<ToolStripDropDownButton>().Single(b => b.Name == "tsmiPrint");
                Assert.Equal("FutureReports.RDLC.OpenPosBrok.rdlc", Printed(() => print.DropDownItems["tsmiBtnPrintReestr"].PerformClick()).Item1);
                // The client picker is closed with its only button, which picks
                // ClientsOfTraders[0].
                Ui.WhenShown<FrmtClientsOfTrader>(f => f.Controls.OfType<Button>().Single().PerformClick());
                var client = Printed(() => print.DropDownItems["tsmiBtnPrintClientReestr"].PerformClick());
                Assert.Equal("FutureReports.RDLC.OpenPosClient.rdlc", client.Item1);
                Assert.Contains(CGlobals.ClientsOfTraders[0].NameShort, client.Item2);
            }
        }

        [Fact]
        public void DictionariesListContractsAndClients()
        {
            using (var frmContracts = new FrmFutureContracts())
            using (var frmClients = new FrmtClientsOfTrader())
            {
                frmContracts.Show();
                frmClients.Show();
                Assert.Equal(CGlobals.FutureContracts.Count, frmContracts.Controls.OfType<DataGridView>().Single().Rows.Count);
                Assert.Equal(CGlobals.ClientsOfTraders.Count, frmClients.Controls.OfType<DataGridView>().Single().Rows.Count);
                // Opened as a dictionary, not as a picker, the client list has no button.
                Assert.Empty(frmClients.Controls.OfType<Button>());
            }
        }
    }
}
