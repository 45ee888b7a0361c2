using System;
using System.Net.Sockets;
using System.ServiceModel;
using GalmeVan.IFutureData;
using GalmeVan.Properties;
using GalmeVan.DataController;

namespace GalmeVan.DataController
{	
	/// <summary>
	/// Wcf-client, который обеспечивает работу с WCF-сервисом
	/// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class FutureClient : System.ServiceModel.ClientBase<GalmeVan.DataController.IFuture>, GalmeVan.DataController.IFuture {

        public FutureClient() {
        }
        
        public FutureClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FutureClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FutureClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FutureClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GalmeVan.DataController.LoginResponse Login(string strArmID, byte[] rawRequest) {
            return base.Channel.Login(strArmID, rawRequest);
        }
        
        public void Logout(string strArmID) {
            base.Channel.Logout(strArmID);
        }
        
        public void FutureOrderNew(string strArmID, byte[] rawExchPack) {
            base.Channel.FutureOrderNew(strArmID, rawExchPack);
        }
        
        public void FutureOrderRemove(string strArmID, byte[] rawExchPack) {
            base.Channel.FutureOrderRemove(strArmID, rawExchPack);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.DepoMoveByBrokerIDDataTable fnGetDepoMoveByBrokerID(string StrArmID, string StrBrokerID, System.DateTime DtStart, System.DateTime DtEnd, int NSessionNum, long nTradeStepNum) {
            return base.Channel.fnGetDepoMoveByBrokerID(StrArmID, StrBrokerID, DtStart, DtEnd, NSessionNum, nTradeStepNum);
        }
        
        public GalmeVan.DataController.DataTransferResponce GetPeriodData(GalmeVan.DataController.DataTransferRequest cRequest) {
            return base.Channel.GetPeriodData(cRequest);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.ContractsFullDataTable GetFututeContracts() {
            return base.Channel.GetFututeContracts();
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.fnGetLastContractsQuotesForAlbeZoDataTable GetLastContractsQuotes(System.DateTime dtOnDate) {
            return base.Channel.GetLastContractsQuotes(dtOnDate);
        }
        
        public byte[] GetClientsOfTrader(string strArmID) {
            return base.Channel.GetClientsOfTrader(strArmID);
        }
        
        public byte[] GetBrokerOSV(string strArmID, System.DateTime dtOnDate, int nSessionNum) {
            return base.Channel.GetBrokerOSV(strArmID, dtOnDate, nSessionNum);
        }
        
        public byte[] GetBrokerDepoOpPos(string strArmID, System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetBrokerDepoOpPos(strArmID, dtStart, dtEnd);
        }
        
        public byte[] GetBrokerDepoOpPosArc(string strArmID, System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetBrokerDepoOpPosArc(strArmID, dtStart, dtEnd);
        }
        
        public byte[] GetBrokerDepoMoveOpPos(string strArmID, string strAcc, long nContractID, System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetBrokerDepoMoveOpPos(strArmID, strAcc, nContractID, dtStart, dtEnd);
        }
        
        public byte[] GetBrokerAgreements(string strArmID, int nClientID) {
            return base.Channel.GetBrokerAgreements(strArmID, nClientID);
        }
        
        public byte[] GetBrokerAgreementsArc(string strArmID, System.DateTime dtStart, System.DateTime dtEnd, int nClientID) {
            return base.Channel.GetBrokerAgreementsArc(strArmID, dtStart, dtEnd, nClientID);
        }
        
        public byte[] GetBrokerAgreementsForArcContracts(string strArmID, System.DateTime dtStart, System.DateTime dtEnd, int nClientID) {
            return base.Channel.GetBrokerAgreementsForArcContracts(strArmID, dtStart, dtEnd, nClientID);
        }
        
        public byte[] GetBrokerAgreementsDept(string strArmID) {
            return base.Channel.GetBrokerAgreementsDept(strArmID);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirements(string strArmID) {
            return base.Channel.GetMarginRequirements(strArmID);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.MarginRequirementsExtDataTable GetMarginRequirementsOnDate(string strArmID, System.DateTime dtStartDate) {
            return base.Channel.GetMarginRequirementsOnDate(strArmID, dtStartDate);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.tblMarginRequirementDataTable GetMarginRequirementAdditionalAssets(string strArmID) {
            return base.Channel.GetMarginRequirementAdditionalAssets(strArmID);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.CurrencyDataTable GetCurrensies() {
            return base.Channel.GetCurrensies();
        }
        
        public double CurrencyConvert(double fSum, string strCurrCodeFrom, string strCurrCodeTo, System.DateTime dtOnDate) {
            return base.Channel.CurrencyConvert(fSum, strCurrCodeFrom, strCurrCodeTo, dtOnDate);
        }
        
        public byte[] GetBrokerData(string strArmID) {
            return base.Channel.GetBrokerData(strArmID);
        }
        
        public byte[] GetOrdersReestr(string strArmID, System.DateTime dtStart, System.DateTime dtEnd, int nClientID) {
            return base.Channel.GetOrdersReestr(strArmID, dtStart, dtEnd, nClientID);
        }
        
        public byte[] GetOrdersTitleReportData(string strArmID, System.DateTime dtStart, System.DateTime dtEnd, int nClientID) {
            return base.Channel.GetOrdersTitleReportData(strArmID, dtStart, dtEnd, nClientID);
        }
        
        public string GetSpecificationHtml(long nContractID) {
            return base.Channel.GetSpecificationHtml(nContractID);
        }
        
        public string GetContractHtml(long nContractID) {
            return base.Channel.GetContractHtml(nContractID);
        }
        
        public GalmeVan.IFutureData.IFutureDataSet.CurrencyRatesDataTable GetCurrencyRates(System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetCurrencyRates(dtStart, dtEnd);
        }
        
        public void SendScreen(string strArmID, byte[] rawScreen) {
            base.Channel.SendScreen(strArmID, rawScreen);
        }
        
        public GalmeVan.IFutureData.IFutureChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetContractsForChart(dtStart, dtEnd);
        }
        
        public GalmeVan.IFutureData.IFutureChartDataSet.fnChartForPeriodDataTable GetVolumeChart(long ContractID, System.DateTime dtStart, System.DateTime dtEnd) {
            return base.Channel.GetVolumeChart(ContractID, dtStart, dtEnd);
        }
        
        public GalmeVan.IFutureData.IFutureChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandlestickChart(long nContractID, System.DateTime dtStart, System.DateTime dtEnd, int nIntervalType, int nInterval, System.DateTime dtLastReceivedDate) {
            return base.Channel.GetCandlestickChart(nContractID, dtStart, dtEnd, nIntervalType, nInterval, dtLastReceivedDate);
        }
        
        public string LoginBrokSys(string strArmID, byte[] rawRequest) {
            return base.Channel.LoginBrokSys(strArmID, rawRequest);
        }
        
        public void LogoutBrokSys(string strArmID, byte[] rawCmsSigned) {
            base.Channel.LogoutBrokSys(strArmID, rawCmsSigned);
        }
    }

}
