// Stand-in for the exchange server: GalmeVan.DataController.IFuture over an in-memory exchange
// seeded from ExchangeSeed.xml. Orders are kept and matched when prices cross (the resting
// order's price makes the agreement); orders, market, depth, tape, positions, limits, registers
// and charts are computed from that state. Signature checks and packing with the session key
// (008 Secure) are in ExchangeService.Secure.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using GalmeVan;
using GalmeVan.DataController;
using GalmeVan.IFuture;
using GalmeVan.IFutureData;

namespace Server.Exchange
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public partial class ExchangeService : IFuture
    {
        private class CWorkstation
        {
            public string strArmID;
            public string strBrokerID;
            public byte[] rawKey;
            public readonly List<string> lstMessages = new List<string>();
        }

        private class CAgreement
        {
            public long nAgreementID;
            public DateTime dtAgreeDate;
            public long nContractID;
            public long nQty;
            public decimal fPrice;
            /// <summary>Side of the order that made the agreement.</summary>
            public bool bIsBuy;
            public IFutureDataSet.OrdersFullRow rBuy;
            public IFutureDataSet.OrdersFullRow rSell;
        }

        private class CPosition
        {
            public string strBrokerID;
            public string strAcc;
            public int nClientID;
            public IFutureDataSet.ContractsFullRow rContract;
            public long nDt, nCt;
            public decimal fSumBuy, fSumSell;
            public long nNet { get { return nDt - nCt; } }
        }

        private readonly object objSync = new object();
        private readonly IFutureDataSet dsSeed = new IFutureDataSet();
        private readonly DataTable tblBroker;
        private readonly DataTable tblUsers;
        private readonly DataRow rExchange;
        private readonly int nSessionNum;
        private int nSessionState;
        private long nStep;
        private readonly DateTime dtSessionStart = DateTime.Now;
        private readonly IFutureDataSet.OrdersFullDataTable tblOrders = NewTable(dsTemplate.OrdersFull);
        private readonly Dictionary<int, long> dictOrderStep = new Dictionary<int, long>();
        private readonly List<CAgreement> lstAgreements = new List<CAgreement>();
        private readonly Dictionary<string, CWorkstation> dictWorkstations = new Dictionary<string, CWorkstation>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, byte[]> dictScreens = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private int nLastOrderID;
        private long nLastAgreementID;

        public ExchangeService(string strSeedFile)
        {
            dsSeed.ReadXml(strSeedFile, XmlReadMode.IgnoreSchema);
            DataSet dsAux = new DataSet();
            dsAux.ReadXml(strSeedFile, XmlReadMode.InferSchema);
            tblBroker = dsAux.Tables["Broker"];
            tblUsers = dsAux.Tables["Users"];
            rExchange = dsAux.Tables["Exchange"].Rows[0];
            nSessionNum = Convert.ToInt32(rExchange["SessionNum"]);
            nSessionState = Convert.ToInt32(rExchange["SessionState"]);
            nStep = 1;
            ScreenFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Screens");
        }

        /// <summary>Where SendScreen keeps each workstation's last picture (ArmID.jpg).</summary>
        public string ScreenFolder { get; set; }

        #region Console and state
        /// <summary>The exchange's message to every workstation (strBrokerMessage).</summary>
        public void Broadcast(string strMessage)
        {
            lock (objSync)
            {
                foreach (CWorkstation ws in dictWorkstations.Values)
                    ws.lstMessages.Add(strMessage);
            }
        }

        /// <summary>0 active, &lt;0 stopped, &gt;0 closed; a change is a new step.</summary>
        public void SetSessionState(int nState)
        {
            lock (objSync)
            {
                nSessionState = nState;
                nStep++;
            }
        }

        /// <summary>Clients older than this are answered with the Uploader's links.</summary>
        public void SetMinClientVersion(string strVersion)
        {
            lock (objSync)
                rExchange["MinClientVersion"] = strVersion;
        }
        #endregion

        #region Login, Logout, screen
        public LoginResponse Login(string strArmID, byte[] rawRequest)
        {
            object objRequest = null;
            string strError = string.Empty;
            ExtractSignMsg(rawRequest, CDataController.GetLoginKey(strArmID), ref objRequest, ref strError);
            LoginRequest cRequest = objRequest as LoginRequest;
            if (cRequest == null)
                return Refuse("Підпис запиту не підтверджено. " + strError);
            lock (objSync)
            {
                DataRow[] rowsArm = tblUsers.Select().Where(r => string.Equals(r["ArmID"].ToString(), strArmID, StringComparison.OrdinalIgnoreCase)).ToArray();
                if (rowsArm.Length == 0)
                    return Refuse(string.Format("Робоче місце {0} не зареєстроване на Біржі", strArmID));
                DataRow rUser = rowsArm.FirstOrDefault(r => string.Equals(r["Login"].ToString(), cRequest.strLogin, StringComparison.OrdinalIgnoreCase)
                    && r["Password"].ToString() == cRequest.strPassword);
                if (rUser == null)
                    return Refuse("Невірне ім'я користувача або пароль");
                Version verMin, verClient;
                if (Version.TryParse(rExchange["MinClientVersion"].ToString(), out verMin)
                    && (!Version.TryParse(cRequest.strClientVersion, out verClient) || verClient < verMin))
                {
                    LoginResponse cUpdate = Refuse(string.Format("Потрібна нова версія програми ({0})", verMin));
                    cUpdate.bIsNeedUpdate = true;
                    cUpdate.strLinkHttp = rExchange["LinkHttp"].ToString();
                    cUpdate.strLinkZip = rExchange["LinkZip"].ToString();
                    return cUpdate;
                }
                CWorkstation ws = new CWorkstation { strArmID = strArmID, strBrokerID = rUser["BrokerID"].ToString(), rawKey = new byte[32] };
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(ws.rawKey);
                dictWorkstations[strArmID] = ws;
                DataRow rBroker = BrokerRow(ws.strBrokerID);
                return new LoginResponse
                {
                    bIsSuccess = true,
                    strMessage = string.Empty,
                    rawSessionKey = ws.rawKey,
                    strBrokerID = ws.strBrokerID,
                    strBrokerName = rBroker["Name"].ToString()
                };
            }
        }

        private static LoginResponse Refuse(string strMessage)
        {
            return new LoginResponse { bIsSuccess = false, strMessage = strMessage };
        }

        public void Logout(string strArmID)
        {
            lock (objSync)
                dictWorkstations.Remove(strArmID);
        }

        public string LoginBrokSys(string strArmID, byte[] rawRequest)
        {
            CWorkstation ws = Workstation(strArmID);
            return ws == null ? string.Empty : ws.strBrokerID;
        }

        public void LogoutBrokSys(string strArmID, byte[] rawCmsSigned)
        {
        }

        public void SendScreen(string strArmID, byte[] rawScreen)
        {
            string strFile = Path.Combine(ScreenFolder, strArmID + ".jpg");
            lock (objSync)
            {
                if (rawScreen == null)
                {
                    if (File.Exists(strFile))
                        File.Delete(strFile);
                    return;
                }
                Directory.CreateDirectory(ScreenFolder);
                File.WriteAllBytes(strFile, rawScreen);
            }
        }
        #endregion

        #region Orders and matching
        public void FutureOrderNew(string strArmID, byte[] rawExchPack)
        {
            CWorkstation ws = Workstation(strArmID);
            FutureOrder cOrder = ws == null ? null : Extract(ws, rawExchPack) as FutureOrder;
            if (cOrder == null)
                return;
            lock (objSync)
            {
                if (cOrder.cOrderRemove != null)
                    RemoveOrder(ws, cOrder.cOrderRemove.nOrderID, "Заявку перевиставлено");
                AddOrder(ws, cOrder);
            }
        }

        public void FutureOrderRemove(string strArmID, byte[] rawExchPack)
        {
            CWorkstation ws = Workstation(strArmID);
            FutureOrderRemove cRemove = ws == null ? null : Extract(ws, rawExchPack) as FutureOrderRemove;
            if (cRemove == null)
                return;
            lock (objSync)
                RemoveOrder(ws, cRemove.nOrderID, "Заявку знято");
        }

        private void AddOrder(CWorkstation ws, FutureOrder cOrder)
        {
            IFutureDataSet.ContractsFullRow rContract = dsSeed.ContractsFull.FindByContractID(cOrder.nContractID);
            IFutureDataSet.OrdersFullRow r = tblOrders.NewOrdersFullRow();
            r.OrderID = ++nLastOrderID;
            r.BrokerID = ws.strBrokerID;
            r.ArmID = ws.strArmID;
            r.Edrpou = cOrder.strEdrpou ?? string.Empty;
            r.OrderTypeID = cOrder.nOrderTypeID;
            r.IsBuy = cOrder.bIsBuy;
            r.ContractID = cOrder.nContractID;
            r.ContractCode = rContract != null ? rContract.ContractCode : cOrder.strContractCode;
            r.Qty = cOrder.nQty;
            r.QtyRest = cOrder.nQty;
            r.Price = cOrder.nOrderTypeID == (int)OrderType.Market ? 0m : cOrder.fPrice;
            r.Bonus = cOrder.fBonus;
            r.IsFromClient = cOrder.bIsFromClient;
            r.ClientID = cOrder.nClientID;
            r.ClientCode = cOrder.strClientCode ?? string.Empty;
            r.ClientOrderNum = cOrder.strClientOrderNum ?? string.Empty;
            r.IsAllowPartExec = cOrder.bIsAllowPartExec;
            if (cOrder.dtTermStartDate.HasValue) r.TermStartDate = cOrder.dtTermStartDate.Value;
            if (cOrder.dtTermEndDate.HasValue) r.TermEndDate = cOrder.dtTermEndDate.Value;
            r.CreateDate = DateTime.Now;
            r.Description = string.Empty;
            if (rContract != null)
            {
                r.Ticker = rContract.Ticker;
                r.OptionTypeID = Val(rContract, "OptionTypeID", 0);
                r.ContractKindID = Val(rContract, "ContractKindID", 1);
                r.ContractTypeID = Val(rContract, "ContractTypeID", 1);
            }
            string strReject = CheckOrder(ws, r, rContract);
            if (strReject != null)
            {
                r.IsRejected = DateTime.Now;
                r.Description = strReject;
            }
            tblOrders.AddOrdersFullRow(r);
            Touch(r);
            if (strReject == null)
                Match(r);
        }

        private string CheckOrder(CWorkstation ws, IFutureDataSet.OrdersFullRow r, IFutureDataSet.ContractsFullRow rContract)
        {
            if (nSessionState != 0) return "Торгова сесія не активна";
            if (rContract == null) return "Контракт не знайдено";
            if (Val(rContract, "IsStop", false)) return "Торгівлю Контрактом зупинено";
            if (r.Qty <= 0) return "Невірна кількість контрактів";
            if (r.OrderTypeID != (int)OrderType.Market && r.OrderTypeID != (int)OrderType.Limit) return "Невірний тип заявки";
            if (r.OrderTypeID == (int)OrderType.Limit && r.Price <= 0) return "Невірна ціна";
            if (r.IsFromClient && ClientRow(ws.strBrokerID, r.ClientID) == null) return "Клієнта не знайдено";
            decimal fRequired = r.Qty * Val(rContract, "StartMarginRate", 0m);
            decimal fAvailable = Limit(ws.strBrokerID).AvailableSum;
            if (fRequired > fAvailable)
                return string.Format("Недостатньо коштів: потрібно {0:N2}, доступно {1:N2}", fRequired, fAvailable);
            return null;
        }

        private static bool IsActive(IFutureDataSet.OrdersFullRow r)
        {
            return r.IsIsCompleteNull() && r.IsIsRemovalNull() && r.IsIsRejectedNull() && r.QtyRest > 0;
        }

        private void Match(IFutureDataSet.OrdersFullRow r)
        {
            bool bIsMarket = r.OrderTypeID == (int)OrderType.Market;
            while (r.QtyRest > 0)
            {
                IEnumerable<IFutureDataSet.OrdersFullRow> opposite = tblOrders.Rows.Cast<IFutureDataSet.OrdersFullRow>().Where(o => o != r && IsActive(o)
                    && o.ContractID == r.ContractID && o.IsBuy != r.IsBuy && o.OrderTypeID == (int)OrderType.Limit
                    && (bIsMarket || (r.IsBuy ? o.Price <= r.Price : o.Price >= r.Price)));
                IFutureDataSet.OrdersFullRow rBest = (r.IsBuy ? opposite.OrderBy(o => o.Price) : opposite.OrderByDescending(o => o.Price))
                    .ThenBy(o => o.OrderID).FirstOrDefault();
                if (rBest == null)
                    break;
                long nQty = Math.Min(r.QtyRest, rBest.QtyRest);
                CAgreement cAgree = new CAgreement
                {
                    nAgreementID = ++nLastAgreementID,
                    dtAgreeDate = DateTime.Now,
                    nContractID = r.ContractID,
                    nQty = nQty,
                    fPrice = rBest.Price,
                    bIsBuy = r.IsBuy,
                    rBuy = r.IsBuy ? r : rBest,
                    rSell = r.IsBuy ? rBest : r
                };
                lstAgreements.Add(cAgree);
                foreach (IFutureDataSet.OrdersFullRow o in new[] { r, rBest })
                {
                    o.QtyRest -= nQty;
                    if (o.QtyRest == 0)
                        o.IsComplete = cAgree.dtAgreeDate;
                    o.Description = string.Format("Договір №{0}: {1} x {2:N2}", cAgree.nAgreementID, nQty, cAgree.fPrice);
                    Touch(o);
                }
            }
            if (bIsMarket && r.QtyRest > 0)
            {
                r.IsRemoval = DateTime.Now;
                r.Description = (r.Qty == r.QtyRest ? string.Empty : r.Description + "; ") + "Залишок ринкової заявки знято";
                Touch(r);
            }
        }

        private void RemoveOrder(CWorkstation ws, int nOrderID, string strDescription)
        {
            IFutureDataSet.OrdersFullRow r = tblOrders.FindByOrderID(nOrderID);
            if (r == null || r.BrokerID != ws.strBrokerID || !IsActive(r))
                return;
            r.IsRemoval = DateTime.Now;
            r.Description = strDescription;
            Touch(r);
        }

        /// <summary>Every change of an order is a new step of the session.</summary>
        private void Touch(IFutureDataSet.OrdersFullRow r)
        {
            dictOrderStep[r.OrderID] = ++nStep;
        }
        #endregion

        #region GetPeriodData
        public DataTransferResponce GetPeriodData(DataTransferRequest cRequest)
        {
            CWorkstation ws = Workstation(cRequest.strArmID);
            lock (objSync)
            {
                DataTransferResponce cResponce = new DataTransferResponce
                {
                    bIsSuccess = ws != null,
                    strMessage = ws != null ? string.Empty : "Робоче місце не авторизоване на Біржі",
                    nTradeSessionNum = nSessionNum,
                    nTradeSessionState = nSessionState,
                    nTradeStepNum = nStep,
                    dtTradeSessionStart = dtSessionStart
                };
                if (ws == null)
                    return cResponce;
                if (ws.lstMessages.Count > 0)
                {
                    cResponce.strBrokerMessage = string.Join(Environment.NewLine, ws.lstMessages);
                    ws.lstMessages.Clear();
                }
                if (cRequest.lstGateDataRequests != null && cRequest.lstGateDataRequests.Count > 0)
                {
                    cResponce.lstGateDataResponse = new List<GateDataResponse>();
                    foreach (GateDataRequest cGate in cRequest.lstGateDataRequests)
                        cResponce.lstGateDataResponse.Add(GateData(ws, cGate));
                }
                if (cRequest.lstOpPosDataRequests != null && cRequest.lstOpPosDataRequests.Count > 0)
                    cResponce.lstOpPosDataResponces = cRequest.lstOpPosDataRequests.Select(q => new FutureOpPosResponce
                    {
                        nRecipientCode = q.nRecipientCode,
                        tblDepoOsv = DepoOsv(ws.strBrokerID, q.nContractKindID)
                    }).ToList();
                if (cRequest.lstMarketDataRequests != null && cRequest.lstMarketDataRequests.Count > 0)
                    cResponce.lstMarketDataResponces = cRequest.lstMarketDataRequests.Select(q => new FutureMarketDataResponce
                    {
                        nRecipientCode = q.nRecipientCode,
                        tblMarket = Market(q.nContractKindID, q.bIsExcludeMyOrders ? ws.strBrokerID : null)
                    }).ToList();
                if (cRequest.lstMarketDeptDataRequests != null && cRequest.lstMarketDeptDataRequests.Count > 0)
                    cResponce.lstMarketDeptDataResponces = cRequest.lstMarketDeptDataRequests.Select(q => new FutureMarketDeptResponce
                    {
                        nRecipientCode = q.nRecipientCode,
                        nContractID = q.nContractID,
                        tblMarketDept = MarketDept(q.nContractID, q.bIsExcludeMyOrders ? ws.strBrokerID : null)
                    }).ToList();
                if (cRequest.lstAgreementsTapeRequests != null && cRequest.lstAgreementsTapeRequests.Count > 0)
                    cResponce.lstAgreementsTapeResponse = cRequest.lstAgreementsTapeRequests.Select(q => Tape(q)).ToList();
                if (cRequest.IsGetLimit || cRequest.IsGetLimitShort)
                {
                    IFutureDataSet.MoneyLimitShortRow rLimit = Limit(ws.strBrokerID);
                    if (cRequest.IsGetLimitShort)
                        cResponce.tblLimitShort = (IFutureDataSet.MoneyLimitShortDataTable)rLimit.Table;
                    if (cRequest.IsGetLimit)
                    {
                        DataRow rBroker = BrokerRow(ws.strBrokerID);
                        cResponce.tblLimit = NewTable(dsTemplate.MoneyLimit);
                        cResponce.tblLimit.AddMoneyLimitRow("Грошові кошти", rBroker["DepoAcc"].ToString(), rLimit.CurrencyCode,
                            rLimit.AccSaldo, rLimit.BlockLmtSum + rLimit.BlockSaldo, rLimit.AvailableSum);
                        cResponce.cFutureLimit = new CFutureLimit
                        {
                            OnDate = DateTime.Now,
                            RfsLimit = rLimit.AccSaldo,
                            StartLimit = rLimit.AccSaldo,
                            AddLimit = 0m,
                            ClearingSum = rLimit.MrgResult,
                            BlockSum = rLimit.BlockLmtSum + rLimit.BlockSaldo,
                            NeededSum = rLimit.BlockSaldo,
                            RequeriedAddLmtSum = Math.Max(0m, -rLimit.AvailableSum),
                            AddLmtRest = rLimit.AvailableSum
                        };
                    }
                }
                return cResponce;
            }
        }

        /// <summary>
        /// Message type 1: the broker's orders changed after LastId (all of them for LastId &lt; 0),
        /// packed with the session key.
        /// </summary>
        private GateDataResponse GateData(CWorkstation ws, GateDataRequest cGate)
        {
            GateDataResponse cResponse = new GateDataResponse { ExchMessageNumber = cGate.ExchMessageNumber, LastId = nStep };
            if (cGate.ExchMessageNumber != 1)
                return cResponse;
            IFutureDataSet.OrdersFullDataTable tblChanges = NewTable(dsTemplate.OrdersFull);
            foreach (IFutureDataSet.OrdersFullRow r in tblOrders)
            {
                if (r.BrokerID == ws.strBrokerID && (cGate.LastId < 0 || dictOrderStep[r.OrderID] > cGate.LastId))
                    tblChanges.ImportRow(r);
            }
            byte[] rawData = null;
            PackMsg(tblChanges, ws.rawKey, ref rawData);
            cResponse.EncryptedData = rawData;
            cResponse.bIsSuccess = rawData != null;
            return cResponse;
        }

        private IFutureDataSet.TradeMarketFullDataTable Market(int nContractKindID, string strExcludeBrokerID)
        {
            IFutureDataSet.TradeMarketFullDataTable tbl = NewTable(dsTemplate.TradeMarketFull);
            foreach (IFutureDataSet.ContractsFullRow c in dsSeed.ContractsFull)
            {
                if (Val(c, "IsStop", false) || (nContractKindID > 0 && Val(c, "ContractKindID", 1) != nContractKindID))
                    continue;
                List<IFutureDataSet.OrdersFullRow> lst = tblOrders.Rows.Cast<IFutureDataSet.OrdersFullRow>().Where(o => o.ContractID == c.ContractID && IsActive(o)
                    && o.OrderTypeID == (int)OrderType.Limit && o.BrokerID != strExcludeBrokerID).ToList();
                IFutureDataSet.TradeMarketFullRow r = tbl.NewTradeMarketFullRow();
                r.ContractID = c.ContractID;
                r.ContractCode = c.ContractCode;
                r.Ticker = c.Ticker;
                r.ContractName = Val(c, "ContractName", string.Empty);
                r.BaseAssetName = Val(c, "BaseAssetName", string.Empty);
                r.CurrencyCode = Val(c, "PriceCurrencyCode", string.Empty);
                r.OptionTypeID = Val(c, "OptionTypeID", 0);
                r.ContractKindID = Val(c, "ContractKindID", 1);
                r.ContractTypeID = Val(c, "ContractTypeID", 1);
                List<IFutureDataSet.OrdersFullRow> lstBid = lst.Where(o => o.IsBuy).ToList();
                if (lstBid.Count > 0)
                {
                    r.PriceBid = lstBid.Max(o => o.Price);
                    r.QtyBid = lstBid.Where(o => o.Price == r.PriceBid).Sum(o => o.QtyRest);
                    r.BonusBid = lstBid.First(o => o.Price == r.PriceBid).Bonus;
                }
                List<IFutureDataSet.OrdersFullRow> lstAsk = lst.Where(o => !o.IsBuy).ToList();
                if (lstAsk.Count > 0)
                {
                    r.PriceAsk = lstAsk.Min(o => o.Price);
                    r.QtyAsk = lstAsk.Where(o => o.Price == r.PriceAsk).Sum(o => o.QtyRest);
                    r.BonusAsk = lstAsk.First(o => o.Price == r.PriceAsk).Bonus;
                }
                decimal fClose = ClosePrice(c);
                r.ClosePrice = fClose;
                r.PriceCur = PriceCur(c);
                r.PriceChange = r.PriceCur - fClose;
                r.ChangePercent = fClose != 0 ? Math.Round(r.PriceChange * 100m / fClose, 2) : 0m;
                r.IsUp = r.PriceChange >= 0;
                CAgreement cLast = lstAgreements.LastOrDefault(a => a.nContractID == c.ContractID);
                r.LastAgreeQty = cLast != null ? cLast.nQty : 0;
                tbl.AddTradeMarketFullRow(r);
            }
            return tbl;
        }

        private IFutureDataSet.MarketDeptDataTable MarketDept(long nContractID, string strExcludeBrokerID)
        {
            IFutureDataSet.MarketDeptDataTable tbl = NewTable(dsTemplate.MarketDept);
            foreach (IFutureDataSet.OrdersFullRow o in tblOrders.Rows.Cast<IFutureDataSet.OrdersFullRow>().Where(o => o.ContractID == nContractID && IsActive(o)
                && o.OrderTypeID == (int)OrderType.Limit && o.BrokerID != strExcludeBrokerID).OrderByDescending(o => o.Price))
            {
                IFutureDataSet.MarketDeptRow r = tbl.NewMarketDeptRow();
                r.OrderID = o.OrderID;
                r.IsBuy = o.IsBuy;
                r.ContractID = o.ContractID;
                r.ContractCode = o.ContractCode;
                r.IsAllowPartExec = o.IsAllowPartExec;
                if (o.IsBuy)
                {
                    r.QtyBid = o.QtyRest;
                    r.PriceBid = o.Price;
                    r.BonusBid = o.Bonus;
                }
                else
                {
                    r.QtyAsk = o.QtyRest;
                    r.PriceAsk = o.Price;
                    r.BonusAsk = o.Bonus;
                }
                tbl.AddMarketDeptRow(r);
            }
            return tbl;
        }

        private FutureAgreementsTapeResponce Tape(FutureAgreementsTapeRequest q)
        {
            FutureAgreementsTapeResponce cResponce = new FutureAgreementsTapeResponce
            {
                nRecipientCode = q.nRecipientCode,
                nContractID = q.nContractID,
                nLastAgreementID = q.nLastAgreementID,
                tblAgreementsTape = NewTable(dsTemplate.AgreementsTape)
            };
            foreach (CAgreement a in lstAgreements.Where(a => a.nAgreementID > q.nLastAgreementID && (q.nContractID < 0 || a.nContractID == q.nContractID)))
            {
                IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(a.nContractID);
                cResponce.tblAgreementsTape.AddAgreementsTapeRow(a.nAgreementID, a.dtAgreeDate, a.nContractID, c.Ticker, c.ContractCode,
                    a.nQty, a.fPrice, a.nQty * a.fPrice * Factor(c), a.bIsBuy);
                cResponce.nLastAgreementID = a.nAgreementID;
            }
            return cResponce;
        }
        #endregion

        #region Positions and limits
        private List<CPosition> Positions(string strBrokerID, Func<CAgreement, bool> fnFilter = null)
        {
            Dictionary<string, CPosition> dict = new Dictionary<string, CPosition>();
            foreach (CAgreement a in lstAgreements.Where(fnFilter ?? (a => true)))
            {
                foreach (IFutureDataSet.OrdersFullRow o in new[] { a.rBuy, a.rSell })
                {
                    if (o.BrokerID != strBrokerID)
                        continue;
                    string strAcc = OrderAcc(o);
                    string strKey = strAcc + "|" + a.nContractID;
                    CPosition p;
                    if (!dict.TryGetValue(strKey, out p))
                    {
                        p = new CPosition
                        {
                            strBrokerID = strBrokerID,
                            strAcc = strAcc,
                            nClientID = o.IsFromClient ? o.ClientID : 0,
                            rContract = dsSeed.ContractsFull.FindByContractID(a.nContractID)
                        };
                        dict.Add(strKey, p);
                    }
                    if (o == a.rBuy)
                    {
                        p.nDt += a.nQty;
                        p.fSumBuy += a.nQty * a.fPrice;
                    }
                    else
                    {
                        p.nCt += a.nQty;
                        p.fSumSell += a.nQty * a.fPrice;
                    }
                }
            }
            return dict.Values.ToList();
        }

        private static decimal AvgPrice(CPosition p)
        {
            if (p.nNet > 0) return p.fSumBuy / p.nDt;
            if (p.nNet < 0) return p.fSumSell / p.nCt;
            return 0m;
        }

        private decimal VarMrg(CPosition p)
        {
            return p.nNet == 0 ? 0m : Math.Round(p.nNet * (PriceCur(p.rContract) - AvgPrice(p)) * Factor(p.rContract), 2);
        }

        private IFutureDataSet.DepoOsvDataTable DepoOsv(string strBrokerID, int nContractKindID, Func<CAgreement, bool> fnFilter = null)
        {
            IFutureDataSet.DepoOsvDataTable tbl = NewTable(dsTemplate.DepoOsv);
            foreach (CPosition p in Positions(strBrokerID, fnFilter))
            {
                if (nContractKindID > 0 && Val(p.rContract, "ContractKindID", 1) != nContractKindID)
                    continue;
                IFutureDataSet.DepoOsvRow r = tbl.NewDepoOsvRow();
                r.BrokerID = strBrokerID;
                r.ContractID = p.rContract.ContractID;
                r.ContractCode = p.rContract.ContractCode;
                r.Ticker = p.rContract.Ticker;
                if (!p.rContract.IsLastTradeDateNull()) r.LastTradeDate = p.rContract.LastTradeDate;
                r.Acc = p.strAcc;
                r.A_Before = 0;
                r.P_Before = 0;
                r.Dt = p.nDt;
                r.Ct = p.nCt;
                r.A_After = Math.Max(p.nNet, 0);
                r.P_After = Math.Max(-p.nNet, 0);
                r.Strike = Val(p.rContract, "Strike", 0m);
                r.AvgPrice = Math.Round(AvgPrice(p), 4);
                r.Price = PriceCur(p.rContract);
                r.VarMrg = VarMrg(p);
                r.ContractKindID = Val(p.rContract, "ContractKindID", 1);
                r.ClientID = p.nClientID;
                DataRow rClient = p.nClientID > 0 ? ClientRow(strBrokerID, p.nClientID) : null;
                DataRow rBroker = BrokerRow(strBrokerID);
                r.EDRPOU_INN = rClient != null ? rClient["EDRPOU_INN"].ToString() : rBroker["Edrpou"].ToString();
                r.NameShort = rClient != null ? rClient["NameShort"].ToString() : rBroker["Name"].ToString();
                tbl.AddDepoOsvRow(r);
            }
            return tbl;
        }

        /// <summary>
        /// Money of the broker: the deposit, less the initial margin blocked by active orders and
        /// by open positions, plus the variation margin of the positions.
        /// </summary>
        private IFutureDataSet.MoneyLimitShortRow Limit(string strBrokerID)
        {
            DataRow rBroker = BrokerRow(strBrokerID);
            decimal fSaldo = Convert.ToDecimal(rBroker["Money"], System.Globalization.CultureInfo.InvariantCulture);
            decimal fBlockLmt = tblOrders.Rows.Cast<IFutureDataSet.OrdersFullRow>().Where(o => o.BrokerID == strBrokerID && IsActive(o))
                .Sum(o => o.QtyRest * Val(dsSeed.ContractsFull.FindByContractID(o.ContractID), "StartMarginRate", 0m));
            List<CPosition> lst = Positions(strBrokerID);
            decimal fBlockSaldo = lst.Sum(p => Math.Abs(p.nNet) * Val(p.rContract, "StartMarginRate", 0m));
            decimal fMrg = lst.Sum(p => VarMrg(p));
            IFutureDataSet.MoneyLimitShortDataTable tbl = NewTable(dsTemplate.MoneyLimitShort);
            return tbl.AddMoneyLimitShortRow(rBroker["CurrencyCode"].ToString(), fSaldo, fSaldo - fBlockLmt - fBlockSaldo + fMrg, fBlockLmt, fBlockSaldo, fMrg);
        }
        #endregion

        #region Reports (byte[] packed with the session key)
        public byte[] GetClientsOfTrader(string strArmID)
        {
            return Report(strArmID, ws =>
            {
                IFutureDataSet.ClientsOfTradersDataTable tbl = NewTable(dsTemplate.ClientsOfTraders);
                foreach (IFutureDataSet.ClientsOfTradersRow r in dsSeed.ClientsOfTraders.Rows.Cast<IFutureDataSet.ClientsOfTradersRow>().Where(r => r.TraderID == ws.strBrokerID))
                    tbl.ImportRow(r);
                return tbl;
            });
        }

        public byte[] GetBrokerData(string strArmID)
        {
            return Report(strArmID, ws =>
            {
                DataRow r = BrokerRow(ws.strBrokerID);
                return new BrokerData
                {
                    bSuccess = true,
                    strMessage = string.Empty,
                    strBrokerID = ws.strBrokerID,
                    strEdrpou = r["Edrpou"].ToString(),
                    strName = r["Name"].ToString(),
                    strDepoAcc = r["DepoAcc"].ToString()
                };
            });
        }

        public byte[] GetOrdersReestr(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            return Report(strArmID, ws => OrdersReport(ws, dtStart, dtEnd, nClientID));
        }

        public byte[] GetOrdersTitleReportData(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            return Report(strArmID, ws => OrdersReport(ws, dtStart, dtEnd, nClientID));
        }

        private BrokerOrdersReport OrdersReport(CWorkstation ws, DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            BrokerOrdersReport cReport = new BrokerOrdersReport
            {
                bSuccess = true,
                strMessage = string.Empty,
                tblOrders = NewTable(dsTemplate.OrdersPrint),
                tblOrdersTotal = NewTable(dsTemplate.fnGetTotalOrdersCount)
            };
            int[] nCount = new int[4];
            foreach (IFutureDataSet.OrdersFullRow o in tblOrders.Rows.Cast<IFutureDataSet.OrdersFullRow>().Where(o => o.BrokerID == ws.strBrokerID
                && o.CreateDate >= dtStart.Date && o.CreateDate < dtEnd.Date.AddDays(1) && (nClientID < 0 || (o.IsFromClient && o.ClientID == nClientID))))
            {
                int nStatus = !o.IsIsCompleteNull() ? 1 : !o.IsIsRemovalNull() ? 2 : !o.IsIsRejectedNull() ? 3 : 0;
                nCount[nStatus]++;
                IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(o.ContractID);
                DataRow rClient = o.IsFromClient ? ClientRow(ws.strBrokerID, o.ClientID) : null;
                DataRow rBroker = BrokerRow(ws.strBrokerID);
                IFutureDataSet.OrdersPrintRow r = cReport.tblOrders.NewOrdersPrintRow();
                r.OrderID = o.OrderID;
                r.CreateDate = o.CreateDate;
                r.NumTime = string.Format("{0} {1:HH:mm:ss}", o.OrderID, o.CreateDate);
                r.OrderType = o.OrderTypeID == (int)OrderType.Market ? "MKT" : "LMT";
                r.ContractCode = o.ContractCode;
                r.IsBuyString = o.IsBuy ? "Купівля" : "Продаж";
                r.OrderStatus = new[] { "Активна", "Виконана", "Знята", "Відхилена" }[nStatus];
                if (nStatus > 0)
                    r.OrderStatusTime = nStatus == 1 ? o.IsComplete : nStatus == 2 ? o.IsRemoval : o.IsRejected;
                r.Qty = o.Qty;
                r.Price = o.Price;
                r.PriceCurrencyCode = c != null ? Val(c, "PriceCurrencyCode", string.Empty) : string.Empty;
                r.Agreements = string.Join(", ", lstAgreements.Where(a => a.rBuy == o || a.rSell == o).Select(a => a.nAgreementID.ToString()));
                r.EDRPOU_INN = rClient != null ? rClient["EDRPOU_INN"].ToString() : rBroker["Edrpou"].ToString();
                r.NameShort = rClient != null ? rClient["NameShort"].ToString() : rBroker["Name"].ToString();
                cReport.tblOrders.AddOrdersPrintRow(r);
            }
            string[] strTotals = { "Активні", "Виконані", "Зняті", "Відхилені" };
            for (int i = 0; i < 4; i++)
                cReport.tblOrdersTotal.AddfnGetTotalOrdersCountRow(strTotals[i], nCount[i], i);
            cReport.tblOrdersTotal.AddfnGetTotalOrdersCountRow("Всього", nCount.Sum(), -1);
            return cReport;
        }

        public byte[] GetBrokerDepoOpPos(string strArmID, DateTime dtStart, DateTime dtEnd)
        {
            return Report(strArmID, ws => DepoOpPos(ws, dtStart, dtEnd, false));
        }

        public byte[] GetBrokerDepoOpPosArc(string strArmID, DateTime dtStart, DateTime dtEnd)
        {
            return Report(strArmID, ws => DepoOpPos(ws, dtStart, dtEnd, true));
        }

        private BrokerDepoOpPos DepoOpPos(CWorkstation ws, DateTime dtStart, DateTime dtEnd, bool bIsFromArc)
        {
            return new BrokerDepoOpPos
            {
                bSuccess = true,
                strMessage = string.Empty,
                tblDepoOpPos = DepoOsv(ws.strBrokerID, -1, a => InPeriod(a, dtStart, dtEnd) && IsArc(a.nContractID) == bIsFromArc)
            };
        }

        public byte[] GetBrokerDepoMoveOpPos(string strArmID, string strAcc, long nContractID, DateTime dtStart, DateTime dtEnd)
        {
            return Report(strArmID, ws => AgreementsReport(ws, a => InPeriod(a, dtStart, dtEnd) && a.nContractID == nContractID
                && ((a.rBuy.BrokerID == ws.strBrokerID && OrderAcc(a.rBuy) == strAcc) || (a.rSell.BrokerID == ws.strBrokerID && OrderAcc(a.rSell) == strAcc)), -1));
        }

        public byte[] GetBrokerAgreements(string strArmID, int nClientID)
        {
            return Report(strArmID, ws => AgreementsReport(ws, a => a.dtAgreeDate.Date == DateTime.Today, nClientID));
        }

        public byte[] GetBrokerAgreementsArc(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            return Report(strArmID, ws => AgreementsReport(ws, a => InPeriod(a, dtStart, dtEnd), nClientID));
        }

        public byte[] GetBrokerAgreementsForArcContracts(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            return Report(strArmID, ws => AgreementsReport(ws, a => InPeriod(a, dtStart, dtEnd) && IsArc(a.nContractID), nClientID));
        }

        public byte[] GetBrokerAgreementsDept(string strArmID)
        {
            return Report(strArmID, ws => AgreementsReport(ws, a => true, -1));
        }

        /// <summary>
        /// The broker's agreements (one row per side the broker holds), totals per contract and
        /// a grand total with ContractID -1.
        /// </summary>
        private BrokerAgreementsReport AgreementsReport(CWorkstation ws, Func<CAgreement, bool> fnFilter, int nClientID)
        {
            BrokerAgreementsReport cReport = new BrokerAgreementsReport
            {
                bSuccess = true,
                strMessage = string.Empty,
                tblAgree = NewTable(dsTemplate.AgreementsPrint),
                tblAgreeTotal = NewTable(dsTemplate.fnGetTotalAgreementsCount)
            };
            foreach (CAgreement a in lstAgreements.Where(fnFilter))
            {
                IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(a.nContractID);
                foreach (IFutureDataSet.OrdersFullRow o in new[] { a.rBuy, a.rSell })
                {
                    if (o.BrokerID != ws.strBrokerID || (nClientID >= 0 && !(o.IsFromClient && o.ClientID == nClientID)))
                        continue;
                    decimal fSum = a.nQty * a.fPrice * Factor(c);
                    decimal fRate = Rate(Val(c, "PriceCurrencyCode", "UAH"), a.dtAgreeDate);
                    DataRow rClient = o.IsFromClient ? ClientRow(ws.strBrokerID, o.ClientID) : null;
                    DataRow rBroker = BrokerRow(ws.strBrokerID);
                    IFutureDataSet.AgreementsPrintRow r = cReport.tblAgree.NewAgreementsPrintRow();
                    r.AgreementID = a.nAgreementID;
                    r.IsBuy = o == a.rBuy;
                    r.ContractName = Val(c, "ContractName", string.Empty);
                    r.ContractCode = c.ContractCode;
                    r.AgreeDate = a.dtAgreeDate;
                    if (!c.IsExecDateNull()) r.ExecDate = c.ExecDate;
                    r.Qty = a.nQty;
                    r.Price = a.fPrice;
                    r.AgreeSumByPrice = fSum;
                    r.PriceUAH = a.fPrice * fRate;
                    r.AgreeSum = fSum * fRate;
                    r.PriceCurrencyCode = Val(c, "PriceCurrencyCode", string.Empty);
                    r.ContractCurrencyCode = Val(c, "CurrencyCode", string.Empty);
                    r.CurrencyRate = fRate;
                    r.StartMrgSum = a.nQty * Val(c, "StartMarginRate", 0m);
                    r.EDRPOU_INN = rClient != null ? rClient["EDRPOU_INN"].ToString() : rBroker["Edrpou"].ToString();
                    r.NameShort = rClient != null ? rClient["NameShort"].ToString() : rBroker["Name"].ToString();
                    cReport.tblAgree.AddAgreementsPrintRow(r);
                }
            }
            foreach (var g in cReport.tblAgree.Rows.Cast<IFutureDataSet.AgreementsPrintRow>().GroupBy(r => r.ContractCode))
                cReport.tblAgreeTotal.AddfnGetTotalAgreementsCountRow(dsSeed.ContractsFull.Rows.Cast<IFutureDataSet.ContractsFullRow>().First(c => c.ContractCode == g.Key).ContractID, g.Key, g.Count(), g.Sum(r => r.AgreeSum));
            cReport.tblAgreeTotal.AddfnGetTotalAgreementsCountRow(-1, "Всього", cReport.tblAgree.Count, cReport.tblAgree.Rows.Cast<IFutureDataSet.AgreementsPrintRow>().Sum(r => r.AgreeSum));
            return cReport;
        }

        public byte[] GetBrokerOSV(string strArmID, DateTime dtOnDate, int nSessionNum)
        {
            return Report(strArmID, ws =>
            {
                DataRow rBroker = BrokerRow(ws.strBrokerID);
                IFutureDataSet.MoneyLimitShortRow rLimit = Limit(ws.strBrokerID);
                BrokerOsv cOsv = new BrokerOsv { bSuccess = true, strMessage = string.Empty, tblOsv = NewTable(dsTemplate.BrokerOsv) };
                cOsv.tblOsv.AddBrokerOsvRow(dtOnDate, nSessionNum, ws.strBrokerID, rBroker["BrokerID"].ToString(), rBroker["Edrpou"].ToString(),
                    rBroker["Name"].ToString(), rLimit.CurrencyCode, rBroker["DepoAcc"].ToString(), false, rLimit.AccSaldo, 0m,
                    Math.Max(0m, -rLimit.MrgResult), Math.Max(0m, rLimit.MrgResult), rLimit.AccSaldo + rLimit.MrgResult, 0m,
                    rLimit.AccSaldo + rLimit.MrgResult, rLimit.MrgResult);
                cOsv.tblOsv.AddBrokerOsvRow(dtOnDate, nSessionNum, ws.strBrokerID, rBroker["BrokerID"].ToString(), rBroker["Edrpou"].ToString(),
                    rBroker["Name"].ToString(), rLimit.CurrencyCode, rBroker["DepoAcc"].ToString(), true, 0m, 0m, rLimit.BlockSaldo, 0m,
                    rLimit.BlockSaldo, 0m, rLimit.BlockSaldo, 0m);
                return cOsv;
            });
        }

        /// <summary>
        /// The broker's money moves: the deposit at the session start and the guarantee blocked
        /// for each agreement.
        /// </summary>
        public IFutureDataSet.DepoMoveByBrokerIDDataTable fnGetDepoMoveByBrokerID(string StrArmID, string StrBrokerID, DateTime DtStart, DateTime DtEnd, int NSessionNum, long nTradeStepNum)
        {
            CWorkstation ws = Workstation(StrArmID);
            IFutureDataSet.DepoMoveByBrokerIDDataTable tbl = NewTable(dsTemplate.DepoMoveByBrokerID);
            if (ws == null)
                return tbl;
            lock (objSync)
            {
                DataRow rBroker = BrokerRow(ws.strBrokerID);
                string strCurr = rBroker["CurrencyCode"].ToString();
                long nMoveID = 0;
                if (dtSessionStart.Date >= DtStart.Date && dtSessionStart.Date <= DtEnd.Date)
                    tbl.AddDepoMoveByBrokerIDRow(dtSessionStart, nSessionNum, string.Empty, false, rBroker["DepoAcc"].ToString(), string.Empty, 0, Convert.ToDecimal(rBroker["Money"], System.Globalization.CultureInfo.InvariantCulture), 0m,
                        "Залишок на початок торгової сесії", string.Empty, string.Empty, 0, ++nMoveID, 1, 0, ws.strBrokerID, strCurr);
                foreach (CAgreement a in lstAgreements.Where(a => InPeriod(a, DtStart, DtEnd)))
                {
                    IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(a.nContractID);
                    foreach (IFutureDataSet.OrdersFullRow o in new[] { a.rBuy, a.rSell })
                    {
                        if (o.BrokerID != ws.strBrokerID)
                            continue;
                        DataRow rClient = o.IsFromClient ? ClientRow(ws.strBrokerID, o.ClientID) : null;
                        tbl.AddDepoMoveByBrokerIDRow(a.dtAgreeDate, nSessionNum, c.ContractCode, true, OrderAcc(o), rBroker["DepoAcc"].ToString(), a.nAgreementID,
                            0m, a.nQty * Val(c, "StartMarginRate", 0m), string.Format("Гарантійне забезпечення за Договором №{0}", a.nAgreementID),
                            o.ClientCode, rClient != null ? rClient["NameShort"].ToString() : string.Empty, o.OrderID, ++nMoveID, 2, a.nContractID, ws.strBrokerID, strCurr);
                    }
                }
            }
            return tbl;
        }
        #endregion

        #region Dictionaries, rates, margin requirements, HTML
        public IFutureDataSet.ContractsFullDataTable GetFututeContracts()
        {
            lock (objSync)
                return (IFutureDataSet.ContractsFullDataTable)dsSeed.ContractsFull.Copy();
        }

        public IFutureDataSet.fnGetLastContractsQuotesForAlbeZoDataTable GetLastContractsQuotes(DateTime dtOnDate)
        {
            IFutureDataSet.fnGetLastContractsQuotesForAlbeZoDataTable tbl = NewTable(dsTemplate.fnGetLastContractsQuotesForAlbeZo);
            lock (objSync)
            {
                foreach (IFutureDataSet.ContractsFullRow c in dsSeed.ContractsFull)
                {
                    List<CAgreement> lst = lstAgreements.Where(a => a.nContractID == c.ContractID && a.dtAgreeDate.Date == dtOnDate.Date).ToList();
                    if (lst.Count > 0)
                    {
                        tbl.AddfnGetLastContractsQuotesForAlbeZoRow(c.ContractID, c.ContractCode, c.Ticker, dtOnDate.Date, lst.First().fPrice, lst.Max(a => a.fPrice),
                            lst.Min(a => a.fPrice), lst.Last().fPrice, lst.Last().fPrice, lst.Sum(a => a.nQty), lst.Sum(a => a.nQty * a.fPrice * Factor(c)));
                        continue;
                    }
                    IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow q = dsSeed.fnGetLastContractsQuotesForAlbeZo.Rows.Cast<IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow>()
                        .Where(r => r.ContractID == c.ContractID && r.QuoteDate.Date <= dtOnDate.Date).OrderBy(r => r.QuoteDate).LastOrDefault();
                    if (q != null)
                        tbl.ImportRow(q);
                }
            }
            return tbl;
        }

        public IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirements(string strArmID)
        {
            return MarginRequirements(strArmID, r => true);
        }

        public IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirementsOnDate(string strArmID, DateTime dtStartDate)
        {
            return MarginRequirements(strArmID, r => !r.IsTradeDateNull() && r.TradeDate.Date == dtStartDate.Date);
        }

        private IFutureDataSet.MarginRequirementsExtDataTable MarginRequirements(string strArmID, Func<IFutureDataSet.MarginRequirementsExtRow, bool> fnFilter)
        {
            CWorkstation ws = Workstation(strArmID);
            IFutureDataSet.MarginRequirementsExtDataTable tbl = NewTable(dsTemplate.MarginRequirementsExt);
            if (ws != null)
                foreach (IFutureDataSet.MarginRequirementsExtRow r in dsSeed.MarginRequirementsExt.Rows.Cast<IFutureDataSet.MarginRequirementsExtRow>().Where(r => r.BrokerID == ws.strBrokerID && fnFilter(r)))
                    tbl.ImportRow(r);
            return tbl;
        }

        public IFutureDataSet.tblMarginRequirementDataTable GetMarginRequirementAdditionalAssets(string strArmID)
        {
            CWorkstation ws = Workstation(strArmID);
            IFutureDataSet.tblMarginRequirementDataTable tbl = NewTable(dsTemplate.tblMarginRequirement);
            if (ws != null)
                foreach (IFutureDataSet.tblMarginRequirementRow r in dsSeed.tblMarginRequirement.Rows.Cast<IFutureDataSet.tblMarginRequirementRow>().Where(r => r.BrokerID == ws.strBrokerID))
                    tbl.ImportRow(r);
            return tbl;
        }

        public IFutureDataSet.CurrencyDataTable GetCurrensies()
        {
            lock (objSync)
                return (IFutureDataSet.CurrencyDataTable)dsSeed.Currency.Copy();
        }

        public IFutureDataSet.CurrencyRatesDataTable GetCurrencyRates(DateTime dtStart, DateTime dtEnd)
        {
            IFutureDataSet.CurrencyRatesDataTable tbl = NewTable(dsTemplate.CurrencyRates);
            foreach (IFutureDataSet.CurrencyRatesRow r in dsSeed.CurrencyRates.Rows.Cast<IFutureDataSet.CurrencyRatesRow>().Where(r => r.RateDate.Date >= dtStart.Date && r.RateDate.Date <= dtEnd.Date))
                tbl.ImportRow(r);
            return tbl;
        }

        public double CurrencyConvert(double fSum, string strCurrCodeFrom, string strCurrCodeTo, DateTime dtOnDate)
        {
            return (double)((decimal)fSum * Rate(strCurrCodeFrom, dtOnDate) / Rate(strCurrCodeTo, dtOnDate));
        }

        /// <summary>Hryvnias for one unit of the currency on the date (the last rate before it).</summary>
        private decimal Rate(string strCurrencyCode, DateTime dtOnDate)
        {
            IFutureDataSet.CurrencyRatesRow r = dsSeed.CurrencyRates.Rows.Cast<IFutureDataSet.CurrencyRatesRow>().Where(x => x.CurrencyCode == strCurrencyCode && x.RateDate.Date <= dtOnDate.Date)
                .OrderBy(x => x.RateDate).LastOrDefault();
            return r == null ? 1m : r.Rate / (r.IsUnitsNull() || r.Units == 0 ? 1 : r.Units);
        }

        public string GetContractHtml(long nContractID)
        {
            return ContractHtml(nContractID, "Строковий Контракт", "ContractCode", "ContractName", "Ticker", "ContractKindName", "ContractTypeName",
                "OptionTypeName", "Strike", "BaseAssetName", "CurrencyCode", "LastTradeDate", "ExecDate", "IsStop");
        }

        public string GetSpecificationHtml(long nContractID)
        {
            return ContractHtml(nContractID, "Специфікація Строкового Контракту", "ContractCode", "ContractName", "Lot", "PriceRule", "PriceStep",
                "PriceAccuracy", "PriceCurrencyCode", "StartMarginRate", "OpenPriceCurrent", "LastTradeDate", "ExecDate");
        }

        private string ContractHtml(long nContractID, string strTitle, params string[] strColumns)
        {
            IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(nContractID);
            if (c == null)
                return string.Format("<html><body><p>Контракт {0} не знайдено</p></body></html>", nContractID);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><h2>{0} {1}</h2><table border=\"1\">", strTitle, System.Net.WebUtility.HtmlEncode(c.ContractCode));
            foreach (string strColumn in strColumns)
                sb.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", strColumn, System.Net.WebUtility.HtmlEncode(Convert.ToString(c[strColumn])));
            sb.Append("</table></body></html>");
            return sb.ToString();
        }
        #endregion

        #region Charts
        public IFutureChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(DateTime dtStart, DateTime dtEnd)
        {
            IFutureChartDataSet.fnChartContractsForPeriodDataTable tbl = NewTable(dsChartTemplate.fnChartContractsForPeriod);
            lock (objSync)
            {
                foreach (long nContractID in lstAgreements.Where(a => InPeriod(a, dtStart, dtEnd)).Select(a => a.nContractID)
                    .Concat(dsSeed.fnGetLastContractsQuotesForAlbeZo.Rows.Cast<IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow>().Where(q => q.QuoteDate.Date >= dtStart.Date && q.QuoteDate.Date <= dtEnd.Date).Select(q => q.ContractID))
                    .Distinct().OrderBy(n => n))
                {
                    IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(nContractID);
                    tbl.AddfnChartContractsForPeriodRow(nContractID, c.ContractCode, Val(c, "ContractName", string.Empty));
                }
            }
            return tbl;
        }

        /// <summary>Traded quantity and money per day: the seed's quotes and the session's agreements.</summary>
        public IFutureChartDataSet.fnChartForPeriodDataTable GetVolumeChart(long ContractID, DateTime dtStart, DateTime dtEnd)
        {
            IFutureChartDataSet.fnChartForPeriodDataTable tbl = NewTable(dsChartTemplate.fnChartForPeriod);
            lock (objSync)
            {
                IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(ContractID);
                if (c == null)
                    return tbl;
                foreach (IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow q in dsSeed.fnGetLastContractsQuotesForAlbeZo.Rows.Cast<IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow>()
                    .Where(q => q.ContractID == ContractID && q.QuoteDate.Date >= dtStart.Date && q.QuoteDate.Date <= dtEnd.Date).OrderBy(q => q.QuoteDate))
                    tbl.AddfnChartForPeriodRow(ContractID, c.ContractCode, q.QuoteDate.Date, q.Qty, q.AgreeSum);
                foreach (var g in lstAgreements.Where(a => a.nContractID == ContractID && InPeriod(a, dtStart, dtEnd)).GroupBy(a => a.dtAgreeDate.Date))
                    tbl.AddfnChartForPeriodRow(ContractID, c.ContractCode, g.Key, g.Sum(a => a.nQty), g.Sum(a => a.nQty * a.fPrice * Factor(c)));
            }
            return tbl;
        }

        /// <summary>
        /// Candles of the contract's agreements after dtLastReceivedDate; nIntervalType (the candle
        /// form's index) 0 counts nInterval in minutes, 1 in hours, otherwise in days.
        /// </summary>
        public IFutureChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandlestickChart(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate)
        {
            IFutureChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable tbl = NewTable(dsChartTemplate.fnGetContractQuotesForCandleSTicksChart);
            TimeSpan tsInterval = nIntervalType == 0 ? TimeSpan.FromMinutes(Math.Max(1, nInterval))
                : nIntervalType == 1 ? TimeSpan.FromHours(Math.Max(1, nInterval)) : TimeSpan.FromDays(Math.Max(1, nInterval));
            lock (objSync)
            {
                foreach (var g in lstAgreements.Where(a => a.nContractID == nContractID && InPeriod(a, dtStart, dtEnd) && a.dtAgreeDate > dtLastReceivedDate)
                    .GroupBy(a => new DateTime(a.dtAgreeDate.Ticks - a.dtAgreeDate.Ticks % tsInterval.Ticks)))
                {
                    tbl.AddfnGetContractQuotesForCandleSTicksChartRow(nContractID, g.Key, g.First().fPrice, g.Max(a => a.fPrice), g.Min(a => a.fPrice), g.Last().fPrice, g.Sum(a => a.nQty));
                }
            }
            return tbl;
        }
        #endregion

        #region Helpers
        private static readonly IFutureDataSet dsTemplate = new IFutureDataSet();
        private static readonly IFutureChartDataSet dsChartTemplate = new IFutureChartDataSet();

        /// <summary>The generated tables' constructors are internal: a new table is a clone of a template.</summary>
        private static T NewTable<T>(T tblTemplate) where T : DataTable
        {
            return (T)tblTemplate.Clone();
        }

        /// <summary>Unpacks a signed packet with the workstation's session key.</summary>
        partial void ExtractSignMsg(byte[] rawData, byte[] rawKey, ref object objData, ref string strError);
        /// <summary>Packs an object with the session key.</summary>
        partial void PackMsg(object objData, byte[] rawKey, ref byte[] rawData);

        private object Extract(CWorkstation ws, byte[] rawData)
        {
            object objData = null;
            string strError = string.Empty;
            ExtractSignMsg(rawData, ws.rawKey, ref objData, ref strError);
            return objData;
        }

        private byte[] Report(string strArmID, Func<CWorkstation, object> fnReport)
        {
            CWorkstation ws = Workstation(strArmID);
            if (ws == null)
                return null;
            byte[] rawData = null;
            lock (objSync)
                PackMsg(fnReport(ws), ws.rawKey, ref rawData);
            return rawData;
        }

        private CWorkstation Workstation(string strArmID)
        {
            CWorkstation ws;
            lock (objSync)
                return strArmID != null && dictWorkstations.TryGetValue(strArmID, out ws) ? ws : null;
        }

        private DataRow BrokerRow(string strBrokerID)
        {
            return tblBroker.Select().First(r => r["BrokerID"].ToString() == strBrokerID);
        }

        private DataRow ClientRow(string strBrokerID, int nClientID)
        {
            return dsSeed.ClientsOfTraders.Rows.Cast<IFutureDataSet.ClientsOfTradersRow>().FirstOrDefault(r => r.TraderID == strBrokerID && r.ClientID == nClientID);
        }

        /// <summary>A client's order books to the client's account, the broker's own to its depo account.</summary>
        private string OrderAcc(IFutureDataSet.OrdersFullRow o)
        {
            DataRow rClient = o.IsFromClient ? ClientRow(o.BrokerID, o.ClientID) : null;
            return rClient != null ? rClient["Account"].ToString() : BrokerRow(o.BrokerID)["DepoAcc"].ToString();
        }

        private static decimal Factor(IFutureDataSet.ContractsFullRow c)
        {
            int nLot = Val(c, "Lot", 1), nPriceRule = Val(c, "PriceRule", 1);
            return nLot > 0 && nPriceRule > 0 ? (decimal)nLot / nPriceRule : 1m;
        }

        private decimal ClosePrice(IFutureDataSet.ContractsFullRow c)
        {
            IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow q = dsSeed.fnGetLastContractsQuotesForAlbeZo.Rows.Cast<IFutureDataSet.fnGetLastContractsQuotesForAlbeZoRow>()
                .Where(r => r.ContractID == c.ContractID).OrderBy(r => r.QuoteDate).LastOrDefault();
            return q != null ? q.PriceClose : Val(c, "OpenPriceCurrent", 0m) / Factor(c);
        }

        /// <summary>The last agreement's price, else the last close.</summary>
        private decimal PriceCur(IFutureDataSet.ContractsFullRow c)
        {
            CAgreement a = lstAgreements.LastOrDefault(x => x.nContractID == c.ContractID);
            return a != null ? a.fPrice : ClosePrice(c);
        }

        private static bool InPeriod(CAgreement a, DateTime dtStart, DateTime dtEnd)
        {
            return a.dtAgreeDate >= dtStart.Date && a.dtAgreeDate < dtEnd.Date.AddDays(1);
        }

        /// <summary>Archive: contracts past their last trade date.</summary>
        private bool IsArc(long nContractID)
        {
            IFutureDataSet.ContractsFullRow c = dsSeed.ContractsFull.FindByContractID(nContractID);
            return c != null && !c.IsLastTradeDateNull() && c.LastTradeDate < DateTime.Today;
        }

        private static T Val<T>(DataRow r, string strColumn, T defValue)
        {
            return r == null || r.IsNull(strColumn) ? defValue : (T)Convert.ChangeType(r[strColumn], typeof(T));
        }
        #endregion
    }
}
