using System;
using System.Net;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using CommonInterfaces;
using RalbeTix.ChatClient.DataController.ChatDuplex;
using RalbeTix.ChatClient.Properties;
using RalbeTix.IChatData;

namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// Клієнтський контролер ЧАТу: з'єднання з сервером, опитування або зворотний виклик, запити вікон
    /// </summary>
    public sealed class CChatDataController : IDisposable
    {
        #region Private members

        private CBaseChatAsyncController cAsyncController;
        private ChatServiceClient cSvcClient;
        private CChatDataControllerSetting cSetting;

        #endregion

        #region Properties

        /// <summary>
        /// Ідентифікатор поточного робочого місця
        /// </summary>
        public static string ArmID { get; set; } = Settings.Default.ArmID;

        /// <summary>
        /// The nested class's static field creates the single instance. Its empty static
        /// constructor delays creation until Instance is first read.
        /// </summary>
        public static CChatDataController Instance
        {
            get { return GetInstance.instance; }
        }

        public CBaseChatAsyncController AsyncController
        {
            get { return cAsyncController; }
        }

        /// <summary>
        /// WCF-клієнт; null, поки контролер не ініціалізовано
        /// </summary>
        public ChatServiceClient SvcClient
        {
            get
            {
                // A faulted WCF channel cannot be reused. It is aborted and replaced on the next
                // access.
                if (cSvcClient != null && cSvcClient.State == CommunicationState.Faulted)
                {
                    cSvcClient.Abort();
                    cSvcClient = CreateSvcClient();
                }
                return cSvcClient;
            }
        }

        #endregion

        public event ShowMessageDelegate evtShowMessage;

        private CChatDataController()
        {
        }

        #region Init and exit

        public void InitController(CChatDataControllerSetting cSetting)
        {
            // Closes any previous poller and connection, so calling InitController again does not
            // leave two running.
            ExitController();
            // Must be assigned before CreateSvcClient, which reads cSetting.
            this.cSetting = cSetting;
            ArmID = cSetting.ArmID;

            // CChatDuplexController reads the chat's own settings, so they take the terminal's values.
            Settings.Default.ArmID = cSetting.ArmID;
            Settings.Default.IP = cSetting.IP;
            Settings.Default.IsUseChatCallBack = cSetting.IsUseChatCallBack;
            Settings.Default.ChatCallBackPort = cSetting.ChatCallBackPort;
            Settings.Default.ChatCallBackLocalPort = cSetting.ChatCallBackLocalPort;
            Settings.Default.IsUseProxy = cSetting.IsUseProxy;
            // Null strings become empty, and a missing authentication type becomes "None".
            Settings.Default.ProxyAddress = cSetting.ProxyAddress ?? string.Empty;
            Settings.Default.ProxyDNSName = cSetting.ProxyDNSName ?? string.Empty;
            Settings.Default.ProxyPort = cSetting.ProxyPort;
            Settings.Default.IsUseAutentProxy = cSetting.IsUseAutentProxy;
            Settings.Default.ProxyDomain = cSetting.ProxyDomain ?? string.Empty;
            Settings.Default.ProxyName = cSetting.ProxyName ?? string.Empty;
            Settings.Default.ProxyPwd = cSetting.ProxyPwd ?? string.Empty;
            Settings.Default.ProxyAutType = cSetting.ProxyAutType ?? "None";

            // If Open fails, the exception leaves here. The settings are already updated and no
            // async controller exists.
            cSvcClient = CreateSvcClient();

            // Callback mode also starts the duplex controller. Otherwise the chat is polled.
            if (cSetting.IsUseChatCallBack)
            {
                CChatDuplexController.Instance.InitDuplexController(cSetting.ArmID, cSetting.IP, cSetting.ChatCallBackPort, cSetting.ChatCallBackLocalPort);
                cAsyncController = new CChatCallbackController();
            }
            else
            {
                cAsyncController = new CChatAsyncController();
            }
            // Order matters: the controller is initialised, then its request holder, then it is
            // started with the timer interval.
            cAsyncController.InitAsyncController(cSetting.ArmID, cSetting.BrokerID, cSetting.IsUseChatCallBack);
            cAsyncController.InitAsyncRequest();
            cAsyncController.StartController(cSetting.ChatTimerInterval);
            if (cSetting.IsUseChatCallBack)
            {
                // Subscribe alone fetches nothing until the server calls back.
                cAsyncController.RefreshController();
            }
        }

        private ChatServiceClient CreateSvcClient()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // The default limit is 65536 bytes. In buffered mode MaxBufferSize must equal
            // MaxReceivedMessageSize.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;

            // The proxy address takes precedence, with the DNS name as fallback. Without either,
            // no proxy is set.
            string strProxyAddress = string.IsNullOrEmpty(cSetting.ProxyAddress) ? cSetting.ProxyDNSName : cSetting.ProxyAddress;
            if (cSetting.IsUseProxy && !string.IsNullOrEmpty(strProxyAddress))
            {
                // An authenticated proxy is set through the process-wide
                // WebRequest.DefaultWebProxy, which also affects every other WebRequest user. The
                // binding keeps using the default proxy.
                if (cSetting.IsUseAutentProxy)
                {
                    NetworkCredential connCredent = new NetworkCredential(cSetting.ProxyName, cSetting.ProxyPwd);
                    if (!string.IsNullOrEmpty(cSetting.ProxyDomain)) { connCredent.Domain = cSetting.ProxyDomain; }
                    WebRequest.DefaultWebProxy = new WebProxy(strProxyAddress, cSetting.ProxyPort) { Credentials = connCredent };
                }
                else
                {
                    // An unauthenticated proxy is set only on this binding, and local addresses
                    // bypass it.
                    binding.UseDefaultWebProxy = false;
                    binding.BypassProxyOnLocal = true;
                    binding.ProxyAddress = new Uri(string.Format("http://{0}:{1}", strProxyAddress, cSetting.ProxyPort));
                }
            }
            EndpointAddress addr = new EndpointAddress(string.Format("http://{0}:{1}/RalbeTix.IChatService", cSetting.IP, cSetting.ChatPort));
            ChatServiceClient cClient = new ChatServiceClient(binding, addr);
            // Opened here, before the polling thread and the forms share it.
            cClient.Open();
            return cClient;
        }

        /// <summary>
        /// Зупинка опитування (або відписка від зворотного виклику) і закриття з'єднання
        /// </summary>
        public void ExitController()
        {
            // The poller or callback is stopped before the connection it uses is closed.
            if (cAsyncController != null)
            {
                cAsyncController.ExitController();
                if (cAsyncController is IDisposable)
                {
                    ((IDisposable)cAsyncController).Dispose();
                }
                cAsyncController = null;
            }
            if (cSvcClient != null)
            {
                // Close can throw, for example on a faulted channel. Abort then releases it, and
                // the message goes to evtShowMessage. The field is cleared in both cases.
                try { cSvcClient.Close(); }
                catch (Exception ex)
                {
                    cSvcClient.Abort();
                    ShowMessage(ex.Message);
                }
                cSvcClient = null;
            }
        }

        public void Dispose()
        {
            ExitController();
        }

        #endregion

        #region Subscriptions of the chat windows

        public void SubscribeForChatMessages(Form frm, string strReceiverArmID, int nLastMessageID)
        {
            // InitController must have run. The request enters the buffer and Refresh triggers a
            // fetch.
            cAsyncController.BufferForRequestsHolder.AddRequest(frm, strReceiverArmID, nLastMessageID);
            cAsyncController.RefreshController();
        }

        public void UnsubscribeForChatMessages(Form frm)
        {
            // Safe before InitController or after ExitController. The form is removed from both
            // the buffered and the active requests.
            if (cAsyncController == null)
                return;
            cAsyncController.BufferForRequestsHolder.RemoveRequest(frm);
            cAsyncController.RequestsHolder.RemoveRequest(frm);
        }

        public void UpdateChatLastMessageID(string strReceiverArmID, int nLastMessageID)
        {
            cAsyncController.RequestsHolder.UpdateLastMessageID(strReceiverArmID, nLastMessageID);
        }

        #endregion

        #region Server calls

        public ChatDataTransferResponce GetChatPeriodData(ChatDataTransferRequest cRequest)
        {
            return SvcClient.GetChatPeriodData(cRequest);
        }

        /// <summary>
        /// Надіслати повідомлення; виняток, якщо сервер його не прийняв
        /// </summary>
        public void SendChatMessage(CChatMessage cMessage)
        {
            // Reading SvcClient may replace a faulted client.
            if (SvcClient == null)
                throw new InvalidOperationException("Немає з'єднання з сервером ЧАТу !");
            // A message to one workstation is not a broadcast.
            cMessage.IsBroadCast = string.IsNullOrEmpty(cMessage.MsgReceiver);
            SvcClient.SendChatMessage(cMessage);
            // In callback mode, other workstations are signalled through the duplex channel after
            // the server accepts the message.
            if (cSetting.IsUseChatCallBack)
            {
                CChatDuplexController.Instance.SendClientData(ExchDataType.FreeData);
            }
            cAsyncController.RefreshController();
        }

        public DataSetChatData.ChatMessagesArcDataTable GetChatMessagesArc(string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            // The archive calls use the static ArmID that InitController sets.
            return SvcClient.GetChatMessagesArc(ArmID, strReceiverArmID, dtStart, dtEnd);
        }

        public void DeleteChatMessageFromArc(int nChatMessageID)
        {
            SvcClient.DeleteChatMessageFromArc(ArmID, nChatMessageID);
        }

        public void ClearChatMessagesHistory(string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            SvcClient.ClearChatMessagesHistory(ArmID, strReceiverArmID, dtStart, dtEnd);
        }

        #endregion

        private void ShowMessage(string strMessage)
        {
            // Without a subscriber the message is dropped.
            if (evtShowMessage != null)
                evtShowMessage(strMessage);
        }

        /// <summary>
        /// Клас-одинак внутрішній
        /// </summary>
        private class GetInstance
        {
            static GetInstance() { }
            internal static readonly CChatDataController instance = new CChatDataController();
        }
    }
}
