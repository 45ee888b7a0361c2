using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GalmeVan.IFuture;
using GalmeVan.IFutureData;

namespace GalmeVan.DataController
{
    public delegate void ShowMessageDelegate(string strMessage);
    /// <summary>
    /// Handlers receive the whole DataTransferResponce, and any of its lists or tables may be null.
    /// </summary>
    public delegate void HasNewFutureDataDelegate(DataTransferResponce cSrvResponse);
    public delegate void HasNewBrokerMessageDelegate(string strMessage);

    /// <summary>
    /// The values are explicit, so reordering members keeps their integers. No member is 0, so
    /// default(ContractKind) is not a named value.
    /// </summary>
    public enum ContractKind { Futures = 1, Option = 2 }
    /// <summary>
    /// As with ContractKind, default(OrderType) is 0, which names no member.
    /// </summary>
    public enum OrderType { Market = 1, Limit = 2 }
    /// <summary>
    /// With no explicit values, Buy is 0 and Sell is 1, so default(BuySell) is Buy. Reordering the
    /// members swaps the two integers.
    /// </summary>
    public enum BuySell { Buy, Sell }

    /// <summary>
    /// Signed (PackSignMsg) and sent as rawRequest of IFuture.Login.
    /// </summary>
    [Serializable]
    public class LoginRequest
    {
        /// <summary>
        /// Under [Serializable] the field names are the serialized member names, so renaming a
        /// field breaks reading it on the other side.
        /// </summary>
        public string strArmID;
        public string strLogin;
        public string strPassword;
        public string strClientVersion;
        public byte[] rawCertificate;
    }

    /// <summary>
    /// With no Name or Namespace given, the contract's name and namespace come from the class name
    /// and CLR namespace. Renaming or moving the class breaks the peer.
    /// </summary>
    [DataContract]
    public class LoginResponse
    {
        /// <summary>
        /// Only [DataMember] fields travel, and each field name is its wire name.
        /// </summary>
        [DataMember] public bool bIsSuccess;
        [DataMember] public string strMessage;
        /// <summary>Key of the session for CSecure (reports, order packets, order changes).</summary>
        [DataMember] public byte[] rawSessionKey;
        [DataMember] public string strBrokerID;
        [DataMember] public string strBrokerName;
        /// <summary>Set when the exchange requires a newer client: the Uploader's links.</summary>
        [DataMember] public bool bIsNeedUpdate;
        [DataMember] public string strLinkHttp;
        [DataMember] public string strLinkZip;
    }

    #region Requests
    [DataContract]
    public class DataTransferRequest
    {
        [DataMember] public string strArmID;
        [DataMember] public string strBrokerID;
        [DataMember] public long nTradeStepNum;
        [DataMember] public bool IsGetLimit;
        [DataMember] public bool IsGetLimitShort;
        /// <summary>
        /// These initializers run only when the object is built with new. DataContractSerializer
        /// does not run them when deserializing, so on the receiving side a list missing from the
        /// message stays null. Lists that are built here but never filled are sent as empty lists.
        /// </summary>
        [DataMember] public List<GateDataRequest> lstGateDataRequests = new List<GateDataRequest>();
        [DataMember] public List<FutureOpPosRequest> lstOpPosDataRequests = new List<FutureOpPosRequest>();
        [DataMember] public List<FutureMarketDataRequest> lstMarketDataRequests = new List<FutureMarketDataRequest>();
        [DataMember] public List<FutureMarketDeptRequest> lstMarketDeptDataRequests = new List<FutureMarketDeptRequest>();
        [DataMember] public List<FutureAgreementsTapeRequest> lstAgreementsTapeRequests = new List<FutureAgreementsTapeRequest>();
    }

    /// <summary>Changes of one exchange message type (1 = orders) after LastId.</summary>
    [DataContract]
    public class GateDataRequest
    {
        [DataMember] public int ExchMessageNumber;
        [DataMember] public long LastId;
    }

    [DataContract]
    public class FutureOpPosRequest
    {
        [DataMember] public long nTradeStepNum;
        [DataMember] public int nRecipientCode;
        [DataMember] public int nContractKindID;
    }

    [DataContract]
    public class FutureMarketDataRequest
    {
        [DataMember] public long nTradeStepNum;
        [DataMember] public int nRecipientCode;
        [DataMember] public int nContractKindID;
        [DataMember] public bool bIsExcludeMyOrders;
    }

    [DataContract]
    public class FutureMarketDeptRequest
    {
        [DataMember] public long nTradeStepNum;
        [DataMember] public int nRecipientCode;
        [DataMember] public long nContractID;
        [DataMember] public bool bIsExcludeMyOrders;
    }

    [DataContract]
    public class FutureAgreementsTapeRequest
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public long nContractID;
        [DataMember] public long nLastAgreementID;
    }
    #endregion Requests

    #region Responces
    [DataContract]
    public class DataTransferResponce
    {
        [DataMember] public bool bIsSuccess;
        [DataMember] public string strMessage;
        [DataMember] public string strBrokerMessage;
        [DataMember] public int nTradeSessionNum;
        /// <summary>0 active, &lt;0 stopped, &gt;0 closed.</summary>
        [DataMember] public int nTradeSessionState;
        [DataMember] public long nTradeStepNum;
        [DataMember] public DateTime dtTradeSessionStart;
        /// <summary>
        /// None of these members has an initializer, so any of them is null when the service leaves
        /// it unset. Check before iterating.
        /// </summary>
        [DataMember] public List<GateDataResponse> lstGateDataResponse;
        [DataMember] public List<FutureOrdersResponce> lstFutureOrdersResponces;
        [DataMember] public List<FutureOpPosResponce> lstOpPosDataResponces;
        [DataMember] public List<FutureMarketDataResponce> lstMarketDataResponces;
        [DataMember] public List<FutureMarketDeptResponce> lstMarketDeptDataResponces;
        [DataMember] public List<FutureAgreementsTapeResponce> lstAgreementDataResponces;
        /// <summary>
        /// This is a separate data member from lstAgreementDataResponces, with its own wire name,
        /// although both have the same type.
        /// </summary>
        [DataMember] public List<FutureAgreementsTapeResponce> lstAgreementsTapeResponse;
        [DataMember] public List<IFutureDataSet.DepoMoveByBrokerIDDataTable> lstDepoMoveByBrokerDataResponce;
        [DataMember] public IFutureDataSet.MoneyLimitDataTable tblLimit;
        [DataMember] public IFutureDataSet.MoneyLimitShortDataTable tblLimitShort;
        [DataMember] public CFutureLimit cFutureLimit;
    }

    /// <summary>EncryptedData: the changed rows (OrdersFull for type 1) packed with the session key.</summary>
    [DataContract]
    public class GateDataResponse
    {
        [DataMember] public bool bIsSuccess;
        [DataMember] public int ExchMessageNumber;
        [DataMember] public long LastId;
        [DataMember] public byte[] EncryptedData;
    }

    [DataContract]
    public class FutureOrdersResponce
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public IFutureDataSet.OrdersFullDataTable tblOrders;
    }

    [DataContract]
    public class FutureOpPosResponce
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public IFutureDataSet.DepoOsvDataTable tblDepoOsv;
    }

    [DataContract]
    public class FutureMarketDataResponce
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public IFutureDataSet.TradeMarketFullDataTable tblMarket;
    }

    [DataContract]
    public class FutureMarketDeptResponce
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public long nContractID;
        [DataMember] public IFutureDataSet.MarketDeptDataTable tblMarketDept;
    }

    [DataContract]
    public class FutureAgreementsTapeResponce
    {
        [DataMember] public int nRecipientCode;
        [DataMember] public long nContractID;
        [DataMember] public long nLastAgreementID;
        [DataMember] public IFutureDataSet.AgreementsTapeDataTable tblAgreementsTape;
    }
    #endregion Responces

    #region Broker reports (byte[] packed with the session key)
    /// <summary>
    /// Every field, including the typed DataTables, goes into the packed bytes. Field types must
    /// stay serializable, and field names must match on both sides.
    /// </summary>
    [Serializable]
    public class BrokerData
    {
        public bool bSuccess;
        public string strMessage;
        public string strBrokerID;
        public string strEdrpou;
        public string strName;
        public string strDepoAcc;
    }

    [Serializable]
    public class BrokerOrdersReport
    {
        public bool bSuccess;
        public string strMessage;
        public IFutureDataSet.OrdersPrintDataTable tblOrders;
        public IFutureDataSet.fnGetTotalOrdersCountDataTable tblOrdersTotal;
    }

    [Serializable]
    public class BrokerDepoOpPos
    {
        public bool bSuccess;
        public string strMessage;
        public IFutureDataSet.DepoOsvDataTable tblDepoOpPos;
    }

    [Serializable]
    public class BrokerAgreementsReport
    {
        public bool bSuccess;
        public string strMessage;
        public IFutureDataSet.AgreementsPrintDataTable tblAgree;
        public IFutureDataSet.fnGetTotalAgreementsCountDataTable tblAgreeTotal;
    }

    [Serializable]
    public class BrokerOsv
    {
        public bool bSuccess;
        public string strMessage;
        public IFutureDataSet.BrokerOsvDataTable tblOsv;
    }
    #endregion
}
