/*
 * Keeps one process-wide duplex WCF client on a dual HTTP binding, created on first use and
 * rebuilt whenever its channel is not open. The constructor builds a single InstanceContext around
 * a callback object and forwards that object's callback event to evtClientCallbackProcessing, so
 * every client built later delivers callbacks to the same place. Callers reach the channel through
 * DuplexClient, which runs GetDuplexClient on each read. Subscribe, Unsubscribe and SendClientData
 * send the ArmID and report failures through evtShowMessage instead of throwing. Proxy and
 * callback-port settings are read again on each client creation, so changes to them apply at the
 * next rebuild.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using GalmeVan.DataController;
using GalmeVan.DataServiceDuplex;
using GalmeVan.Properties;

namespace GalmeVan.DataServiceDuplex
{
	sealed class CDuplexController : IDisposable
	{

		#region Private
		/// <summary>
		/// Proxy chosen at the last client creation; when a proxy with authentication is configured
		/// it is also installed as WebRequest.DefaultWebProxy.
		/// </summary>
		IWebProxy wProxy;
		/// <summary>
		/// Null before first use and after CloseService; otherwise the client built by the last
		/// creation.
		/// </summary>
		private RenroTec.RenroTecServiceClient cDuplexClient;
        private RenroTecServiceCallback dataCallback;
        /// <summary>
        /// Built once and passed to every new client, so callbacks keep reaching the same callback
        /// object across reconnects.
        /// </summary>
        private InstanceContext context;
        #endregion Private
        /// <summary>
        /// Identifier sent with Subscribe, Unsubscribe and SendClientData; a new value affects only
        /// calls made afterwards.
        /// </summary>
        public string ArmID
        {
            get
            {
                return strArmID;
            }
            set
            {
                strArmID = value;
            }
        }
        #region Public
        public string strArmID = Settings.Default.ArmID;
        /// <summary>
        /// Server port and IP are taken from settings once, when the singleton is built, and are
        /// not re-read on reconnect.
        /// </summary>
        private int nPort = Settings.Default.DuplexPort;
        private string strWebProxyLogin = string.Empty;
        private string strWebProxyPwd = string.Empty;
        private string strIP = Settings.Default.IP;
        #endregion Public

        #region Events
        /// <summary>
		/// Events
		/// </summary>
		public event ShowMessageDelegate evtShowMessage;
	    /// <summary>
	    /// Raised once per server callback with its text and number; the test form marshals its
	    /// handler onto the UI thread.
	    /// </summary>
	    public event CallbackDataProcessingDelegate evtClientCallbackProcessing;
        #endregion Events

		#region Properties
		public int Port { get { return nPort; } }
		public string IP { get { return strIP; } }

        /// <summary>
        /// Each read may close and recreate the client. A client that was created but not yet used
        /// is still in the Created state, so it also counts as not open and is replaced.
        /// </summary>
        public RenroTec.RenroTecServiceClient DuplexClient { get { return GetDuplexClient(); } }
		#endregion Properties

		/// <summary>
		/// Private, so the only instance is the one made by GetInstance.
		/// </summary>
		private CDuplexController()
		{
			MakeInstanceContext();
		}

		public static CDuplexController Instance
		{
			get
			{
				return GetInstance.instance;
			}
		}

		/// <summary>
		/// The null check makes repeat calls keep the existing callback and context, so handlers
		/// attached to the first callback object stay in place.
		/// </summary>
		public void MakeInstanceContext()
		{
			if (context == null)
			{
				dataCallback = new RenroTecServiceCallback();
				dataCallback.evtCallBackProcessing += CallbackDataProcessing;

				context = new InstanceContext(dataCallback);
			}
		}

		/// <summary>
		/// With no subscriber the callback is dropped.
		/// </summary>
		public void CallbackDataProcessing(string str, long nCallbackData)
		{
			if (evtClientCallbackProcessing != null)
				evtClientCallbackProcessing(str, nCallbackData);
		}

		/// <summary>
		/// No client yet: create one. Client in the Opened state: return it unchanged. Any other
		/// state: close it and create a new one. If Close throws, the error is reported and Abort
		/// is tried before recreating, and if that throws too, a new client is still created.
		/// </summary>
		private RenroTec.RenroTecServiceClient GetDuplexClient()
		{
			if (cDuplexClient == null)
			{
				if (CreateDuplexClient())
					return cDuplexClient;
				cDuplexClient = null;
				return null;
			}

			if (cDuplexClient != null && cDuplexClient.State == CommunicationState.Opened)
				return cDuplexClient;

			if (cDuplexClient.State != CommunicationState.Opened)
			{
				try
				{
					// Close on a faulted channel can throw, which sends control to the Abort path
					// below.
					cDuplexClient.Close();
					cDuplexClient = null;
					if (CreateDuplexClient())
						return cDuplexClient;
					cDuplexClient = null;
					return null;
				}
				catch (Exception ex)
				{
					try
					{
						if (evtShowMessage != null)
							evtShowMessage(ex.Message);
						cDuplexClient.Abort();
						cDuplexClient = null;

						if (CreateDuplexClient())
							return cDuplexClient;
						cDuplexClient = null;
						return null;
					}
					catch
					{
						cDuplexClient = null;
						if (CreateDuplexClient())
							return cDuplexClient;
						cDuplexClient = null;
						return null;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a client without opening it; WCF opens it on its first call. It returns true
		/// whenever it finishes; a malformed URI or a configured binding that is not
		/// WSDualHttpBinding shows up as an exception instead.
		/// </summary>
		private bool CreateDuplexClient()
		{
			var endpoint = new EndpointAddress(new Uri(CGetUri.GetUri(strIP, nPort)));

			// The endpoint name selects binding settings from the application config, while the
			// explicit address replaces the configured one.
			cDuplexClient = new RenroTec.RenroTecServiceClient(context, "wsDualHttpEndPoint", endpoint);
			cDuplexClient.Faulted += OnChannelFaulted;

            var binding = (WSDualHttpBinding)cDuplexClient.Endpoint.Binding;
			// With mode None, messages carry no message-level security, matching the plain http
			// addresses used on both sides.
			binding.Security.Mode = WSDualHttpSecurityMode.None;

            // Prepare callback address
            string strLocalHostIP = GetLocalIPAddress();
            int nFutureCallBaclLocalPort = Settings.Default.FutureCallBaclLocalPort;
            // The server sends callbacks to this address, so the local IPv4 address and configured
            // port must be reachable from the server.
            binding.ClientBaseAddress = new Uri(string.Format("http://{0}:{1}/RenroTecServiceCallback", strLocalHostIP, nFutureCallBaclLocalPort));

            bool bIsUseProxy = Settings.Default.IsUseProxy;
            // ProxyAddress is used when set; otherwise ProxyDNSName is used.
            string strProxyDNSName = string.IsNullOrEmpty(Settings.Default.ProxyAddress) ? Settings.Default.ProxyDNSName : Settings.Default.ProxyAddress;

            #region upd//

            binding.UseDefaultWebProxy = true;
            // Proxy without authentication: the binding gets its own ProxyAddress and stops using
            // the default proxy. Proxy with authentication: a WebProxy becomes
            // WebRequest.DefaultWebProxy, and UseDefaultWebProxy stays true so the binding picks
            // it up. No proxy: the existing default is kept.
            if (bIsUseProxy && strProxyDNSName.Length > 0 && !Settings.Default.IsUseAutentProxy)
            {
                binding.BypassProxyOnLocal = true;
                binding.UseDefaultWebProxy = false;
                int iProxyPort = Settings.Default.ProxyPort;
                binding.ProxyAddress = new Uri(string.Format("http://{0}:{1}", strProxyDNSName, iProxyPort));
            }
            else if (bIsUseProxy && strProxyDNSName.Length > 0)
            {
                // Используем прокси и аутентификацию на нем
                int iProxyPort = Settings.Default.ProxyPort;
                wProxy = new WebProxy(strProxyDNSName, iProxyPort);
                if (Settings.Default.IsUseAutentProxy)
                {
                    // Аутентификация на прокси
                    var credentialsProxy = new NetworkCredential();
                    if (!string.IsNullOrEmpty(Settings.Default.ProxyDomain.Trim()))
                        credentialsProxy.Domain = Settings.Default.ProxyDomain;
                    credentialsProxy.UserName = Settings.Default.ProxyName;
                    credentialsProxy.Password = Settings.Default.ProxyPwd;
                    wProxy.Credentials = credentialsProxy;
                    // For basic, digest, ntlm or kerberos the credentials go into a
                    // CredentialCache keyed by proxy host, port and scheme. Any other value falls
                    // to default and uses the plain credentials.
                    if (!Settings.Default.ProxyAutType.Equals("None", StringComparison.OrdinalIgnoreCase))
                    {
                        switch (Settings.Default.ProxyAutType.ToLower())
                        {
                            case "basic":
                            case "digest":
                            case "ntlm":
                            case "kerberos":
                                CredentialCache cache = new CredentialCache();
                                cache.Add(strProxyDNSName, iProxyPort, Settings.Default.ProxyAutType, credentialsProxy);
                                wProxy.Credentials = cache;
                                break;
                            default:
                            case "none":
                                wProxy.Credentials = credentialsProxy;
                                break;
                        }
                    }
                    else
                        wProxy.Credentials = credentialsProxy;
                }
                // This is process-wide, so other WebRequest users in the same process also go
                // through this proxy.
                WebRequest.DefaultWebProxy = wProxy;
            }
            else
            {
                // Records the current default proxy without changing it.
                wProxy = WebRequest.DefaultWebProxy;

                binding.UseDefaultWebProxy = true;
            }

            #endregion upd//

			return true;
		}

		/// <summary>
		/// Builds the client like CreateDuplexClient, but the callback port is written into the
		/// address and credentials depend on the UseAuthProxy setting.
		/// </summary>
		private bool CreateDuplexClient_1()
		{
			var endpoint = new EndpointAddress(new Uri(CGetUri.GetUri(strIP, nPort)));

			cDuplexClient = new RenroTec.RenroTecServiceClient(context, "wsDualHttpEndPoint", endpoint);
			cDuplexClient.Faulted += OnChannelFaulted;

			var binding = (WSDualHttpBinding)cDuplexClient.Endpoint.Binding;
			binding.Security.Mode = WSDualHttpSecurityMode.None;

            string strLocalHostIP = GetLocalIPAddress();

            binding.ClientBaseAddress = new Uri("http://" + strLocalHostIP + ":4001/RenroTecServiceCallback");

			// define proxy for WCF
			bool bIsUseProxy = Settings.Default.IsUseProxy;
			// Only ProxyAddress is consulted here; an empty value means no explicit proxy.
			string strProxyDNSName = String.IsNullOrEmpty(Settings.Default.ProxyAddress) ? String.Empty : Settings.Default.ProxyAddress;
			if (bIsUseProxy && strProxyDNSName.Length > 0)
			{
				int iProxyPort = Settings.Default.ProxyPort;
				wProxy = new WebProxy(strProxyDNSName, iProxyPort);
				WebRequest.DefaultWebProxy = wProxy;
			}
			else
			{
				wProxy = WebRequest.DefaultWebProxy;
			}
            var credentials = new NetworkCredential();
            if (Settings.Default.UseAuthProxy)
            {
                credentials.UserName = Settings.Default.ProxyName;
                credentials.Password = Settings.Default.ProxyPwd;
            }
			// Credentials are applied to whichever proxy was chosen, including the existing
			// default proxy.
			wProxy.Credentials = credentials;

            binding.UseDefaultWebProxy = true;

			cDuplexClient.Faulted += OnChannelFaulted;
			return true;
		}

	    /// <summary>
	    /// Reports the loss through evtShowMessage, then opens a modal dialog that blocks the
	    /// raising thread until it is closed. If showing it fails, the error goes to
	    /// evtShowMessage, or is rethrown when nobody listens.
	    /// </summary>
	    void OnChannelFaulted(object sender, EventArgs e)
		{
			var msg = "Соединение обратного вызова потеряно ! " + cDuplexClient.State.ToString();
			try
			{
				if (evtShowMessage != null)
					evtShowMessage(msg);
				using (var message = new FrmDuplexMsg(msg))
				{
					message.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				if (evtShowMessage != null)
					evtShowMessage(msg + ex.Message);
				else
					throw;
			}
		}

	    public string GetLocalIPAddress()
	    {
	        string address = "127.0.0.1";
	        if (NetworkInterface.GetIsNetworkAvailable())
	        {
	            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
	            {
	                if (ip.AddressFamily == AddressFamily.InterNetwork)
	                {
	                    address = ip.ToString();
	                    return address;
	                }
	            }
	        }
	        return address;
	    }

		/// <summary>
		/// Closes the client when possible and uses Abort if Close throws. In every case the next
		/// DuplexClient read builds a fresh client, because an already-closed client is replaced
		/// there.
		/// </summary>
		public void CloseService()
		{
			try
			{
				if (cDuplexClient == null)
					return;
				if (cDuplexClient.State == CommunicationState.Closed)
					return;
				cDuplexClient.Close();
				cDuplexClient = null;
			}
			catch
			{
				cDuplexClient.Abort();
				cDuplexClient = null;
			}
		}

		/// <summary>
		/// Only the channel is closed; the context and callback remain, so the singleton can
		/// reconnect afterwards.
		/// </summary>
		public void Dispose()
		{
			CloseService();
		}

		/// <summary>
		/// Registers the ArmID for callbacks. Any exception, including one from a rebuild, goes to
		/// evtShowMessage and is not rethrown, so callers see no error when nobody handles that
		/// event.
		/// </summary>
		public void Subscribe()
		{
			try
			{
				DuplexClient.Subscribe(strArmID);
			}
			catch (Exception ex)
			{
				if (evtShowMessage != null)
					evtShowMessage(ex.Message);
			}
		}

		public void Unsubscribe()
		{
			try
			{
				DuplexClient.Unsubscribe(strArmID);
			}
			catch (Exception ex)
			{
				if (evtShowMessage != null)
					evtShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// Sends a number to the server under the ArmID; the test form passes -1.
		/// </summary>
		public void SendClientData(long nClientData)
		{
			try
			{
				DuplexClient.SendDataFromClient(strArmID, nClientData);
			}
			catch (Exception ex)
			{
				if (evtShowMessage != null)
					evtShowMessage(ex.Message);
			}
		}

		private class GetInstance
		{
			/// <summary>
			/// The explicit static constructor keeps the nested type from being marked
			/// beforefieldinit, so the singleton is created on first access to Instance.
			/// </summary>
			static GetInstance() { }

			internal static readonly CDuplexController instance = new CDuplexController();
		}
	}
}
