/*
 * Wraps the FutureOrder data fields in properties and moves order data between database rows,
 * validation and the object that is posted. A caller fills an instance through FromDataRow,
 * FromMarket, FromMarketDept or the setters. It then runs CheckFutureOrder to find the first
 * missing required field, and calls GetFutureOrder to copy the fields into a separate plain
 * FutureOrder. The reinstall flags and the cOrderRemove record that FromMarketDept sets travel
 * with the instance. GetFutureOrder copies the removal record only when bIsReinstallOrder is set,
 * so the order being replaced goes out together with the new one.
 */
using System;
using System.Data;



namespace GalmeVan.FutureOrders
{
    public class CFutureOrder : FutureOrder 
    {
        public enum EnmOrderType { Market = 1, Normal = 2 }

        /// <summary>
        /// Held only on this wrapper, not in the FutureOrder base, so GetFutureOrder does not carry
        /// it into the posted object.
        /// </summary>
        bool bIsAdminClosed = false;
        
        
        #region Properties ===========================================================
        /// <summary>
        /// BrokerID
        /// </summary>
        public string BrokerID
        {
            get { return strBrokerID; }
            set
            {
                strBrokerID = value;
            }
        }
        /// <summary>
        /// ArmID
        /// </summary>
        public string ArmID
        {
            set { strArmID = value; }
            get { return strArmID; }
        }
        /// <summary>
        /// OrderTypeID
        /// </summary>
        public int OrderTypeID
        {
            set { nOrderTypeID = value; }
            get { return nOrderTypeID; }
        }
        /// <summary>
        /// IsBuy
        /// </summary>
        public bool IsBuy
        {
            set { bIsBuy = value; }
            get { return bIsBuy; }
        }
        /// <summary>
        /// ContractID
        /// </summary>
        public Int64 ContractID
        {
            set { nContractID = value; }
            get { return nContractID; }
        }
        /// <summary>
        /// ContractCode
        /// </summary>
        public string ContractCode
        {
            set { strContractCode = value; }
            get { return strContractCode; }
        }
        public Int64 Qty
        {
            set { nQty = value; }
            get { return nQty; }
        }
        public decimal Price
        {
            set { fPrice = value; }
            get { return fPrice; }
        }
        public string Edrpou
        {
            set { strEdrpou = value; }
            get { return strEdrpou; }
        }
        public bool IsFromClient
        {
            set { bIsFromClient = value; }
            get { return bIsFromClient; }
        }
        public int ClientID
        {
            set { nClientID = value; }
            get { return nClientID; }
        }
        /// <summary>
        /// ClientCode
        /// </summary>
        public string ClientCode
        {
            set { strClientCode = value; }
            get { return strClientCode; }
        }
        public string ClientOrderNum
        {
            set { strClientOrderNum = value; }
            get { return strClientOrderNum; }

        }
        public decimal Bonus
        {
            set { fBonus = value; }
            get { return fBonus; }
        }
        /// <summary>
        /// Флаг разрешения выполнения части заявки
        /// </summary>
        public bool IsAllowPartExec
        {
            set { bIsAllowPartExec = value; }
            get { return bIsAllowPartExec; }
        }

        public DateTime? TermStartDate
        {
            set { dtTermStartDate = value; }
            get { return dtTermStartDate; }
        }
        public DateTime? TermEndDate
        {
            set { dtTermEndDate = value; }
            get { return dtTermEndDate; }
        }

        /// <summary>
        /// IsComplete, IsRemoval and IsRejected are nullable times, not flags. FromDataRow leaves
        /// each one null when its column is DBNull, and IsProcessed treats any non-null value as
        /// processed.
        /// </summary>
        public DateTime? IsComplete
        {
            set { dtIsComplete = value; }
            get { return dtIsComplete; }
        }
        public DateTime? IsRemoval
        {
            set { dtIsRemoval = value; }
            get { return dtIsRemoval; }
        }
        public DateTime? IsRejected
        {
            set { dtIsRejected = value; }
            get { return dtIsRejected; }
        }
        public string Description
        {
            set { strDescription = value; }
            get { return strDescription; }
        }
        public DateTime CreateDate
        {
            set { dtCreateDate = value; }
            get { return dtCreateDate; }
        }
        public byte[] TimeMarker
        {
            set { rawTimeMarker = value; }
            get { return rawTimeMarker; }
        }
        /// <summary>
        /// Has no setter and is recomputed on every read. For example, an order with only
        /// IsRejected filled reports true.
        /// </summary>
        public bool IsProcessed
        {
            get {
                return ((IsComplete.HasValue) || (IsRemoval.HasValue) || (IsRejected.HasValue));
            }
        }
        
        public bool IsAdminClosed
        {
            set { bIsAdminClosed = value; }
            get { return bIsAdminClosed; }
        }
        #endregion ============================================

        #region Methods ==============================================================
        /// <summary>
        /// Проверяет, все ли поля, необходимые для заявки заполнены
        /// </summary>
        /// <param name="strCheck">Если не все необходимые поля заполнены, то возвращается строка с названием этого поля</param>
        /// <returns>true - все необходимые поля Заявки заполнены </returns>
        public bool CheckFutureOrder(out string strCheck)
        {
            

            // strCheck starts empty, so a successful check hands back an empty label.
            strCheck = String.Empty;
            // Checks run in a fixed order and stop at the first failure, putting that field's
            // display label in strCheck. A caller therefore learns about only one missing field
            // per call.
            if (strArmID.Length <= 0) { strCheck = "Ідентифікатор робочого місця"; return false; }
            if (strBrokerID.Length <= 0) { strCheck = "Ідентифікатор Брокера"; return false; }
            if (strEdrpou.Length <= 0) { strCheck = "ЄДРПОУ організації"; return false; }
            if (nOrderTypeID <= 0) { strCheck = "Тип заявки"; return false; }
            // A contract needs both an ID and a code; a failure in either one gives the same
            // label.
            if ((nContractID <= 0) || (strContractCode.Length <= 0)) { strCheck = "Код контракту"; return false; }
            if (nQty <= 0) { strCheck = "Кількість контрактів"; return false; }

            // For market orders the price is not validated but overwritten with zero, so this
            // check changes the order. A Market order entered with Price 12.5 leaves here with
            // Price 0 and passes this step. Any other type needs a positive price.
            if (OrderTypeID == (int)SatCLib.FutureOrderType.Market) 
                Price = 0.00000m;
            else
                if (Price <= 0) { strCheck = "Ціна одного Контракту"; return false; }
            // Client ID and client code are required only when the order is placed on behalf of a
            // client.
            if (bIsFromClient)
                if ((nClientID <= 0) || (strClientCode.Length <= 0)) { strCheck = "Дані клієнта"; return false; }
            return true;
        }
        /// <summary>
        /// Создает Post-объект заявки для этого объекта
        /// </summary>
        /// <returns></returns>
        public FutureOrder GetFutureOrder()
        {
            // Builds a new FutureOrder from this object's fields instead of returning this, so the
            // result is a separate instance that holds only base fields.
            FutureOrder order = new FutureOrder();
            order.strBrokerID = this.BrokerID;
            order.strArmID = this.ArmID;
            order.nOrderTypeID = this.OrderTypeID;
            order.bIsBuy = this.IsBuy;
            order.nContractID = this.ContractID;
            order.strContractCode = this.ContractCode;
            order.nQty = this.Qty;
            order.fPrice = this.Price;
            order.strEdrpou = this.Edrpou;
            order.bIsFromClient = this.bIsFromClient;
            // Client fields are copied only for client orders. Otherwise the new order keeps the
            // defaults that FutureOrder gives them.
            if (this.bIsFromClient)
            {
                order.nClientID = this.ClientID;
                order.strClientCode = this.ClientCode;
                order.strClientOrderNum = this.ClientOrderNum;
            }
            order.fBonus = this.Bonus;
            order.bIsAllowPartExec = this.IsAllowPartExec;
            order.dtTermStartDate = this.TermStartDate;
            order.dtTermEndDate = this.TermEndDate;
            order.dtCreateDate = this.CreateDate;
            // The two reinstall flags are copied as they are. bIsReinstallOrder itself is not
            // copied; it only decides below whether the removal record is built.
            order.bIsReinstallClient = this.bIsReinstallClient;
            order.bIsQtyFromNewOrder = this.bIsQtyFromNewOrder;
        
          
            

            // A new FutureOrderRemove is filled field by field, so the result does not share the
            // removal object with this instance. This path reads this.cOrderRemove and needs it to
            // have been set, as FromMarketDept does.
            if (this.bIsReinstallOrder) // если переустановка заявки, то передаем полную информацию по заявке
            {
                order.cOrderRemove = new FutureOrderRemove();
                order.cOrderRemove.nOrderID = this.cOrderRemove.nOrderID;
                order.cOrderRemove.strBrokerID = this.cOrderRemove.strBrokerID;
                order.cOrderRemove.strArmID = this.cOrderRemove.strArmID;
                order.cOrderRemove.nOrderTypeID = this.cOrderRemove.nOrderTypeID;
                order.cOrderRemove.bIsBuy = this.cOrderRemove.bIsBuy;
                order.cOrderRemove.nContractID = this.cOrderRemove.nContractID;
                order.cOrderRemove.strContractCode = this.cOrderRemove.strContractCode;
                order.cOrderRemove.nQty = this.cOrderRemove.nQty;
                order.cOrderRemove.fPrice = this.cOrderRemove.fPrice;
                
                order.cOrderRemove.dtRemoveDate = this.cOrderRemove.dtRemoveDate;
            }
            
            return order;
        }
        /// <summary>
        /// Создает объект для данных из датастроки
        /// </summary>
        /// <param name="dtr"></param>
        /// <returns></returns>
        public static CFutureOrder FromDataRow(DataRow dtr)
        {
            // A null row yields an order with the class's default field values rather than null.
            CFutureOrder order = new CFutureOrder();
            if (dtr == null) return order;
            
            order.strBrokerID=dtr["BrokerID"].ToString();
            order.strArmID=dtr["ArmID"].ToString();
            // DBNull columns fall back to defaults. A missing order type becomes Market, a missing
            // direction becomes buy, and a missing contract ID becomes 1. Missing quantity, price
            // and bonus become zero, and a missing partial-execution flag becomes allowed.
            order.nOrderTypeID = (Convert.IsDBNull(dtr["OrderTypeID"]) ? (int)SatCLib.FutureOrderType.Market : Convert.ToInt32(dtr["OrderTypeID"]));
            order.bIsBuy = ( Convert.IsDBNull(dtr["IsBuy"])?true:Convert.ToBoolean(dtr["IsBuy"]));
            order.nContractID = (Convert.IsDBNull(dtr["ContractID"]) ? 1 : Convert.ToInt32(dtr["ContractID"]));
            order.strContractCode=dtr["ContractCode"].ToString();
            order.nQty = (Convert.IsDBNull(dtr["Qty"]) ? 0 : Convert.ToInt32(dtr["Qty"]));
            order.fPrice = Convert.IsDBNull(dtr["Price"])?0.00000m:Convert.ToDecimal(dtr["Price"]);
            order.strEdrpou=dtr["Edrpou"].ToString();
            order.bIsFromClient = (Convert.IsDBNull(dtr["IsFromClient"]) ? false : Convert.ToBoolean(dtr["IsFromClient"]));
            order.nClientID = (Convert.IsDBNull(dtr["ClientID"]) ? 0 : Convert.ToInt32(dtr["ClientID"]));
            order.strClientCode = dtr["ClientCode"].ToString(); 
            order.strClientOrderNum = dtr["ClientOrderNum"].ToString();
            order.fBonus = (Convert.IsDBNull(dtr["Bonus"]) ? 0.00000M : Convert.ToDecimal(dtr["Bonus"]));
            order.bIsAllowPartExec = (Convert.IsDBNull(dtr["IsAllowPartExec"]) ? true : Convert.ToBoolean(dtr["IsAllowPartExec"]));
            // Term dates stay null when the column is DBNull. The cast to DateTime? gives both
            // branches of the conditional the same type.
            order.dtTermStartDate = (Convert.IsDBNull(dtr["TermStartDate"]) ? (DateTime?)null : Convert.ToDateTime(dtr["TermStartDate"]));
            order.dtTermEndDate = (Convert.IsDBNull(dtr["TermEndDate"]) ? (DateTime?)null : Convert.ToDateTime(dtr["TermEndDate"]));

            if (dtr.Table.Columns.Contains("IsFromClient"))
                order.IsFromClient = Convert.IsDBNull(dtr["IsFromClient"]) ? false : Convert.ToBoolean(dtr["IsFromClient"]);
            if (order.IsFromClient)
            {
                if (dtr.Table.Columns.Contains("ClientID"))
                    order.ClientID = Convert.IsDBNull(dtr["ClientID"]) ? 0 : Convert.ToInt32(dtr["ClientID"]);
                if (dtr.Table.Columns.Contains("ClientCode"))
                    order.ClientCode = dtr["ClientCode"].ToString();
                if (dtr.Table.Columns.Contains("ClientOrderNum"))
                    order.ClientOrderNum = dtr["ClientOrderNum"].ToString();
            }

            // Status times are set only from non-null columns and stay null otherwise, which is
            // what IsProcessed tests.
            if (!Convert.IsDBNull(dtr["IsComplete"])) order.dtIsComplete = Convert.ToDateTime(dtr["IsComplete"]);
            if (!Convert.IsDBNull(dtr["IsRemoval"])) order.dtIsRemoval = Convert.ToDateTime(dtr["IsRemoval"]);
            if (!Convert.IsDBNull(dtr["IsRejected"])) order.dtIsRejected = Convert.ToDateTime(dtr["IsRejected"]);

            order.strDescription = dtr["Description"].ToString();
            // CreateDate keeps its default when the column is DBNull.
            if (!Convert.IsDBNull(dtr["CreateDate"])) order.dtCreateDate = Convert.ToDateTime(dtr["CreateDate"]);
            return order;
        }
        /// <summary>
        /// Возвращает объект заявки для отправки рыночного ордера
        /// </summary>
        /// <param name="nContractID"></param>
        /// <param name="strContractCode"></param>
        /// <param name="bIsBuy"></param>
        /// <param name="nQty"></param>
        /// <returns></returns>
        public static CFutureOrder FromMarket(long nContractID, string strContractCode, bool bIsBuy, long nQty)
        {
            // Takes the broker and workstation identifiers from CDataController and the EDRPOU
            // from application settings. The order has no client, allows partial execution, has no
            // term dates, and has its price fixed at zero, matching what CheckFutureOrder sets for
            // Market orders.
            CFutureOrder order = new CFutureOrder();
            order.strBrokerID = DataController.CDataController.BrokerID;
            order.strArmID = DataController.CDataController.ArmID;
            order.nOrderTypeID = (int)SatCLib.FutureOrderType.Market;
            order.bIsBuy = bIsBuy;
            order.nContractID = nContractID;
            order.strContractCode = strContractCode;
            order.nQty = nQty;
            order.fPrice = 0.00000m;
            order.strEdrpou = GalmeVan.Properties.Settings.Default.EDRPOU;
            order.bIsFromClient = false;
            order.nClientID = 0;
            order.bIsAllowPartExec = true;
            order.dtTermStartDate = null;
            order.dtTermEndDate = null;
            return order;
        }

        /// <summary>
        /// Builds a limit order from a row and chooses the ask or bid columns by bIsAsk. It marks
        /// the order as a reinstall, so GetFutureOrder also sends a removal record for the row's
        /// existing OrderID.
        /// </summary>
        public static CFutureOrder FromMarketDept(DataRow dtr, bool bIsAsk)
        {
            CFutureOrder order = new CFutureOrder();
            // A null row returns before the removal record and the reinstall flags are assigned.
            if (dtr == null) return order;

            order.cOrderRemove = new FutureOrderRemove();
            // A DBNull OrderID becomes -1.
            order.cOrderRemove.nOrderID = Convert.IsDBNull(dtr["OrderID"]) ? -1 : Convert.ToInt32(dtr["OrderID"]);
            
            order.bIsReinstallOrder = true;
            order.bIsReinstallClient = true;
            order.bIsQtyFromNewOrder = GalmeVan.Properties.Settings.Default.IsUserAcceptAutoSign;
                
            // Chained assignments give the new order and its removal record the same broker,
            // workstation, type, direction and contract code.
            order.cOrderRemove.strBrokerID = order.strBrokerID = DataController.CDataController.BrokerID;
            order.cOrderRemove.strArmID = order.strArmID = DataController.CDataController.ArmID;

            order.cOrderRemove.nOrderTypeID = order.nOrderTypeID = (int)SatCLib.FutureOrderType.Limit;
            order.cOrderRemove.bIsBuy = order.bIsBuy = (Convert.IsDBNull(dtr["IsBuy"]) ? true : Convert.ToBoolean(dtr["IsBuy"]));

            order.nContractID = (Convert.IsDBNull(dtr["ContractID"]) ? 1 : Convert.ToInt32(dtr["ContractID"]));
            // The removal record's contract ID is narrowed to int from the order's long value.
            order.cOrderRemove.nContractID = (int)order.nContractID;
            order.cOrderRemove.strContractCode = order.strContractCode = dtr["ContractCode"].ToString();

            // Example: with bIsAsk true, QtyAsk 5 and PriceAsk 100.25, the order gets Qty 5 and
            // Price 100.25. With bIsAsk false the Bid columns are read instead. Any DBNull value
            // becomes zero.
            if (bIsAsk)
            {
                order.nQty = (Convert.IsDBNull(dtr["QtyAsk"]) ? 0 : Convert.ToInt32(dtr["QtyAsk"]));
                order.fPrice = Convert.IsDBNull(dtr["PriceAsk"]) ? 0.00000m : Convert.ToDecimal(dtr["PriceAsk"]);
                order.fBonus = (Convert.IsDBNull(dtr["BonusAsk"]) ? 0.00000M : Convert.ToDecimal(dtr["BonusAsk"]));
            }
            else
            {
                order.nQty = (Convert.IsDBNull(dtr["QtyBid"]) ? 0 : Convert.ToInt32(dtr["QtyBid"]));
                order.fPrice = Convert.IsDBNull(dtr["PriceBid"]) ? 0.00000m : Convert.ToDecimal(dtr["PriceBid"]);
                order.fBonus = (Convert.IsDBNull(dtr["BonusBid"]) ? 0.00000M : Convert.ToDecimal(dtr["BonusBid"]));
            }
            order.cOrderRemove.nQty = order.nQty;
            // The removal record stores the price as a double, so the decimal is converted. The
            // removal's quantity and price equal the new order's.
            order.cOrderRemove.fPrice = Convert.ToDouble(order.fPrice);

            order.strEdrpou = GalmeVan.Properties.Settings.Default.EDRPOU;
            order.bIsAllowPartExec = (Convert.IsDBNull(dtr["IsAllowPartExec"]) ? true : Convert.ToBoolean(dtr["IsAllowPartExec"]));

            order.dtTermStartDate = null;
            order.dtTermEndDate = null;

            // A single DateTime.Now read sets both the removal date and the creation date, so the
            // two are identical.
            order.cOrderRemove.dtRemoveDate = order.dtCreateDate = DateTime.Now;
            return order;
        }
        #endregion =================================================
    }
}
