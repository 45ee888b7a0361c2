/*
 * Pairs an order type ID from SatCLib.FutureOrderType with a full and a short display name. It
 * provides the list of types a user can choose from: market and limit.
 */
using System.Collections.Generic;

namespace GalmeVan.FutureOrders
{
    /// <summary>Тип заявки</summary>
    public class COrderType 
    {
        /// <summary>
        /// The defaults describe a market order. The ID and the names are separate fields that the
        /// setters do not keep in step.
        /// </summary>
        int nOrderTypeID = (int)SatCLib.FutureOrderType.Market;
        string strOrderType = "Ринкова Заявка";        
        string strOrderTypeShort = "MKT";

        #region Properties ========================================================
        public int  OrderTypeID
        {
            set { nOrderTypeID = value; }
            get { return nOrderTypeID; }
        }
        public string OrderType
        {
            set { strOrderType = value; }
            get { return strOrderType; }
        }
        public string OrderTypeShort
        {
            set { strOrderTypeShort = value; }
            get { return strOrderTypeShort; }
        }
        #endregion ==================================================================

        #region Methods ================================================
        /// <summary>
        /// Возвращает готовый список типов заявок
        /// </summary>
        /// <returns>Список типов заявок</returns>
        public static List<COrderType> GetOrderTypesList()
        {
            // Market comes first and Limit second, each a fresh instance. Their IDs come from the
            // same enum that CFutureOrder compares against when deciding whether a price is
            // required.
            List<COrderType> lst = new List<COrderType>(2);
            COrderType orderType = new COrderType();
            orderType.OrderTypeID = (int)SatCLib.FutureOrderType.Market;
            orderType.OrderType = "Ринкова Заявка";
            orderType.OrderTypeShort = "MKT";
            lst.Add(orderType);

            orderType = new COrderType();
            orderType.OrderTypeID = (int)SatCLib.FutureOrderType.Limit;
            orderType.OrderType = "Лімітна Заявка";
            orderType.OrderTypeShort = "LMT";
            lst.Add(orderType);
            return lst;
        }
        #endregion =====================================================
    }
}
