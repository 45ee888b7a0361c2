using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.FutureMarket;
using GalmeVan.FutureOpPos;
using GalmeVan.FutureOrders;
using GalmeVan.Support;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// The trading screens (market, order ticket, own orders, positions, tape, money limit) driven as
    /// a user would, against the exchange stand-in hosted in-process; trader1 (ARM001) is logged in.
    /// </summary>
    [Collection("Exchange")]
    public class TradingTests : IDisposable
    {
        /// <summary>
        /// xUnit runs the Exchange collection one test at a time. Orders and positions left on the
        /// server carry over between tests, so tests compare before and after figures or search for
        /// their own rows instead of counting.
        /// </summary>
        private readonly Server.Exchange.ExchangeHost cHost = ExchangeCollection.Host;
        /// <summary>The texts of the message boxes (and unhandled-error dialogs) the user answered during the test.</summary>
        private readonly List<string> lstBoxes = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread. It keeps firing while a modal box pumps
        /// messages, and answers boxes that would otherwise block the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer tmrBoxes = new System.Windows.Forms.Timer { Interval = 50 };

        public TradingTests()
        {
            ExchangeCollection.Login();
            tmrBoxes.Tick += (s, e) =>
            {
                // The box form is matched by type name and its text read from a private field. If
                // either name changes, GetField returns null and the tick throws.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is ThreadExceptionDialog || f.GetType().Name == "MessageBoxForm")).ToList())
                {
                    // A box already given a result may still be showing on the next tick.
                    // Recording only those without a result lists each box once.
                    if (frm.DialogResult == DialogResult.None)
                        lstBoxes.Add(frm is ThreadExceptionDialog ? string.Join(" ", frm.Controls.Cast<Control>().Select(c => c.Text))
                            : (string)frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm));
                    // Ignore lets the application carry on past an unhandled error; OK closes an
                    // ordinary box.
                    frm.DialogResult = frm is ThreadExceptionDialog ? DialogResult.Ignore : DialogResult.OK;
                }
            };
            tmrBoxes.Start();
        }

        public void Dispose()
        {
            tmrBoxes.Dispose();
            ExchangeCollection.Logout();
            // The list is copied because disposing changes OpenForms. Every form still open is
            // disposed so none survives into the next test.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                frm.Dispose();
        }

        /// <summary>
        /// This reaches private handlers by name. A misspelt name makes GetMethod return null and
        /// Invoke throw.
        /// </summary>
        private static void Call(object obj, string strName, params object[] args) =>
            obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);

        /// <summary>The grid's rows as the user sees them: DataPropertyName → shown value.</summary>
        private static object[] Column(DataGridView dgv, string strProperty)
        {
            DataGridViewColumn col = dgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == strProperty);
            return Enumerable.Range(0, dgv.RowCount).Select(i => dgv.Rows[i].Cells[col.Index].Value).ToArray();
        }

        private static int Row(DataGridView dgv, string strProperty, object value) =>
            Array.FindIndex(Column(dgv, strProperty), v => Equals(Convert.ToString(v), Convert.ToString(value)));

        /// <summary>The first grid row whose shown values (by DataPropertyName) pass fnWhich, or -1.</summary>
        private static int Find(DataGridView dgv, Func<Func<string, object>, bool> fnWhich) =>
            Enumerable.Range(0, dgv.RowCount).Where(i => fnWhich(p => dgv.Rows[i].Cells[dgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == p).Index].Value)).DefaultIfEmpty(-1).First();

        /// <summary>
        /// Null and DBNull count as no match. Convert.ToDecimal would turn null into 0 and throw on
        /// DBNull.
        /// </summary>
        private static bool Is(object value, decimal fValue) => !(value is DBNull) && value != null && Convert.ToDecimal(value) == fValue;

        /// <summary>
        /// A positive nClientID makes this a client order with a fixed client code. 0 sends the
        /// trader's own order.
        /// </summary>
        private static void Send(long nContractID, string strCode, bool bIsBuy, long nQty, decimal fPrice, int nClientID = 0)
        {
            CFutureOrder cOrder = new CFutureOrder
            {
                BrokerID = CDataController.BrokerID, ArmID = CDataController.ArmID, Edrpou = "30000001",
                OrderTypeID = (int)SatCLib.FutureOrderType.Limit, IsBuy = bIsBuy, ContractID = nContractID, ContractCode = strCode,
                Qty = nQty, Price = fPrice, IsFromClient = nClientID > 0, ClientID = nClientID, ClientCode = nClientID > 0 ? "1234567890" : string.Empty
            };
            string strError;
            CDataController.Instance.AddFutureOrder(cOrder.GetFutureOrder(), out strError);
            // A refusal shows only in strError, and empty means accepted.
            Assert.Equal(string.Empty, strError);
        }

        /// <summary>Client 101 sells and trader1 buys nQty UX-3.27 at fPrice: one agreement.</summary>
        private static void Pair(decimal fPrice, long nQty)
        {
            // The client's sell goes in first, so the buy at the same price and quantity meets it.
            Send(1, "UX-3.27", false, nQty, fPrice, 101);
            Send(1, "UX-3.27", true, nQty, fPrice);
        }

        /// <summary>
        /// Only a visible cell can become CurrentCell; a hidden one throws.
        /// </summary>
        private static void Select(DataGridView dgv, int nRow) => dgv.CurrentCell = dgv.Rows[nRow].Cells.Cast<DataGridViewCell>().First(c => c.Visible);

        private static void Click(Form frm, string strItem) => Ui.Field<ToolStripItem>(frm, strItem).PerformClick();

        /// <summary>The order ticket as the user fills it (combo values, texts), then Так.</summary>
        private static void Ok(FrmFutureOrder frm, params object[] nameValues)
        {
            // The arguments alternate control name and value. Combos take SelectedValue, every
            // other control takes Text.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                Control ctrl = Ui.Find<Control>(frm, (string)nameValues[i]);
                if (ctrl is ComboBox) ((ComboBox)ctrl).SelectedValue = nameValues[i + 1];
                else ctrl.Text = (string)nameValues[i + 1];
            }
            // This runs the Validating handlers, as a user leaving each field would.
            frm.ValidateChildren();
            Ui.Click(frm, "btnOk");
            if (frm.Visible)
                Ui.Click(frm, "btnCancel");   // refused: the test fails on what it waits for instead of hanging
        }

        /// <summary>The server's own figures: available money and a position (A_After - P_After) of UX-3.27.</summary>
        private static Tuple<decimal, long> Figures(string strAcc)
        {
            var cRequest = new DataTransferRequest { strArmID = CDataController.ArmID, strBrokerID = CDataController.BrokerID, IsGetLimitShort = true };
            cRequest.lstOpPosDataRequests.Add(new FutureOpPosRequest { nContractKindID = -1 });
            DataTransferResponce r = CDataController.Instance.GetPeriodData(cRequest);
            // Contract 1 is UX-3.27. A missing position row counts as 0.
            var rPos = r.lstOpPosDataResponces[0].tblDepoOsv.FindByContractIDAcc(1, strAcc);
            return Tuple.Create(r.tblLimitShort[0].AvailableSum, rPos == null ? 0 : rPos.A_After - rPos.P_After);
        }

        [Fact]
        public void Market_ShowsBidsAndAsks_AndSwitchesToOptions()
        {
            // A bid at 41000 and an ask at 42000 give both price columns a value in one row.
            Send(2, "USD-6.27", true, 1, 41000m);
            Send(2, "USD-6.27", false, 1, 42000m);
            var frm = new FrmFutureMarket();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewMarket");
            Ui.WaitFor(() => Row(dgv, "ContractCode", "USD-6.27") >= 0 && Convert.ToDecimal(Column(dgv, "PriceAsk")[Row(dgv, "ContractCode", "USD-6.27")]) == 42000m);
            int nRow = Row(dgv, "ContractCode", "USD-6.27");
            Assert.Equal(41000m, Convert.ToDecimal(Column(dgv, "PriceBid")[nRow]));
            // Options are not listed while the futures tab is selected.
            Assert.Equal(-1, Row(dgv, "ContractCode", "UX-3.27C1050"));

            var tab = Ui.Field<TabControl>(frm, "tabCtrlContractKind");
            tab.SelectedTab = Ui.Field<TabPage>(frm, "tabPgOption");
            Ui.WaitFor(() => dgv.RowCount == 1 && Row(dgv, "ContractCode", "UX-3.27C1050") == 0);
        }

        [Fact]
        public void MarketDepth_ListsTheContractsOrders()
        {
            Send(1, "UX-3.27", false, 1, 1100m);
            var frm = new FrmMarketDept(1, false);
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewDept");
            Ui.WaitFor(() => Find(dgv, v => Is(v("PriceAsk"), 1100m) && Is(v("QtyAsk"), 1)) >= 0);
        }

        [Fact]
        public void MyInstruments_FiltersTheMarket()
        {
            string strPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MyInstruments.xml");
            try
            {
                var frm = new FrmFutureMarket();
                frm.Show();
                var dgv = Ui.Field<DataGridView>(frm, "dtgViewMarket");
                // Before filtering, the market lists two rows.
                Ui.WaitFor(() => dgv.RowCount == 2);
                Ui.WhenShown<FrmMyInstruments>(f =>
                {
                    var lst = f.Controls.OfType<CheckedListBox>().First();
                    for (int i = 0; i < lst.Items.Count; i++)
                        lst.SetItemChecked(i, lst.Items[i].ToString() == "USD-6.27");
                    f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().First(b => b.Text == "Зберегти").PerformClick();
                });
                Call(frm, "btnMyInstruments_Click", null, EventArgs.Empty);
                Ui.Field<ComboBox>(frm, "cmbBxMyInstruments").SelectedIndex = 1;
                Ui.WaitFor(() => dgv.RowCount == 1 && Row(dgv, "ContractCode", "USD-6.27") == 0);
            }
            finally
            {
                // The saved selection is deleted in finally so it cannot filter the market in
                // later tests.
                System.IO.File.Delete(strPath);
            }
        }

        [Fact]
        public void OrderTicket_ReachesOwnOrders_ReinstallReplacesIt_RemoveTakesItOff()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FrmFutureOrder).Assembly.GetType("GalmeVan.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["EDRPOU"] = "30000001";   // the user's organisation, set once in Конфігурація (not saved here)
            var frm = new FrmFutureOrders();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewOrders");
            // The ticket is filled with contract 1, order type 2, buy, 3 lots at 905. The row is
            // then expected as LMT and Купівля.
            Ui.WhenShown<FrmFutureOrder>(f => Ok(f, "cmbContract", 1L, "cmbOrderType", 2, "cmbBuySell", true, "txtQty", "3", "txtPrice", "905"));
            Click(frm, "tsBtnNewOrder");
            // IsRemoval is non-empty for an order taken off. After the reinstall the 905 row
            // stays, marked removed, beside a new 907 row.
            Func<decimal, bool, int> fnOrder = (fPrice, bIsRemoved) => Find(dgv, v => Is(v("Price"), fPrice) && Is(v("QtyRest"), 3)
                && (string)v("OrderType") == "LMT" && (string)v("Direction") == "Купівля" && Convert.ToString(v("IsRemoval")) != string.Empty == bIsRemoved);
            Ui.WaitFor(() => fnOrder(905m, false) >= 0);

            Select(dgv, fnOrder(905m, false));
            Ui.WhenShown<FrmFutureOrder>(f => Ok(f, "txtPrice", "907"));
            Click(frm, "tsBtnReinstallOrder");
            Ui.WaitFor(() => fnOrder(905m, true) >= 0 && fnOrder(907m, false) >= 0);

            Select(dgv, fnOrder(907m, false));
            Click(frm, "tsBtnRemoveOrder");
            Ui.WaitFor(() => fnOrder(907m, true) >= 0 && fnOrder(907m, false) < 0);
            settings["EDRPOU"] = string.Empty;
        }

        [Fact]
        public void QuickOrder_FromTheMarket_ReachesOwnOrders()
        {
            var frmOrders = new FrmFutureOrders();
            frmOrders.Show();
            var frm = new FrmFutureMarket();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewMarket");
            Ui.WaitFor(() => Row(dgv, "ContractCode", "UX-3.27") >= 0);
            int nRow = Row(dgv, "ContractCode", "UX-3.27");
            Select(dgv, nRow);
            Ui.WhenShown<QuickOrderDialog>(f => { f.Quantity = 2; f.AcceptButton.PerformClick(); });
            // The handler is called directly with the PriceAsk cell of UX-3.27. The resulting
            // order is expected to be a market buy of 2.
            Call(frm, "dtgViewMarket_CellDoubleClick", dgv, new DataGridViewCellEventArgs(dgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "PriceAsk").Index, nRow));
            var dgvOrders = Ui.Field<DataGridView>(frmOrders, "dtgViewOrders");
            Ui.WaitFor(() => Find(dgvOrders, v => (string)v("OrderType") == "MKT" && Is(v("Qty"), 2) && (string)v("ContractCode") == "UX-3.27" && (string)v("Direction") == "Купівля") >= 0);
        }

        [Fact]
        public void Calculator_MaxQuantityFromTheShortLimit()
        {
            decimal fAvailable = Figures("260000001").Item1;
            string strQty = null;
            Ui.WhenShown<FrmFutureOrder>(f => { Ui.Click(f, "btnCalcMaxQty"); strQty = Ui.Find<TextBox>(f, "txtQty").Text; Ui.Click(f, "btnCancel"); });
            new FrmFutureOrder(1).ShowDialog();
            // For example, with 10,000 available the expected quantity is floor(10000 / 150) = 66.
            Assert.Equal(Math.Floor(fAvailable / 150m), decimal.Parse(strQty, NumberStyles.Any));   // UX-3.27: initial margin 150, price = opening price
        }

        [Fact]
        public void CrossingPair_ShowsInTapePositionsAndMoneyLimit()
        {
            var frmMain = new Form { IsMdiContainer = true };
            var strip = new ToolStripMoneyLimit();
            frmMain.Controls.Add(strip);
            frmMain.Show();
            CDataController.Instance.SubscribeForMoneyLimitShort();
            var frmTape = new FrmTapeOfAgreements(-1) { MdiParent = frmMain };
            var frmPos = new FrmFutureOpPos { MdiParent = frmMain };
            var frmLimit = new FrmMoneyLimit { MdiParent = frmMain };
            foreach (Form frm in new Form[] { frmTape, frmPos, frmLimit })
                frm.Show();
            // 260000101 is client 101's account. Its sell of 2 must lower the position by 2 and
            // change the available sum.
            Tuple<decimal, long> before = Figures("260000101");
            Pair(1050m, 2);
            Tuple<decimal, long> after = Figures("260000101");
            Assert.Equal(before.Item2 - 2, after.Item2);
            Assert.NotEqual(before.Item1, after.Item1);

            // Each window updates on its own, so WaitFor polls until the new figures appear.
            Ui.WaitFor(() => Find(Ui.Field<DataGridView>(frmTape, "dtgViewTape"), v => Is(v("Price"), 1050m) && Is(v("Qty"), 2)) >= 0);
            var dgvPos = Ui.Field<DataGridView>(frmPos, "dtgViewOpPos");
            Ui.WaitFor(() => Find(dgvPos, v => (string)v("Acc") == "260000101" && (string)v("ContractCode") == "UX-3.27"
                && Convert.ToInt64(v("A_After")) - Convert.ToInt64(v("P_After")) == after.Item2) >= 0);
            Ui.WaitFor(() => Is(Column(Ui.Field<DataGridView>(frmLimit, "dtgViewLimit"), "AvailableSum").FirstOrDefault(), after.Item1)
                && Ui.Field<ToolStripTextBox>(strip, "tsTxtBxAvailableSum").Text == after.Item1.ToString("N2"));
            Assert.Empty(lstBoxes);
        }

        [Fact]
        public void ClosePositionOrder_TakesTheReverseSideAndQuantity()
        {
            Pair(1060m, 1);
            var frm = new FrmFutureOpPos();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewOpPos");
            // The client sold, so it holds P_After and closes with a buy (true). The trader
            // bought, holds A_After and closes with a sell (false). The ticket's quantity must
            // equal the open amount.
            foreach (var acc in new[] { Tuple.Create("260000101", "P_After", true), Tuple.Create("260000001", "A_After", false) })
            {
                Ui.WaitFor(() => Find(dgv, v => (string)v("Acc") == acc.Item1 && (string)v("ContractCode") == "UX-3.27" && Convert.ToInt64(v(acc.Item2)) > 0) >= 0);
                int nRow = Find(dgv, v => (string)v("Acc") == acc.Item1 && (string)v("ContractCode") == "UX-3.27");
                Select(dgv, nRow);
                object bIsBuy = null;
                string strQty = null;
                Ui.WhenShown<FrmFutureOrder>(f => { bIsBuy = Ui.Find<ComboBox>(f, "cmbBuySell").SelectedValue; strQty = Ui.Find<TextBox>(f, "txtQty").Text; Ui.Click(f, "btnCancel"); });
                Click(frm, "tsBtnAddOrder");
                Assert.Equal(acc.Item3, bIsBuy);
                Assert.Equal(Convert.ToInt64(Column(dgv, acc.Item2)[nRow]), long.Parse(strQty, NumberStyles.Any));
            }
            Assert.Empty(lstBoxes);
        }

        [Fact]
        public void Positions_TakeOnlyTheResponseAddressedToTheirWindow()
        {
            var frm = new FrmFutureOpPos();
            frm.Show();
            var tblOther = new GalmeVan.IFutureData.IFutureDataSet().DepoOsv;
            var row = tblOther.NewDepoOsvRow();
            row.ContractID = 999;
            row.Acc = "OTHER";
            tblOther.AddDepoOsvRow(row);
            // The recipient code is this window's handle plus one, so the response is addressed
            // elsewhere and must leave the grid untouched.
            frm.UpdatePeriodData(new DataTransferResponce { lstOpPosDataResponces = new List<FutureOpPosResponce>
                { new FutureOpPosResponce { nRecipientCode = (int)frm.Handle + 1, tblDepoOsv = tblOther } } });
            Assert.DoesNotContain(Column(Ui.Field<DataGridView>(frm, "dtgViewOpPos"), "Acc"), v => Equals(v, "OTHER"));
        }

        [Fact]
        public void ContractView_OpensWithTheContractsHtml()
        {
            var frm = new FrmFutureMarket();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewMarket");
            Ui.WaitFor(() => Row(dgv, "ContractCode", "USD-6.27") >= 0);
            Select(dgv, Row(dgv, "ContractCode", "USD-6.27"));
            string strTitle = null;
            Ui.WhenShown<FrmPrint>(f => { strTitle = f.Text; f.Close(); });   // Mono's WebBrowser keeps no HTML to read back
            Click(frm, "tsmiViewContract");
            Assert.Equal("Перегляд даних Контракту", strTitle);
            Assert.Empty(lstBoxes);
        }

        [Fact]
        public void MoneyLimitStripAndOwnOrders_KeepUpdatingAfterRelogin()
        {
            var frm = new FrmMain();
            frm.Show();
            var frmOrders = new FrmFutureOrders { MdiParent = frm };
            frmOrders.Show();
            var strip = Ui.Field<ToolStripMoneyLimit>(frm, "tStripMoneyLimit");
            // The strip is docked if hidden, so its text is shown for the check below.
            if (!strip.Visible)
                Call(frm, "tsmiTradeSessMoneyLimitDock_Click", null, EventArgs.Empty);
            // The login handler is set up before the relogin call, because the dialog is modal and
            // the call returns only after it closes.
            Ui.WhenShown<GalveVio.FrmLogin>(f =>
            {
                Ui.Find<TextBox>(f, "txtPin").Text = SecureTests.Pin;
                Ui.Find<TextBox>(f, "txtLogin").Text = "trader1";
                Ui.Find<TextBox>(f, "txtPwd").Text = "1111";
                Ui.Click(f, "btnOK");
            });
            Call(frm, "tsmiFileReLogin_Click", null, EventArgs.Empty);
            // A trade made after relogin shows whether the strip and the orders grid still receive
            // updates.
            Pair(1070m, 1);
            decimal fAvailable = Figures("260000001").Item1;
            Ui.WaitFor(() => Ui.Field<ToolStripTextBox>(strip, "tsTxtBxAvailableSum").Text == fAvailable.ToString("N2")
                && Find(Ui.Field<DataGridView>(frmOrders, "dtgViewOrders"), v => Is(v("Price"), 1070m)) >= 0);
        }
    }
}
