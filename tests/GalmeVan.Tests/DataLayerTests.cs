using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.FutureOrders;
using GalmeVan.IFutureData;
using Server.Exchange;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// The terminal's data layer (CDataController, the polling controller) against the exchange
    /// stand-in hosted in-process on the settings' address.
    /// </summary>
    [Collection("Exchange")]
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// Host shared by the "Exchange" collection.
        /// </summary>
        private readonly ExchangeHost cHost = ExchangeCollection.Host;
        /// <summary>
        /// Filled from the polling thread and read by the test thread.
        /// </summary>
        private readonly BlockingCollection<DataTransferResponce> lstResponces = new BlockingCollection<DataTransferResponce>();
        private readonly IFutureDataSet dsOrders = new IFutureDataSet();
        private readonly Form frmRecipient = new Form();

        public DataLayerTests()
        {
            // No context, so controller callbacks run where they are raised instead of being
            // queued to a UI thread.
            SynchronizationContext.SetSynchronizationContext(null);
            CDataController.ArmID = "ARM001";
            string strPinMsg;
            // The token PIN must be accepted before any login; strPinMsg explains a refusal.
            Assert.True(BITx509Service.CryptoService.CheckPin(BITx509Service.TokenCommon.TokenMediaType.MEDIA_REMOVABLE, "12345678", 0, out strPinMsg), strPinMsg);
        }

        public void Dispose()
        {
            // Each test ends logged out, so the next one starts from a fresh login.
            ExchangeCollection.Logout();
            frmRecipient.Dispose();
        }

        private void LoginAndListen()
        {
            string strMsg;
            Assert.True(CDataController.Instance.Login("trader1", "1111", null, out strMsg), strMsg);
            CDataController.Instance.AsyncController.evtHasNewFutureData += r =>
            {
                // As FrmFutureOrders: the order changes of message type 1 merge into OrdersFull.
                foreach (GateDataResponse g in r.lstGateDataResponse ?? Enumerable.Empty<GateDataResponse>())
                    if (g.bIsSuccess && g.ExchMessageNumber == 1 && g.EncryptedData != null)
                        lock (dsOrders)
                            dsOrders.OrdersFull.Merge(CDataController.Instance.GetFutureDataChangesTable(g.EncryptedData));
                // Every response is queued, even unrelated ones; WaitFor skips those.
                lstResponces.Add(r);
            };
            CDataController.Instance.RefreshAsyncController(-1);
        }

        private DataTransferResponce WaitFor(Func<DataTransferResponce, bool> fnDone)
        {
            DataTransferResponce r;
            // Waits up to 15 s for each response, so the whole wait keeps going as long as
            // responses keep arriving.
            while (lstResponces.TryTake(out r, 15000))
                if (fnDone(r))
                    return r;
            throw new TimeoutException("no such response");
        }

        private IFutureDataSet.OrdersFullRow Order(Func<IFutureDataSet.OrdersFullRow, bool> fnWhich)
        {
            // OrdersFull is merged on the polling thread under the same lock.
            lock (dsOrders)
                return dsOrders.OrdersFull.Rows.Cast<IFutureDataSet.OrdersFullRow>().FirstOrDefault(fnWhich);
        }

        private static FutureOrder Limit(bool bIsBuy, long nQty, decimal fPrice, int nClientID = 0)
        {
            // The client fields are set only when nClientID is positive; otherwise the order is
            // the broker's own.
            CFutureOrder cOrder = new CFutureOrder
            {
                BrokerID = CDataController.BrokerID, ArmID = CDataController.ArmID, Edrpou = "30000001",
                OrderTypeID = (int)SatCLib.FutureOrderType.Limit, IsBuy = bIsBuy, ContractID = 1, ContractCode = "UX-3.27",
                Qty = nQty, Price = fPrice, IsFromClient = nClientID > 0, ClientID = nClientID, ClientCode = nClientID > 0 ? "1234567890" : string.Empty
            };
            string strCheck;
            // The order must pass its own check before it is sent.
            Assert.True(cOrder.CheckFutureOrder(out strCheck), strCheck);
            return cOrder.GetFutureOrder();
        }

        private static void Send(FutureOrder cOrder)
        {
            string strError;
            CDataController.Instance.AddFutureOrder(cOrder, out strError);
            // An empty error string means the server accepted the order.
            Assert.Equal(string.Empty, strError);
        }

        [Fact]
        public void Login_FillsGlobalsAndPollingRaisesSessionState()
        {
            LoginAndListen();
            Assert.True(CDataController.IsLogin);
            Assert.Equal("B001", CDataController.BrokerID);
            Assert.Equal(4, CGlobals.FutureContracts.Count);
            Assert.Equal(2, CGlobals.ClientsOfTraders.Count);
            Assert.Equal("260000001", CGlobals.MyBrokerData.strDepoAcc);
            Assert.Equal("ТОВ \"Перший брокер\"", CGlobals.strBrokerName);
            DataTransferResponce r = WaitFor(x => x.bIsSuccess);
            Assert.Equal(1, r.nTradeSessionNum);
            Assert.Equal(0, r.nTradeSessionState);
        }

        [Fact]
        public void Login_WrongPassword_RefusedWithServersMessage()
        {
            string strMsg;
            Assert.False(CDataController.Instance.Login("trader1", "0000", null, out strMsg));
            Assert.Equal("Невірне ім'я користувача або пароль", strMsg);
            Assert.False(CDataController.IsLogin);
        }

        [Fact]
        public void Login_OlderClientThanRequired_GetsUploaderLinks()
        {
            // Raised for this test only; the finally block restores it for the other tests.
            cHost.Service.SetMinClientVersion("99.0.0.0");
            try
            {
                string strMsg;
                Assert.False(CDataController.Instance.Login("trader1", "1111", null, out strMsg));
                Assert.True(CDataController.Instance.LoginResponse.bIsNeedUpdate);
                Assert.Equal("http://127.0.0.1:9002/GalmeVan.zip", CDataController.Instance.LoginResponse.strLinkZip);
            }
            finally
            {
                cHost.Service.SetMinClientVersion("0.0.0.0");
            }
        }

        [Fact]
        public void Order_ComesBackInOrdersDelta_AndRemoveMarksItRemoved()
        {
            LoginAndListen();
            CDataController.Instance.SubscribeForDataChanges(1, -1, 1);
            Send(Limit(true, 2, 990m));
            // The response itself is ignored; the wait ends once the merged OrdersFull holds the
            // live order.
            WaitFor(x => Order(o => o.Price == 990m && o.IsIsRemovalNull()) != null);
            IFutureDataSet.OrdersFullRow rOrder = Order(o => o.Price == 990m && o.IsIsRemovalNull());
            Assert.Equal(2, rOrder.QtyRest);
            Assert.True(rOrder.IsIsRemovalNull());

            string strMsg;
            Assert.True(CDataController.Instance.RemoveFutureOrder(CFutureOrderRemove.FromDataRow(rOrder), out strMsg), strMsg);
            // Removal keeps the row and sets IsRemoval.
            WaitFor(x => !Order(o => o.OrderID == rOrder.OrderID).IsIsRemovalNull());
        }

        [Fact]
        public void CrossingOrders_MakeAgreement_InTapePositionsAndLimit()
        {
            LoginAndListen();
            CDataController.Instance.SubscribeForFutureAgreementsTape(frmRecipient, 1, -1);
            CDataController.Instance.SubscribeForFutureOpPos(frmRecipient, -1);
            CDataController.Instance.SubscribeForMoneyLimitShort();
            DataTransferResponce r0 = WaitFor(x => x.lstAgreementsTapeResponse != null && x.lstOpPosDataResponces != null && x.tblLimitShort != null);
            // The latest agreement ID before trading, so only a newer agreement counts.
            long nLastAgreementID = r0.lstAgreementsTapeResponse[0].nLastAgreementID;
            Send(Limit(true, 3, 1000m));
            // Sell 2 at 995 for client 101 crosses the buy of 3 at 1000, giving an agreement of 2
            // lots at 1000.
            Send(Limit(false, 2, 995m, 101));

            DataTransferResponce r = WaitFor(x => x.lstAgreementsTapeResponse != null && x.lstAgreementsTapeResponse[0].nLastAgreementID > nLastAgreementID);
            IFutureDataSet.AgreementsTapeRow rAgree = r.lstAgreementsTapeResponse[0].tblAgreementsTape.FindByAgreementID(r.lstAgreementsTapeResponse[0].nLastAgreementID);
            Assert.Equal(2, rAgree.Qty);
            Assert.Equal(1000m, rAgree.Price);
            Assert.False(rAgree.IsBuy);

            Func<DataTransferResponce, string, long> fnPos = (x, strAcc) =>
            {
                IFutureDataSet.DepoOsvRow rPos = x.lstOpPosDataResponces[0].tblDepoOsv.FindByContractIDAcc(1, strAcc);
                // The net position is A_After minus P_After, and a missing row counts as 0.
                return rPos == null ? 0 : rPos.A_After - rPos.P_After;
            };
            // The buyer's account gains 2 lots and the client's account loses 2.
            Assert.Equal(2, fnPos(r, "260000001") - fnPos(r0, "260000001"));
            Assert.Equal(-2, fnPos(r, "260000101") - fnPos(r0, "260000101"));

            IFutureDataSet.MoneyLimitShortRow rLimit0 = (IFutureDataSet.MoneyLimitShortRow)r0.tblLimitShort.Rows[0];
            IFutureDataSet.MoneyLimitShortRow rLimit = r.tblLimitShort.Rows[0] as IFutureDataSet.MoneyLimitShortRow;
            // Available drops by 750, which is 150 blocked in the limit plus 600 in the balance.
            Assert.Equal(150m, rLimit.BlockLmtSum - rLimit0.BlockLmtSum);
            Assert.Equal(600m, rLimit.BlockSaldo - rLimit0.BlockSaldo);
            Assert.Equal(-750m, rLimit.AvailableSum - rLimit0.AvailableSum);

            // The charts are drawn from the agreements; interval type 2 is the candle form's "днів".
            DataRowCollection rowsCandles = CDataController.Instance.GetCandlestickChart(1, DateTime.Today, DateTime.Today, 2, 1, DateTime.MinValue).Rows;
            // The last candle closes at the agreement price and is dated today.
            Assert.Equal(1000m, rowsCandles[rowsCandles.Count - 1]["PriceClose"]);
            Assert.Equal(DateTime.Today, rowsCandles[rowsCandles.Count - 1]["Dt"]);
        }

        [Fact]
        public void PollingController_StartedBeforeTheServiceClient_RunsOnceItExists()
        {
            // Started before InitAsyncController; it must still poll once initialised.
            CAsyncController cController = new CAsyncController();
            cController.StartController(100);
            LoginAndListen();
            BlockingCollection<DataTransferResponce> lstOwn = new BlockingCollection<DataTransferResponce>();
            cController.evtHasNewFutureData += r => lstOwn.Add(r);
            cController.InitAsyncController(CDataController.ArmID, CDataController.BrokerID);
            DataTransferResponce cResponce = null;
            // Up to 15 refreshes, waiting 1 s for each.
            for (int i = 0; i < 15 && cResponce == null; i++)
            {
                cController.RefreshController(-1);
                lstOwn.TryTake(out cResponce, 1000);
            }
            // Stopped before the assert, so the thread ends even if no response came.
            cController.ExitController();
            Assert.NotNull(cResponce);
        }

        [Fact]
        public void Logout_StopsController()
        {
            LoginAndListen();
            WaitFor(x => x.bIsSuccess);
            string strMsg;
            Assert.True(CDataController.Instance.Logout(out strMsg), strMsg);
            Assert.Null(CDataController.Instance.SvcClient);
            // Drains responses until 1.5 s pass with none.
            while (lstResponces.TryTake(out _, 1500)) { }
            CDataController.Instance.SubscribeForMoneyLimitShort();
            // No response within 2 s of a new subscription shows that polling has stopped.
            Assert.False(lstResponces.TryTake(out _, 2000));
        }
    }
}
