using System;
using System.ServiceModel;
using GalmeVan.IFutureData;

namespace GalmeVan.DataController
{
    /// <summary>
    /// The exchange's service contract (http://IP:Port/GalmeVan.IFuture); FutureClient is its
    /// client. Reports that carry a broker's data travel as byte[] packed with the session key.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", Name = "IFuture")]
    public interface IFuture
    {
        /// <summary>
        /// Name and Namespace on ServiceContract fix the contract's wire identity, so the interface
        /// can be renamed but these strings cannot. Each method name is its operation's action name
        /// and must stay exactly as written. FutureClient implements this interface, so every
        /// change here needs the matching method there.
        /// </summary>
        [OperationContract]
        LoginResponse Login(string strArmID, byte[] rawRequest);
        [OperationContract]
        void Logout(string strArmID);
        /// <summary>
        /// None of these operations is IsOneWay, so even void calls wait for the reply, and a
        /// service fault reaches the caller as an exception.
        /// </summary>
        [OperationContract]
        void FutureOrderNew(string strArmID, byte[] rawExchPack);
        [OperationContract]
        void FutureOrderRemove(string strArmID, byte[] rawExchPack);
        /// <summary>
        /// Parameter names become message element names. StrArmID here cannot be renamed to match
        /// the strArmID of other operations without breaking the call.
        /// </summary>
        [OperationContract]
        IFutureDataSet.DepoMoveByBrokerIDDataTable fnGetDepoMoveByBrokerID(string StrArmID, string StrBrokerID, DateTime DtStart, DateTime DtEnd, int NSessionNum, long nTradeStepNum);
        [OperationContract]
        DataTransferResponce GetPeriodData(DataTransferRequest cRequest);
        [OperationContract]
        IFutureDataSet.ContractsFullDataTable GetFututeContracts();
        [OperationContract]
        IFutureDataSet.fnGetLastContractsQuotesForAlbeZoDataTable GetLastContractsQuotes(DateTime dtOnDate);
        [OperationContract]
        byte[] GetClientsOfTrader(string strArmID);
        [OperationContract]
        byte[] GetBrokerOSV(string strArmID, DateTime dtOnDate, int nSessionNum);
        [OperationContract]
        byte[] GetBrokerDepoOpPos(string strArmID, DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        byte[] GetBrokerDepoOpPosArc(string strArmID, DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        byte[] GetBrokerDepoMoveOpPos(string strArmID, string strAcc, long nContractID, DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        byte[] GetBrokerAgreements(string strArmID, int nClientID);
        [OperationContract]
        byte[] GetBrokerAgreementsArc(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID);
        [OperationContract]
        byte[] GetBrokerAgreementsForArcContracts(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID);
        [OperationContract]
        byte[] GetBrokerAgreementsDept(string strArmID);
        [OperationContract]
        IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirements(string strArmID);
        [OperationContract]
        IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirementsOnDate(string strArmID, DateTime dtStartDate);
        [OperationContract]
        IFutureDataSet.tblMarginRequirementDataTable GetMarginRequirementAdditionalAssets(string strArmID);
        [OperationContract]
        IFutureDataSet.CurrencyDataTable GetCurrensies();
        [OperationContract]
        double CurrencyConvert(double fSum, string strCurrCodeFrom, string strCurrCodeTo, DateTime dtOnDate);
        [OperationContract]
        byte[] GetBrokerData(string strArmID);
        [OperationContract]
        byte[] GetOrdersReestr(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID);
        [OperationContract]
        byte[] GetOrdersTitleReportData(string strArmID, DateTime dtStart, DateTime dtEnd, int nClientID);
        [OperationContract]
        string GetSpecificationHtml(long nContractID);
        [OperationContract]
        string GetContractHtml(long nContractID);
        [OperationContract]
        IFutureDataSet.CurrencyRatesDataTable GetCurrencyRates(DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        void SendScreen(string strArmID, byte[] rawScreen);
        [OperationContract]
        IFutureChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        IFutureChartDataSet.fnChartForPeriodDataTable GetVolumeChart(long ContractID, DateTime dtStart, DateTime dtEnd);
        [OperationContract]
        IFutureChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandlestickChart(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate);
        [OperationContract]
        string LoginBrokSys(string strArmID, byte[] rawRequest);
        [OperationContract]
        void LogoutBrokSys(string strArmID, byte[] rawCmsSigned);
    }
}
