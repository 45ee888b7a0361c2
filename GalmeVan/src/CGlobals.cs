using GalmeVan.DataController;
using GalmeVan.IFutureData;

namespace GalmeVan
{
    /// <summary>
    /// Data loaded once at login (CDataController.Login) and read by the screens.
    /// </summary>
    public static class CGlobals
    {
        public static string strBrokerName = string.Empty;
        public static IFutureDataSet.ContractsFullDataTable FutureContracts;
        public static IFutureDataSet.ClientsOfTradersDataTable ClientsOfTraders;
        public static BrokerData MyBrokerData;
    }
}
