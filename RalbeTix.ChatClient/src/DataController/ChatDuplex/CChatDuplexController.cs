/*
 * Keeps one shared WCF duplex session with the chat server over WSDualHttpBinding and forwards the
 * server's callbacks to local subscribers. A lazily created singleton builds a single
 * InstanceContext around a callback object once, and every client proxy created later reuses it.
 * The DuplexClient property builds the proxy on demand and replaces it whenever its state is not
 * Opened. The endpoint comes from the server IP and port, the callback address from the local IPv4
 * address and local port, and the proxy setup from application settings. InitDuplexController
 * should run before the first use of the client, because a proxy that already exists keeps its old
 * endpoint. Subscribe, Unsubscribe and SendClientData pass the ARM id through that client, and
 * CloseService or Dispose shuts it down.
 */
using System;
using System.ServiceModel;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation; // для получения IP-адреса хоста

using CommonInterfaces;
using RalbeTix.ChatClient.DataController;

using RalbeTix.ChatClient.Properties;

using System.Windows.Forms;

namespace RalbeTix.ChatClient.DataController.ChatDuplex
{
    /// <summary>
    /// Контроллер сессии подключения к  серверу обратного вызова Duplex
    /// </summary>
    public sealed class CChatDuplexController : IDisposable
    {
        /// <summary>
        /// Wraps the public field strArmID, which is the id sent in Subscribe, Unsubscribe and
        /// SendClientData.
        /// </summary>
        public string ArmID
        {
            get { return strArmID; }
            set { strArmID = value; }
        }
        /// <summary>
        /// Starts from the settings value; InitDuplexController overwrites it.
        /// </summary>
        public string strArmID = Settings.Default.ArmID;

        public event ShowMessageDelegate evtShowMessage;
        public event ChatCallbackDataProcessingDelegate evtChatCallbackProcessing;

        /// <summary>
        /// Proxy built in CreateDuplexClient; in the authenticated branch it also becomes the
        /// process-wide WebRequest.DefaultWebProxy.
        /// </summary>
        private IWebProxy wProxy;
        /// <summary>
        /// Reachable only through the nested GetInstance class, so the callback context is built
        /// exactly once for the whole process.
        /// </summary>
        private CChatDuplexController()
        {
            MakeInstanceContext();
        }

        private RalbeTixDuplexClient cDuplexClient;
        private RalbeTixDuplexCallback dataCallback;
        /// <summary>
        /// Server port passed to CDuplexUri.GetUri for the service endpoint.
        /// </summary>
        private int nPort = Settings.Default.ChatCallBackPort;
        /// <summary>
        /// Local port placed in ClientBaseAddress, where the server sends callbacks.
        /// </summary>
        private int nPortLocal = Settings.Default.ChatCallBackLocalPort;
        private string strWebProxyLogin = string.Empty;
        private string strWebProxyPwd = string.Empty;
        private string strIP = Settings.Default.IP;
        public int Port { get { return nPort; } }
        public int PortLocal { get { return nPortLocal; } }
        public string IP { get { return strIP; } }
        
        /// <summary>
        /// Shared by every client proxy, so callbacks keep reaching the same dataCallback after a
        /// reconnect.
        /// </summary>
        private InstanceContext context;

        /// <summary>
        /// Every read goes through GetDuplexClient and may close and replace the proxy, so callers
        /// should not keep the returned reference across calls.
        /// </summary>
        public RalbeTixDuplexClient DuplexClient
        {
            get { return GetDuplexClient(); }
        }

        /// <summary>
        /// Only stores the values; a proxy that already exists is rebuilt with them only once
        /// GetDuplexClient replaces it.
        /// </summary>
        public void InitDuplexController(string strArmID, string strChatServerIP, int nChatServerCBPort, int nChatLocalCBPort)
        {
            this.strArmID = strArmID;
            this.strIP = strChatServerIP;
            this.nPort = nChatServerCBPort;
            this.nPortLocal = nChatLocalCBPort;
        }

        public static CChatDuplexController Instance
        {
            get
            {
                return GetInstance.instance;
            }
        }

        /// <summary>
        /// The null check stops repeated calls from creating a second callback object and duplicate
        /// event subscriptions.
        /// </summary>
        public void MakeInstanceContext()
        {
            if (context == null)
            {
                dataCallback = new RalbeTixDuplexCallback();
                dataCallback.evtChatCallBackProcessing += CallbackDataProcessing;
                dataCallback.evtShowMessage += strMessage => evtShowMessage?.Invoke(strMessage);
                context = new InstanceContext(dataCallback);
            }
        }

        public void CallbackDataProcessing(string strArm, ExchDataType sType)
        {
            if (evtChatCallbackProcessing != null)
                evtChatCallbackProcessing(strArm, sType);
        }

        /// <summary>
        /// First use creates the proxy; if its state is Opened it is returned. For any other state
        /// (Created, Faulted, Closing) it is closed and recreated. If Close throws, as it can on a
        /// Faulted channel, the error is reported, the proxy is aborted and a new one is created.
        /// </summary>
        private RalbeTixDuplexClient GetDuplexClient()
        {
            if (cDuplexClient == null)
            {
                if (CreateDuplexClient()) return cDuplexClient; else { cDuplexClient = null; return null; }
            }

            if (cDuplexClient != null && cDuplexClient.State == CommunicationState.Opened)
            {
                return cDuplexClient;
            }
           
            if (cDuplexClient.State != CommunicationState.Opened)
            {
                try
                {
                    cDuplexClient.Close(); cDuplexClient = null;

                    if (CreateDuplexClient()) return cDuplexClient; else { cDuplexClient = null; return null; }
                }

                catch (Exception e)
                {
                    try 
                    {
                        if (evtShowMessage != null)
                        {
                            evtShowMessage(e.Message);
                        }
                        cDuplexClient.Abort(); cDuplexClient = null;
                        if (CreateDuplexClient()) return cDuplexClient; else { cDuplexClient = null; return null; }
                    } 
                    catch
                    {
                        cDuplexClient = null;
                        if (CreateDuplexClient()) return cDuplexClient; else { cDuplexClient = null; return null; }
                    }
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Returns true on every path shown; errors from the Uri, the binding cast or the proxy
        /// setup propagate to the caller.
        /// </summary>
        private bool CreateDuplexClient()
        {
            EndpointAddress addr;
            // GetUri replaces an IP that does not parse with a fixed fallback address.
            addr = new EndpointAddress(new Uri(CDuplexUri.GetUri(strIP, nPort)));
            cDuplexClient = new RalbeTixDuplexClient(context, "ChatDuplexEndPoint", addr);
            // Each new proxy gets its own Faulted handler, so a lost callback channel is reported
            // through evtShowMessage.
            cDuplexClient.InnerDuplexChannel.Faulted += OnChannelFaulted;
            // Меняем привязку на WS
            WSDualHttpBinding myWSDualHttpBinding = (WSDualHttpBinding)cDuplexClient.Endpoint.Binding;
            myWSDualHttpBinding.Security.Mode = WSDualHttpSecurityMode.None;
            // Получаем локальный адрес на котором функционирует клиент
            string strClBaseAddress = GetLocalIPAddress();
            myWSDualHttpBinding.ClientBaseAddress = new Uri(string.Format("http://{0}:{1}/RalbeTixDuplexCallback/", strClBaseAddress, nPortLocal));
            // Настраиваем подключение через корпоративный файрвол. Здесь прописываем
            // адрес прокси - сервера, если требуется
            bool bIsUseProxy = Settings.Default.IsUseProxy;
            myWSDualHttpBinding.UseDefaultWebProxy = true;
            // An explicit proxy address takes priority; the DNS name is used only when the address
            // is empty.
            string strProxyAddress = string.IsNullOrEmpty(Settings.Default.ProxyAddress) 
                ? Settings.Default.ProxyDNSName
                : Settings.Default.ProxyAddress;
            // Proxy without authentication: the binding gets the proxy URI directly and skips the
            // system default proxy.
            if (bIsUseProxy && strProxyAddress.Length > 0 && !Settings.Default.IsUseAutentProxy)
            {
                myWSDualHttpBinding.BypassProxyOnLocal = true;
                myWSDualHttpBinding.UseDefaultWebProxy = false;
                int nProxyPort = Settings.Default.ProxyPort;
                myWSDualHttpBinding.ProxyAddress = new
                    Uri(string.Format("http://{0}:{1}", strProxyAddress, nProxyPort));
            }
            else
            {
                // Настрйоки для входа через прокси-сервер с авторизацией.
                if (bIsUseProxy && strProxyAddress.Length > 0)
                {
                    int nProxyPort = Settings.Default.ProxyPort;
                    wProxy = new WebProxy(strProxyAddress, nProxyPort);
                    if (Settings.Default.IsUseAutentProxy)
                    {
                        NetworkCredential connCredent = new NetworkCredential();
                        if (!string.IsNullOrEmpty(Settings.Default.ProxyDomain.Trim())) { connCredent.Domain = Settings.Default.ProxyDomain; }
                        connCredent.UserName = Settings.Default.ProxyName;
                        connCredent.Password = Settings.Default.ProxyPwd;
                        wProxy.Credentials = connCredent;
                        // Если требуется опознавание пользователя на прокси-сервере.
                        if (!Settings.Default.ProxyAutType.Equals("None", StringComparison.OrdinalIgnoreCase))
                        {
                            switch(Settings.Default.ProxyAutType.ToLower())
                            {
                                case "basic":
                                case "digest":
                                case "ntlm":
                                case "kerberos":
                                    {
                                        CredentialCache cCredCache = new CredentialCache();
                                        cCredCache.Add(strProxyAddress, nProxyPort, Settings.Default.ProxyAutType, connCredent);
                                        wProxy.Credentials = cCredCache;
                                        break;
                                    }
                                default:
                                    {
                                        wProxy.Credentials = connCredent;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            wProxy.Credentials = connCredent;
                        }
                    }
                    // Changes the default proxy for the whole process; the binding then picks it
                    // up through UseDefaultWebProxy at the end of this branch.
                    WebRequest.DefaultWebProxy = wProxy;
                }
                else
                {
                    wProxy = WebRequest.DefaultWebProxy;
                }
                myWSDualHttpBinding.UseDefaultWebProxy = true;
            }
            return true;
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
            // Includes the proxy's current state in the message.
            string strMsg = "Соединение обратного вызова потеряно ! " + cDuplexClient.State.ToString();
            try
            {
                if (evtShowMessage != null)
                {
                    evtShowMessage(strMsg);
                }
            }
            catch (Exception ex)
            {
                // If a handler throws, the message is sent again with the exception text appended;
                // with no handler the exception is rethrown.
                if (evtShowMessage != null)
                {
                    evtShowMessage(strMsg + ex.Message);
                }
                else
                    throw;
            }
        }

        /// <summary>
        /// Получить IP - адрес компьютера в LAN
        /// </summary>
        /// <returns></returns>
        public string GetLocalIPAddress()
        {
            // Loopback is returned when no network is available or the host has no IPv4 address.
            string sResponse = "127.0.0.1";
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    // Returns the first IPv4 address in the order DNS gives them, so on
                    // multi-homed hosts the callback address depends on that order.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        sResponse = ip.ToString();
                        return sResponse;
                    }
                }
            }
            return sResponse;
        }

        /// <summary>
        /// A Closed proxy is just dropped, a Faulted one is aborted instead of closed, any other
        /// state is closed gracefully, and the proxy is aborted if Close throws.
        /// </summary>
        public void CloseService()
        {
            try
            {
                if (cDuplexClient == null) return;
                if (cDuplexClient.State == CommunicationState.Closed) { cDuplexClient = null; return; }
                if (cDuplexClient.State == CommunicationState.Faulted) { cDuplexClient.Abort(); cDuplexClient = null; return; }
                cDuplexClient.Close();cDuplexClient = null;
            }
            catch
            {
                cDuplexClient.Abort(); cDuplexClient = null;
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            CloseService();
        }
        #endregion

        public void Subscribe()
        {
            DuplexClient.Subscribe(strArmID);
        }

        public void Unsubscribe()
        {
            // Checking the field rather than DuplexClient avoids creating a new proxy just to
            // unsubscribe.
            if (cDuplexClient != null && cDuplexClient.State != CommunicationState.Faulted)
            {
                DuplexClient.Unsubscribe(strArmID);
            }
        }

        /// <summary>
        /// Errors are reported through evtShowMessage and then swallowed; with no handler they
        /// vanish silently.
        /// </summary>
        public void SendClientData(ExchDataType sType)
        {
            try
            {
                DuplexClient.SendDataFromClient(strArmID, sType);
            }
            catch(Exception ex)
            {
                if (evtShowMessage != null)
                {
                    evtShowMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Класс-одиночка внутренний
        /// </summary>
        private class GetInstance
        {
            /// <summary>
            /// An empty static constructor makes the instance be created on first access to
            /// Instance rather than earlier.
            /// </summary>
            static GetInstance() { }
            internal static readonly CChatDuplexController instance = new CChatDuplexController();
        }
    }
    /// <summary>
    /// Универсальный формирователь строки URI
    /// </summary>
    public class CDuplexUri
    {
        /// <summary>
        /// Универсальный формирователь строки URI
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nPort"></param>
        /// <returns></returns>
        public static string GetUri(string strIP, int nPort)
        {
            IPAddress address;
            if (!IPAddress.TryParse(strIP, out address))
                address = IPAddress.Parse("203.0.113.10");
            return string.Format("http://{0}:{1}/RalbeTix.IChatDuplexService/",
                    address, nPort);
        }
    }
}
