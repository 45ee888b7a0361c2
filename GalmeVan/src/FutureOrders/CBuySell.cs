/*
 * Represents one trade direction as a boolean flag paired with a display label. It also supplies a
 * ready two-item list that a caller can bind to a selector, so each choice carries both the flag
 * and its text.
 */
using System.Collections.Generic;

namespace GalmeVan.FutureOrders
{
    /// <summary>Направление сделки (купля/продажа)</summary>
    public class CBuySell 
    {
        /// <summary>
        /// A new instance defaults to buy with the matching label. The flag and the label are
        /// separate fields, so setting IsBuy does not change BuySell.
        /// </summary>
        bool bIsBuy = true;
        string strBuySell="Купівля";
        #region Properties ========================================================
        public bool IsBuy
        {
            set { bIsBuy = value; }
            get { return bIsBuy; }
        }
        public string BuySell
        {
            set { strBuySell = value; }
            get { return strBuySell; }
        }
        #endregion ==================================================================

        #region Methods ================================================
        /// <summary>
        /// Возвращает готовый список направлений сделки
        /// </summary>
        /// <returns>Список направлений сделки</returns>
        public static List<CBuySell> GetBuySellList()
        {
            // Each call builds fresh instances, buy first and then sell, so a caller can change
            // the returned items without affecting later lists.
            List<CBuySell> lst = new List<CBuySell>(2);
            CBuySell buysell = new CBuySell();
            buysell.IsBuy = true;
            buysell.BuySell = "Купівля";
            lst.Add(buysell);
            buysell = new CBuySell();
            buysell.IsBuy = false;
            buysell.BuySell = "Продаж";
            lst.Add(buysell);
            return lst;
        }
        #endregion =====================================================
    }
}
