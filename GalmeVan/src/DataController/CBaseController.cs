/*
 * Abstract base that holds the state a polling controller shares with its callers: arm and broker
 * IDs, step and session numbers, a buffer holder for incoming requests and a working holder for
 * the poll, the last server reply and three events. The Start, Refresh, Exit and WaitOne methods
 * do nothing here and are meant to be overridden. A static table of last IDs per exchange message
 * type, guarded by a static lock, is shared by every instance. Protected helpers raise the events
 * only when handlers exist and report whether a reply carries any data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Schema;
//
//
using GalmeVan.Properties;
using GalmeVan.IFuture;
using GalmeVan.DataServiceDuplex;

namespace GalmeVan.DataController
{
    public abstract class CBaseController
    {
        #region Protected Data
        /// <summary>
        /// Per-instance lock for the step numbers and for CurrentResponce while no reply is stored.
        /// </summary>
        protected readonly object objSyncRoot = new object();
        /// <summary>
        /// Static lock because dictDataChangesLastID is shared across all instances.
        /// </summary>
        protected static readonly object SyncRoot = new object();
        /// <summary>
        /// Maps an exchange message type to the last ID received for it. -1 is stored when a
        /// session or its state changes.
        /// </summary>
        protected static Dictionary<int, long> dictDataChangesLastID = new Dictionary<int, long>();
        protected bool bIsStarted;

        /// <summary>
        /// Defaults from the settings, replaced by InitAsyncController.
        /// </summary>
        protected string strArmID = Properties.Settings.Default.ArmID;
        protected string strBrokerID = Properties.Settings.Default.BrokerID;
        /// <summary>
        /// -1 means no step is known yet, and a lower value marks a forced refresh.
        /// </summary>
        protected long nTradeStepNum = -1;
        protected long nTradeSesionNum = -1;
        protected int nTradeSessionState;
        //
        protected RequestsHolder cBufferForRequestsHolder = new RequestsHolder();
        protected RequestsHolder cRequestsHolder = new RequestsHolder();
        //
        protected DataTransferResponce сResponseСurrent;
        #endregion Protected Data

        #region Public Events
        public event HasNewFutureDataDelegate evtHasNewFutureData;
        public event HasNewBrokerMessageDelegate evtHasNewBrokerMessageData;
        public event ShowMessageDelegate evtShowMessage;        
        #endregion Public Events

        private DataTransferRequest сRequest = new DataTransferRequest();

        #region Constructors
        public CBaseController()
        {
        }
        #endregion
        #region Virtual Methods
        /// <summary>
        /// Also pushes the arm ID to the duplex and data controller singletons, so all three use
        /// the same value.
        /// </summary>
        public virtual void InitAsyncController(string strArmID, string strBrokerID)
        {
            this.strArmID = strArmID;
            this.strBrokerID = strBrokerID;
            CDuplexController.Instance.ArmID = strArmID;
            CDataController.ArmID = strArmID;
        }
        public virtual void StartController(int nTimerInterval)
        {
       }
        public virtual void RefreshController(int nTradeStep)
        {
        }
        public virtual void ExitController()
        {
        }
        public virtual void WaitOne()
        {
        }
        #endregion Virtual Methods


        /// <summary>
        /// Adds the key or overwrites it, so repeated calls keep only the latest ID.
        /// </summary>
        public static void SubscribeForLastID(int nExchMsgType, long nLastID)
        {
            lock (SyncRoot)
            {
                if (dictDataChangesLastID.ContainsKey(nExchMsgType))
                {
                    dictDataChangesLastID[nExchMsgType] = nLastID;
                    return;
                }
                dictDataChangesLastID.Add(nExchMsgType, nLastID);
            }
        }

        /// <summary>
        /// Returns -1 for an unknown type, which callers cannot tell apart from a stored -1.
        /// </summary>
        public static long GetLastID(int nExchMsgType)
        {
            long nLastID = 0;
            lock (SyncRoot)
            {
                if (dictDataChangesLastID.TryGetValue(nExchMsgType, out nLastID) == false)
                    nLastID = -1;
            }
            return nLastID;
        }
        /// <summary>
        /// Removes the type if present and returns 0 either way.
        /// </summary>
        public static long UnsubscribeForLastID(int nExchMsgType)
        {
            long nLastID = 0;
            lock (SyncRoot)
            {
                dictDataChangesLastID.Remove(nExchMsgType);
            }
            return nLastID;
        }

        public RequestsHolder BufferForRequestsHolder
        {
            get { return cBufferForRequestsHolder; }
        }
        public RequestsHolder RequestsHolder
        {
            get { return cRequestsHolder; }
        }

        public bool IsStarted
        {
            get { return bIsStarted; }
        }

        /// <summary>
        /// Last Server Response
        /// </summary>
        public DataTransferResponce CurrentResponce
        {
            get
            {
                // Locks on the stored reply itself, or on objSyncRoot when none is stored. With no
                // reply a new empty one is returned, so callers never get null.
                lock ((null == сResponseСurrent) ? objSyncRoot : сResponseСurrent)
                {
                    return (null != сResponseСurrent) ? сResponseСurrent : new DataTransferResponce();
                }
            }
            set
            {
                // The lock is taken on the old reply, not on the new value.
                lock ((null == сResponseСurrent) ? objSyncRoot : сResponseСurrent)
                {
                    сResponseСurrent = value;
                }
            }
        }
        /// <summary>
        /// True only when all ten lists and tables are null or empty. A null argument throws,
        /// because lock does not accept null.
        /// </summary>
        protected bool IsDataTransferResponceEmty(DataTransferResponce cResponce)
        {
            lock (cResponce)
            {
                return (cResponce.lstAgreementDataResponces == null || cResponce.lstAgreementDataResponces.Count <= 0)
                    &&
                    (cResponce.lstFutureOrdersResponces == null || cResponce.lstFutureOrdersResponces.Count <= 0)
                    &&
                    (cResponce.lstMarketDataResponces == null || cResponce.lstMarketDataResponces.Count <= 0)
                    &&
                    (cResponce.lstMarketDeptDataResponces == null || cResponce.lstMarketDeptDataResponces.Count <= 0)
                    &&
                    (cResponce.lstOpPosDataResponces == null || cResponce.lstOpPosDataResponces.Count <= 0)
                    &&
                    (cResponce.lstGateDataResponse == null || cResponce.lstGateDataResponse.Count <= 0)
                     &&
                    (cResponce.lstAgreementsTapeResponse == null || cResponce.lstAgreementsTapeResponse.Count <= 0)
                     &&
                    (cResponce.lstDepoMoveByBrokerDataResponce == null || cResponce.lstDepoMoveByBrokerDataResponce.Count <= 0)
                     &&
                    (cResponce.tblLimit == null || cResponce.tblLimit.Rows.Count <= 0)
                     &&
                    (cResponce.tblLimitShort == null || cResponce.tblLimitShort.Rows.Count <= 0)
                     ;
            }
        }

        protected virtual void ShowMessage(string strMessage)
        {
            if (evtShowMessage != null)
            {
                evtShowMessage(strMessage);
            }
        }
        protected virtual void NewFutureDataReseived(DataTransferResponce cSrvResponse)
        {
            if (evtHasNewFutureData != null)
            {
                evtHasNewFutureData(cSrvResponse);
            }
        }
        protected virtual void NewBrokerMessage(string strMessage)
        {
            if (evtHasNewBrokerMessageData != null)
            {
                evtHasNewBrokerMessageData(strMessage);
            }
        }
        /// <summary>
        /// Counts handlers on a local copy of the delegate, so a handler removed in the meantime
        /// cannot cause a null dereference.
        /// </summary>
        protected virtual int GetDataListeresCount()
        {
            HasNewFutureDataDelegate handler = evtHasNewFutureData;
            return handler == null ? 0 : handler.GetInvocationList().Length;
        }
    }
}
