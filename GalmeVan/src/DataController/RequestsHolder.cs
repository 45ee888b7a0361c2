using System.Collections.Generic;

namespace GalmeVan.DataController
{
    /// <summary>
    /// The subscriptions the controller asks the server for, keyed by the recipient (a window
    /// handle). In the controller's buffer a null entry or a false flag means "unsubscribe";
    /// Add applies them to the holder the worker thread owns.
    /// </summary>
    public class RequestsHolder
    {
        private readonly object objSyncRoot = new object();
        /// <summary>
        /// Three states: null means no change or not asked for, true means subscribe, and false
        /// (kept only in a controller's buffer) means unsubscribe.
        /// </summary>
        private bool? bIsGetLimit;
        private bool? bIsGetLimitShort;
        private readonly Dictionary<long, GateDataRequest> dictDataChanges = new Dictionary<long, GateDataRequest>();
        private readonly Dictionary<long, FutureOpPosRequest> dictOpPos = new Dictionary<long, FutureOpPosRequest>();
        private readonly Dictionary<long, FutureMarketDataRequest> dictMarket = new Dictionary<long, FutureMarketDataRequest>();
        private readonly Dictionary<long, FutureMarketDeptRequest> dictMarketDept = new Dictionary<long, FutureMarketDeptRequest>();
        private readonly Dictionary<long, FutureAgreementsTapeRequest> dictAgreementsTape = new Dictionary<long, FutureAgreementsTapeRequest>();

        /// <summary>
        /// The holder's own lock: a controller holds it across Add and ClearALL of its buffer, so
        /// a subscription made in between is not cleared unsent.
        /// </summary>
        public object SyncRoot
        {
            get { return objSyncRoot; }
        }

        public bool IsEmpty
        {
            get
            {
                lock (objSyncRoot)
                {
                    // A null dictionary entry still counts, so a buffer holding only
                    // unsubscriptions is not empty and still has to be sent through Add.
                    return bIsGetLimit == null && bIsGetLimitShort == null && dictDataChanges.Count == 0 && dictOpPos.Count == 0
                        && dictMarket.Count == 0 && dictMarketDept.Count == 0 && dictAgreementsTape.Count == 0;
                }
            }
        }

        #region Subscriptions
        public void SubscribeForMoneyLimit() { lock (objSyncRoot) bIsGetLimit = true; }
        public void UnsubscribeForMoneyLimit() { lock (objSyncRoot) bIsGetLimit = false; }
        public void SubscribeForMoneyLimitShort() { lock (objSyncRoot) bIsGetLimitShort = true; }
        public void UnsubscribeForMoneyLimitShort() { lock (objSyncRoot) bIsGetLimitShort = false; }

        public void SubscribeForDataChanges(long nRecipient, int nExchMsgType)
        {
            Set(dictDataChanges, nRecipient, new GateDataRequest { ExchMessageNumber = nExchMsgType });
        }
        public void UnsubscribeForDataChanges(long nRecipient)
        {
            Set(dictDataChanges, nRecipient, null);
        }
        public void SubscribeForFutureOpPos(int nRecipient, int nContractKindID)
        {
            // nTradeStepNum stays -1 until SetTradeStep assigns the current step.
            Set(dictOpPos, nRecipient, new FutureOpPosRequest { nRecipientCode = nRecipient, nContractKindID = nContractKindID, nTradeStepNum = -1 });
        }
        public void UnsubscribeForFutureOpPos(int nRecipient)
        {
            Set(dictOpPos, nRecipient, null);
        }
        public void SubscribeForMarketData(int nRecipient, int nContractKindID, bool bIsExcludeMyOrders)
        {
            Set(dictMarket, nRecipient, new FutureMarketDataRequest { nRecipientCode = nRecipient, nContractKindID = nContractKindID, bIsExcludeMyOrders = bIsExcludeMyOrders, nTradeStepNum = -1 });
        }
        public void UnsubscribeForMarketData(int nRecipient)
        {
            Set(dictMarket, nRecipient, null);
        }
        public void SubscribeForMarketDept(int nRecipient, long nContractID, bool bIsExcludeMyOrders)
        {
            Set(dictMarketDept, nRecipient, new FutureMarketDeptRequest { nRecipientCode = nRecipient, nContractID = nContractID, bIsExcludeMyOrders = bIsExcludeMyOrders, nTradeStepNum = -1 });
        }
        public void UnsubscribeForMarketDept(int nRecipient)
        {
            Set(dictMarketDept, nRecipient, null);
        }
        public void SubscribeForFutureAgreementsTape(int nRecipient, long nContractID, long nLastAgreementID)
        {
            Set(dictAgreementsTape, nRecipient, new FutureAgreementsTapeRequest { nRecipientCode = nRecipient, nContractID = nContractID, nLastAgreementID = nLastAgreementID });
        }
        public void UnsubscribeFutureAgreementsTape(int nRecipient)
        {
            Set(dictAgreementsTape, nRecipient, null);
        }
        #endregion Subscriptions

        /// <summary>
        /// Applies another holder's subscriptions and unsubscriptions to this one.
        /// </summary>
        public void Add(RequestsHolder cHolder)
        {
            lock (objSyncRoot)
            {
                // Always locks this holder first and the other second; two holders must not be
                // added into each other at the same time, or the two locks are taken in opposite
                // order.
                lock (cHolder.objSyncRoot)
                {
                    if (cHolder.bIsGetLimit.HasValue)
                        bIsGetLimit = cHolder.bIsGetLimit.Value ? (bool?)true : null;
                    if (cHolder.bIsGetLimitShort.HasValue)
                        bIsGetLimitShort = cHolder.bIsGetLimitShort.Value ? (bool?)true : null;
                    Merge(dictDataChanges, cHolder.dictDataChanges);
                    Merge(dictOpPos, cHolder.dictOpPos);
                    Merge(dictMarket, cHolder.dictMarket);
                    Merge(dictMarketDept, cHolder.dictMarketDept);
                    Merge(dictAgreementsTape, cHolder.dictAgreementsTape);
                }
            }
        }

        public void ClearALL()
        {
            lock (objSyncRoot)
            {
                bIsGetLimit = bIsGetLimitShort = null;
                dictDataChanges.Clear();
                dictOpPos.Clear();
                dictMarket.Clear();
                dictMarketDept.Clear();
                dictAgreementsTape.Clear();
            }
        }

        /// <summary>
        /// The data changes of each message type are asked for after the last change number the
        /// controller has seen (CBaseController.GetLastID).
        /// </summary>
        public DataTransferRequest GetRequestForServer(string strArmID, string strBrokerID, long nTradeStep)
        {
            lock (objSyncRoot)
            {
                DataTransferRequest cRequest = new DataTransferRequest
                {
                    strArmID = strArmID,
                    strBrokerID = strBrokerID,
                    nTradeStepNum = nTradeStep,
                    IsGetLimit = bIsGetLimit == true,
                    IsGetLimitShort = bIsGetLimitShort == true
                };
                // Several recipients may watch the same message type; the server gets one entry
                // per type.
                foreach (GateDataRequest cGate in dictDataChanges.Values)
                {
                    if (cRequest.lstGateDataRequests.Exists(g => g.ExchMessageNumber == cGate.ExchMessageNumber))
                        continue;
                    // LastId is read when the request is built, so each request continues from the
                    // newest change number seen.
                    cRequest.lstGateDataRequests.Add(new GateDataRequest { ExchMessageNumber = cGate.ExchMessageNumber, LastId = CBaseController.GetLastID(cGate.ExchMessageNumber) });
                }
                // These lists get the holder's own request objects, so a later SetTradeStep also
                // changes a request already built.
                cRequest.lstOpPosDataRequests.AddRange(dictOpPos.Values);
                cRequest.lstMarketDataRequests.AddRange(dictMarket.Values);
                cRequest.lstMarketDeptDataRequests.AddRange(dictMarketDept.Values);
                cRequest.lstAgreementsTapeRequests.AddRange(dictAgreementsTape.Values);
                return cRequest;
            }
        }

        /// <summary>
        /// Agreements tape and data-change requests have no trade step; they continue from
        /// nLastAgreementID and LastId instead.
        /// </summary>
        public void SetTradeStep(long nTradeStep)
        {
            lock (objSyncRoot)
            {
                foreach (FutureOpPosRequest cRequest in dictOpPos.Values)
                    cRequest.nTradeStepNum = nTradeStep;
                foreach (FutureMarketDataRequest cRequest in dictMarket.Values)
                    cRequest.nTradeStepNum = nTradeStep;
                foreach (FutureMarketDeptRequest cRequest in dictMarketDept.Values)
                    cRequest.nTradeStepNum = nTradeStep;
            }
        }

        /// <summary>
        /// A null value is kept as an unsubscription marker for Merge; it does not remove the key
        /// here.
        /// </summary>
        private void Set<T>(Dictionary<long, T> dict, long nKey, T cValue) where T : class
        {
            lock (objSyncRoot)
                dict[nKey] = cValue;
        }

        private static void Merge<T>(Dictionary<long, T> dictTo, Dictionary<long, T> dictFrom) where T : class
        {
            foreach (KeyValuePair<long, T> kv in dictFrom)
            {
                // Removing an absent key does nothing, so unsubscribing a recipient that never
                // subscribed is harmless.
                if (kv.Value == null)
                    dictTo.Remove(kv.Key);
                else
                    dictTo[kv.Key] = kv.Value;
            }
        }
    }
}
