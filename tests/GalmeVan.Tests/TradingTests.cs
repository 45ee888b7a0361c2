using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.FutureMarket;
using GalmeVan.FutureOrders;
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
        private readonly Server.Exchange.ExchangeHost cHost = ExchangeCollection.Host;

        public TradingTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
            CDataController.ArmID = "ARM001";
            string strMsg;
            Assert.True(BITx509Service.CryptoService.CheckPin(BITx509Service.TokenCommon.TokenMediaType.MEDIA_REMOVABLE, "12345678", 0, out strMsg), strMsg);
            Assert.True(CDataController.Instance.Login("trader1", "1111", null, out strMsg), strMsg);
        }

        public void Dispose()
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                frm.Dispose();
            string strMsg;
            CDataController.Instance.Logout(out strMsg);
        }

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

        private static bool Is(object value, decimal fValue) => !(value is DBNull) && value != null && Convert.ToDecimal(value) == fValue;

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
            Assert.Equal(string.Empty, strError);
        }

        [Fact]
        public void Market_ShowsBidsAndAsks_AndSwitchesToOptions()
        {
            Send(2, "USD-6.27", true, 1, 41000m);
            Send(2, "USD-6.27", false, 1, 42000m);
            var frm = new FrmFutureMarket();
            frm.Show();
            var dgv = Ui.Field<DataGridView>(frm, "dtgViewMarket");
            Ui.WaitFor(() => Row(dgv, "ContractCode", "USD-6.27") >= 0 && Convert.ToDecimal(Column(dgv, "PriceAsk")[Row(dgv, "ContractCode", "USD-6.27")]) == 42000m);
            int nRow = Row(dgv, "ContractCode", "USD-6.27");
            Assert.Equal(41000m, Convert.ToDecimal(Column(dgv, "PriceBid")[nRow]));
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
                System.IO.File.Delete(strPath);
            }
        }
    }
}
