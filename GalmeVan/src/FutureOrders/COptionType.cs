/*
 * Pairs an option type ID from SatCLib.OptionType with a display name and a one-letter code. It
 * offers a ready list of choices for a selector, which starts with an empty entry that stands for
 * no option type.
 */
using System.Collections.Generic;

namespace GalmeVan.FutureOrders
{
    /// <summary>Тип опциона</summary>
    public class COptionType 
    {
        /// <summary>
        /// A new instance defaults to Put with its name and code. The three fields are set
        /// independently, so changing the ID does not update the text.
        /// </summary>
        int nOptionTypeID = (int)SatCLib.OptionType.Put;
        string strOptionType = "Пут";        
        string strCode = "P";

        #region Properties ========================================================
        public int OptionTypeID
        {
            set { nOptionTypeID = value; }
            get { return nOptionTypeID; }
        }
        public string OptionType
        {
            set { strOptionType = value; }
            get { return strOptionType; }
        }
        public string OptionTypeCode
        {
            set { strCode = value; }
            get { return strCode; }
        }
        #endregion ==================================================================

        #region Methods ================================================
        /// <summary>
        /// Возвращает готовый список типов опционов
        /// </summary>
        /// <returns>Список типов опционов</returns>
        public static List<COptionType> GetOptionTypesList()
        {
            // The first entry uses the NULL type with an empty name and code, so a bound selector
            // begins with a blank choice before Put and Call. Each call builds new instances.
            List<COptionType> lst = new List<COptionType>(2);
            COptionType exType = new COptionType();
            exType.nOptionTypeID = (int)SatCLib.OptionType.NULL;             
            exType.OptionType = "";
            exType.OptionTypeCode = "";
            lst.Add(exType);            
                   
            exType = new COptionType();
            exType.nOptionTypeID = (int)SatCLib.OptionType.Put;
            exType.OptionType = "Пут";
            exType.OptionTypeCode = "P";
            lst.Add(exType); 

            exType = new COptionType();
            exType.nOptionTypeID = (int)SatCLib.OptionType.Call;
            exType.OptionType = "Кол";
            exType.OptionTypeCode = "C";
            lst.Add(exType);
            return lst;
        }
        #endregion =====================================================
    }
}
