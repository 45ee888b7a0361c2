using System;

namespace GalmeVan
{
    /// <summary>
    /// An order as it is packed (PackSignMsg) for IFuture.FutureOrderNew. CFutureOrder adds the
    /// screens' properties over these fields.
    /// </summary>
    [Serializable]
    public class FutureOrder
    {
        public string strBrokerID = string.Empty;
        public string strArmID = string.Empty;
        public string strContractCode = string.Empty;
        public string strEdrpou = string.Empty;
        public string strClientCode = string.Empty;
        public string strClientOrderNum = string.Empty;
        public string strDescription = string.Empty;
        public int nOrderTypeID;
        public int nClientID;
        public long nContractID;
        public long nQty;
        public decimal fPrice;
        public decimal fBonus;
        public bool bIsBuy = true;
        public bool bIsFromClient;
        public bool bIsAllowPartExec = true;
        public bool bIsReinstallClient;
        public bool bIsQtyFromNewOrder;
        public bool bIsReinstallOrder;
        public DateTime? dtTermStartDate;
        public DateTime? dtTermEndDate;
        public DateTime? dtIsComplete;
        public DateTime? dtIsRemoval;
        public DateTime? dtIsRejected;
        public DateTime dtCreateDate = DateTime.Now;
        public byte[] rawTimeMarker;
        /// <summary>Set when the order replaces (re-places) an existing one.</summary>
        public FutureOrderRemove cOrderRemove;
    }

    /// <summary>
    /// A request to remove an order, packed for IFuture.FutureOrderRemove.
    /// </summary>
    [Serializable]
    public class FutureOrderRemove
    {
        public int nOrderID;
        public int nOrderTypeID;
        public long nContractID;
        public string strBrokerID = string.Empty;
        public string strArmID = string.Empty;
        public string strContractCode = string.Empty;
        public string strEdrpou = string.Empty;
        public bool bIsBuy;
        public long nQty;
        public double fPrice;
        public DateTime dtRemoveDate = DateTime.Now;
    }
}
