using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using GalmeVan.IFutureData;
using GalmeVan.Properties;

namespace GalmeVan.DataController
{
    /// <summary>
    /// The terminal's access to the exchange: login and session, the data controller that polls
    /// (or is called back) for the session's data, the subscriptions of the screens, orders and
    /// the broker's reports. The CSecure half (packing with the session key) is in
    /// CDataController.Secure.cs.
    /// </summary>
    public sealed partial class CDataController
    {
        #region Private Data
        /// <summary>
        /// Both are read from the settings once. A set ArmID is used by later logins, and a login
        /// replaces BrokerID.
        /// </summary>
        private static string strArmID = Settings.Default.ArmID;
        private static string strBrokerID = Settings.Default.BrokerID;
        /// <summary>
        /// This is set only by a successful Login and cleared by Logout whatever the logout call
        /// does.
        /// </summary>
        private static bool bIsLogin;
        private FutureClient cSvcClient;
        private CBaseController cAsyncController;
        private LoginResponse cLoginResponse;
        /// <summary>Polling period of CAsyncController, ms.</summary>
        private const int nPollInterval = 1000;
        #endregion Private Data

        public event ShowMessageDelegate evtShowMessage;

        /// <summary>
        /// There is only one instance, so the async controller is made once and serves every login.
        /// </summary>
        private CDataController()
        {
            cAsyncController = CreateAsyncController();
        }

        #region Properties
        public static CDataController Instance
        {
            get { return GetInstance.instance; }
        }
        public static string ArmID
        {
            get { return strArmID; }
            set { strArmID = value; }
        }
        public static string BrokerID
        {
            get { return strBrokerID; }
        }
        public static bool IsLogin
        {
            get { return bIsLogin; }
        }
        /// <summary>null while not connected.</summary>
        public FutureClient SvcClient
        {
            get { return cSvcClient; }
        }
        public CBaseController AsyncController
        {
            get { return cAsyncController; }
        }
        /// <summary>The exchange's answer to the last login (new-version links for the Uploader).</summary>
        public LoginResponse LoginResponse
        {
            get { return cLoginResponse; }
        }
        #endregion Properties

        #region Login / Logout
        /// <summary>
        /// Signs a login request with the token (CSecure.PackSignMsg), sends it to IFuture.Login,
        /// keeps the session key, loads the dictionaries into CGlobals and starts the data
        /// controller. strMsg carries the exchange's refusal.
        /// </summary>
        public bool Login(string strLogin, string strPassword, byte[] rawCertificate, out string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                LoginRequest cRequest = new LoginRequest
                {
                    strArmID = strArmID,
                    strLogin = strLogin,
                    strPassword = strPassword,
                    rawCertificate = rawCertificate,
                    strClientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                };
                byte[] rawRequest = null;
                string strError = string.Empty;
                // There is no session key yet, so the request is packed with the key derived from
                // the ArmID.
                PackSignMsg(cRequest, GetLoginKey(strArmID), ref rawRequest, ref strError);
                // A null result means packing failed; strError may be empty, hence the default
                // text.
                if (rawRequest == null)
                {
                    strMsg = string.IsNullOrEmpty(strError) ? "Помилка підпису запиту" : strError;
                    return false;
                }
                // Any earlier client is closed first, so a repeated login leaves no open channel.
                CloseSvcClient();
                cSvcClient = new FutureClient(CreateBinding(), new EndpointAddress(Settings.Default.UriString));
                // The ArmID travels unpacked next to the request, which is packed with the key
                // derived from it.
                cLoginResponse = cSvcClient.Login(strArmID, rawRequest);
                if (cLoginResponse == null || !cLoginResponse.bIsSuccess)
                {
                    strMsg = cLoginResponse == null ? "Немає відповіді сервера Біржі" : cLoginResponse.strMessage;
                    // After a refusal SvcClient is null again.
                    CloseSvcClient();
                    return false;
                }
                // The broker ID from the exchange replaces the one from the settings.
                strBrokerID = cLoginResponse.strBrokerID;
                bIsLogin = true;

                CGlobals.strBrokerName = cLoginResponse.strBrokerName;
                CGlobals.FutureContracts = cSvcClient.GetFututeContracts();
                // objData is reset before each extraction, so a failed one gives null rather than
                // the previous object. The "as" casts also give null for another type.
                object objData = null;
                ExtractMsg(cSvcClient.GetClientsOfTrader(strArmID), ref objData);
                CGlobals.ClientsOfTraders = objData as IFutureDataSet.ClientsOfTradersDataTable;
                objData = null;
                ExtractMsg(cSvcClient.GetBrokerData(strArmID), ref objData);
                CGlobals.MyBrokerData = objData as BrokerData;

                // The controller learns the ArmID and broker only after a successful login, then
                // polls every nPollInterval ms.
                cAsyncController.InitAsyncController(strArmID, strBrokerID);
                cAsyncController.StartController(nPollInterval);
                // The exchange's message may be null; it becomes "" here.
                strMsg = cLoginResponse.strMessage ?? string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                strMsg = ex.Message;
                ShowMessage(strMsg);
                CloseSvcClient();
                return false;
            }
        }

        public bool Logout(out string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                // With no client there is nothing to send, and this counts as success.
                if (cSvcClient != null)
                    cSvcClient.Logout(strArmID);
                return true;
            }
            catch (Exception ex)
            {
                strMsg = ex.Message;
                return false;
            }
            finally
            {
                // This runs on success and failure alike, so after Logout there is never a client
                // or a login.
                bIsLogin = false;
                CloseSvcClient();
            }
        }
        #endregion Login / Logout

        #region Data controller and subscriptions
        // A subscription refreshes with -2: a poll already in flight (asked without it) does not take the refresh for itself.
        public void RefreshAsyncController(int nTradeStep)
        {
            cAsyncController.RefreshController(nTradeStep);
        }

        public DataTransferResponce GetPeriodData(DataTransferRequest cRequest)
        {
            // This needs a login, since cSvcClient is null otherwise; the same holds for the
            // reports and charts below.
            return cSvcClient.GetPeriodData(cRequest);
        }

        public void SubscribeForDataChanges(long nRecipient, long nLastID, int nExchMsgType)
        {
            // The last ID is given to CBaseController before the recipient is added and the
            // refresh is asked, so the poll the refresh starts already has it.
            CBaseController.SubscribeForLastID(nExchMsgType, nLastID);
            cAsyncController.BufferForRequestsHolder.SubscribeForDataChanges(nRecipient, nExchMsgType);
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForDataChanges(long nRecipient, int nExchMsgType)
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForDataChanges(nRecipient);
        }
        public void SubscribeForMoneyLimit()
        {
            cAsyncController.BufferForRequestsHolder.SubscribeForMoneyLimit();
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForMoneyLimit()
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForMoneyLimit();
        }
        public void SubscribeForMoneyLimitShort()
        {
            cAsyncController.BufferForRequestsHolder.SubscribeForMoneyLimitShort();
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForMoneyLimitShort()
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForMoneyLimitShort();
        }
        public void SubscribeForFutureOpPos(Form frm, int nContractKindID)
        {
            // The form's window handle is the subscriber key. Unsubscribing with the same form
            // removes it only while that handle is unchanged; recreating the handle gives a new
            // one.
            cAsyncController.BufferForRequestsHolder.SubscribeForFutureOpPos((int)frm.Handle, nContractKindID);
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForFutureOpPos(Form frm)
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForFutureOpPos((int)frm.Handle);
        }
        public void SubscribeForMarketData(Form frm, int nContractKindID, bool bIsExcludeMyOrders)
        {
            cAsyncController.BufferForRequestsHolder.SubscribeForMarketData((int)frm.Handle, nContractKindID, bIsExcludeMyOrders);
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForMarketData(Form frm)
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForMarketData((int)frm.Handle);
        }
        public void SubscribeForMarketDept(Form frm, long nContractID, bool bIsExcludeMyOrders)
        {
            cAsyncController.BufferForRequestsHolder.SubscribeForMarketDept((int)frm.Handle, nContractID, bIsExcludeMyOrders);
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeForMarketDept(Form frm)
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeForMarketDept((int)frm.Handle);
        }
        public void SubscribeForFutureAgreementsTape(Form frm, long nContractID, long nLastAgreementID)
        {
            cAsyncController.BufferForRequestsHolder.SubscribeForFutureAgreementsTape((int)frm.Handle, nContractID, nLastAgreementID);
            cAsyncController.RefreshController(-2);
        }
        public void UnsubscribeFutureAgreementsTape(Form frm)
        {
            cAsyncController.BufferForRequestsHolder.UnsubscribeFutureAgreementsTape((int)frm.Handle);
        }
        #endregion Data controller and subscriptions

        #region Orders
        /// <summary>
        /// strError is "" when the order went to the exchange; the exchange's verdict arrives
        /// with the order changes (IsRejected, Description).
        /// </summary>
        public bool AddFutureOrder(FutureOrder cOrder, out string strError)
        {
            return SendOrderPacket(cOrder, true, out strError);
        }

        public bool RemoveFutureOrder(FutureOrderRemove cOrderRemove, out string strMessage)
        {
            return SendOrderPacket(cOrderRemove, false, out strMessage);
        }

        private bool SendOrderPacket(object objOrder, bool bIsNew, out string strError)
        {
            strError = string.Empty;
            try
            {
                // An order needs the client and the login answer, whose session key packs it.
                if (cSvcClient == null || cLoginResponse == null)
                {
                    strError = "Немає з'єднання з сервером Біржі";
                    return false;
                }
                byte[] rawPack = null;
                // Orders are packed with the session key, unlike the login request.
                PackSignMsg(objOrder, cLoginResponse.rawSessionKey, ref rawPack, ref strError);
                if (rawPack == null)
                {
                    if (string.IsNullOrEmpty(strError))
                        strError = "Помилка підпису заявки";
                    return false;
                }
                if (bIsNew)
                    cSvcClient.FutureOrderNew(strArmID, rawPack);
                else
                    cSvcClient.FutureOrderRemove(strArmID, rawPack);
                return true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The changed rows of a GateDataResponse (OrdersFull for message type 1).
        /// </summary>
        public DataTable GetFutureDataChangesTable(byte[] rawEncryptedData)
        {
            // Gives null when the data is not a DataTable.
            object objData = null;
            ExtractMsg(rawEncryptedData, ref objData);
            return objData as DataTable;
        }
        #endregion Orders

        #region Reports and dictionaries
        public string GetContractHtml(long nContractID)
        {
            return cSvcClient.GetContractHtml(nContractID);
        }
        public string GetSpecificationHtml(long nContractID)
        {
            return cSvcClient.GetSpecificationHtml(nContractID);
        }
        public BrokerOrdersReport GetOrdersReestr(DateTime dtStart, DateTime dtEnd, int nClientID)
        {
            return Extract<BrokerOrdersReport>(cSvcClient.GetOrdersReestr(strArmID, dtStart, dtEnd, nClientID));
        }
        public BrokerDepoOpPos GetBrokerDepoOpPos(DateTime dtStart, DateTime dtEnd, bool bIsFromArc)
        {
            // bIsFromArc chooses the archive call.
            return Extract<BrokerDepoOpPos>(bIsFromArc
                ? cSvcClient.GetBrokerDepoOpPosArc(strArmID, dtStart, dtEnd)
                : cSvcClient.GetBrokerDepoOpPos(strArmID, dtStart, dtEnd));
        }
        public BrokerAgreementsReport GetBrokerAgreements(int nClientID)
        {
            return Extract<BrokerAgreementsReport>(cSvcClient.GetBrokerAgreements(strArmID, nClientID));
        }
        public BrokerAgreementsReport GetBrokerAgreementsArc(DateTime dtStart, DateTime dtEnd, int nClientID, bool bIsFromArc)
        {
            // A true bIsFromArc asks for agreements of archived contracts; a false one asks for
            // the agreements archive.
            return Extract<BrokerAgreementsReport>(bIsFromArc
                ? cSvcClient.GetBrokerAgreementsForArcContracts(strArmID, dtStart, dtEnd, nClientID)
                : cSvcClient.GetBrokerAgreementsArc(strArmID, dtStart, dtEnd, nClientID));
        }
        public BrokerOsv GetBrokerOsv(DateTime dtOnDate, int nSessionNum)
        {
            return Extract<BrokerOsv>(cSvcClient.GetBrokerOSV(strArmID, dtOnDate, nSessionNum));
        }
        public IFutureDataSet.tblMarginRequirementDataTable GetMarginRequirementAdditionalAssets()
        {
            return cSvcClient.GetMarginRequirementAdditionalAssets(strArmID);
        }
        #endregion Reports and dictionaries

        #region Charts (the chart forms' delegates of GalmeVan.Charts return DataTable)
        public IFutureChartDataSet.fnChartContractsForPeriodDataTable GetContractsForChart(DateTime dtStart, DateTime dtEnd)
        {
            return cSvcClient.GetContractsForChart(dtStart, dtEnd);
        }
        public IFutureChartDataSet.fnChartForPeriodDataTable GetVolumeChart(long nContractID, DateTime dtStart, DateTime dtEnd)
        {
            return cSvcClient.GetVolumeChart(nContractID, dtStart, dtEnd);
        }
        public IFutureChartDataSet.fnGetContractQuotesForCandleSTicksChartDataTable GetCandlestickChart(long nContractID, DateTime dtStart, DateTime dtEnd, int nIntervalType, int nInterval, DateTime dtLastReceivedDate)
        {
            return cSvcClient.GetCandlestickChart(nContractID, dtStart, dtEnd, nIntervalType, nInterval, dtLastReceivedDate);
        }
        #endregion Charts

        #region Private Methods
        /// <summary>
        /// CSecure.PackSignMsg: serialise, sign with the token, pack with the key.
        /// </summary>
        partial void PackSignMsg(object objData, byte[] rawKey, ref byte[] rawPacked, ref string strError);
        /// <summary>
        /// CSecure.ExtractMsg with the session key.
        /// </summary>
        partial void ExtractMsg(byte[] rawData, ref object objData);

        private T Extract<T>(byte[] rawData) where T : class
        {
            object objData = null;
            ExtractMsg(rawData, ref objData);
            // Gives null when extraction yields nothing or another type.
            return objData as T;
        }

        /// <summary>
        /// Before a session exists the login request is packed with a key both sides derive from
        /// the workstation's ArmID.
        /// </summary>
        public static byte[] GetLoginKey(string strArmID)
        {
            // A null ArmID hashes as an empty one. The key is always the 32 bytes of SHA-256.
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(strArmID ?? string.Empty));
        }

        /// <summary>
        /// Typed DataTables cross the wire: large quotas.
        /// </summary>
        private static BasicHttpBinding CreateBinding()
        {
            // There is no transport security; the payloads carry their own packing.
            BasicHttpBinding cBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            cBinding.MaxReceivedMessageSize = int.MaxValue;
            // In buffered mode MaxBufferSize must equal MaxReceivedMessageSize, or the binding is
            // refused.
            cBinding.MaxBufferSize = int.MaxValue;
            cBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            cBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            cBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            cBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            // Only the send timeout is raised; the other timeouts keep their defaults.
            cBinding.SendTimeout = TimeSpan.FromMinutes(2);
            return cBinding;
        }

        private static CBaseController CreateAsyncController()
        {
            // The setting is read once, when the single instance is created, so a change takes
            // effect only in a new process.
            if (Settings.Default.IsUseCallBack)
            {
                CCallbackController cController = new CCallbackController();
                // Only the callback controller needs InitAsyncRequest before use.
                cController.InitAsyncRequest();
                return cController;
            }
            return new CAsyncController();
        }

        private void CloseSvcClient()
        {
            if (cSvcClient == null)
                return;
            try
            {
                // Close on a faulted channel throws, so such a channel is aborted. A Close that
                // fails in another way is aborted in the catch, and the field is always null
                // afterwards.
                if (cSvcClient.State == CommunicationState.Faulted)
                    cSvcClient.Abort();
                else
                    cSvcClient.Close();
            }
            catch
            {
                cSvcClient.Abort();
            }
            cSvcClient = null;
        }

        private void ShowMessage(string strMessage)
        {
            // The local copy keeps a handler removed between the check and the call from causing a
            // null call.
            ShowMessageDelegate handler = evtShowMessage;
            if (handler != null)
                handler(strMessage);
        }

        private class GetInstance
        {
            /// <summary>
            /// The explicit static constructor keeps the type from being initialised early, so the
            /// instance is built on the first read of Instance.
            /// </summary>
            static GetInstance() { }

            internal static readonly CDataController instance = new CDataController();
        }
        #endregion Private Methods
    }
}
