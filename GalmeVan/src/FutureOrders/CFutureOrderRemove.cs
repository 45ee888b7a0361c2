/*
 * Reads removal data for an existing order from a DataRow into a FutureOrderRemove. It also tells
 * whether a bound row's order already has a completion, removal or rejection time.
 */
using System;
using System.Data;

namespace GalmeVan.FutureOrders
{
    public class CFutureOrderRemove : FutureOrderRemove
    {
        /// <summary>
        /// Создает объект для данных из датастроки
        /// </summary>
        /// <param name="dtr"></param>
        /// <returns></returns>
        public static FutureOrderRemove FromDataRow(DataRow dtr)
        {
            // A null row gives an empty object, but a row whose OrderID is DBNull or not positive
            // gives null, so callers must handle both outcomes.
            FutureOrderRemove order = new FutureOrderRemove();
            if (dtr == null) return order;

            order.nOrderID = Convert.IsDBNull(dtr["OrderID"]) ? -1 : Convert.ToInt32(dtr["OrderID"]);
            if (order.nOrderID <= 0) return null;
            order.strBrokerID = dtr["BrokerID"].ToString();
            order.strArmID = dtr["ArmID"].ToString();
            order.nOrderTypeID = Convert.IsDBNull(dtr["OrderTypeID"]) ? 1 : Convert.ToInt32(dtr["OrderTypeID"]);
            order.bIsBuy = Convert.IsDBNull(dtr["IsBuy"]) ? true : Convert.ToBoolean(dtr["IsBuy"]);
            order.nContractID = Convert.IsDBNull(dtr["ContractID"]) ? 1 : Convert.ToInt32(dtr["ContractID"]);
            order.strContractCode = dtr["ContractCode"].ToString();
            order.nQty = Convert.IsDBNull(dtr["Qty"]) ? 0 : Convert.ToInt32(dtr["Qty"]);
            order.fPrice = Convert.IsDBNull(dtr["Price"]) ? 0.0 : Convert.ToDouble(dtr["Price"]);
            order.strEdrpou = dtr["Edrpou"].ToString();            
            // The removal time is the moment of reading, not a column value.
            order.dtRemoveDate = DateTime.Now;
            
            return order;
        }
        public static bool IsOrderProcessed(DataRowView drv)
        {
            // Each status column contributes 1 when it is non-null. Only IsRemoval set gives 0|1|0
            // = 1, so the result is true; all three DBNull give 0 and false.
            int nInt = (Convert.IsDBNull(drv["IsComplete"]) ? 0 : 1)
                         | (Convert.IsDBNull(drv["IsRemoval"]) ? 0 : 1)
                         | (Convert.IsDBNull(drv["IsRejected"]) ? 0 : 1);
            return nInt > 0;
            
        }

    }
}
