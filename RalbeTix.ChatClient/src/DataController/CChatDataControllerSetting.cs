namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// Налаштування клієнтського контролера ЧАТу
    /// </summary>
    public class CChatDataControllerSetting
    {
        public string ArmID { get; }
        public string BrokerID { get; }
        public int ChatTimerInterval { get; }
        public bool IsUseProxy { get; }
        public string ProxyAddress { get; }
        public string ProxyDNSName { get; }
        public int ProxyPort { get; }
        public bool IsUseAutentProxy { get; }
        public string ProxyDomain { get; }
        public string ProxyName { get; }
        public string ProxyPwd { get; }
        public string ProxyAutType { get; }
        public string IP { get; }
        public int ChatPort { get; }
        public bool IsUseChatCallBack { get; }
        public int ChatCallBackPort { get; }
        public int ChatCallBackLocalPort { get; }

        public CChatDataControllerSetting(string strArmID, string strBrokerID, int nChatTimerInterval, bool bIsUseProxy,
            string strProxyAddress, string strProxyDNSName, int nProxyPort, bool bIsUseAutentProxy, string strProxyDomain,
            string strProxyName, string strProxyPwd, string strProxyAutType, string strIP, int nChatPort,
            bool bIsUseChatCallBack, int nChatCallBackPort, int nChatCallBackLocalPort)
        {
            ArmID = strArmID;
            BrokerID = strBrokerID;
            ChatTimerInterval = nChatTimerInterval;
            IsUseProxy = bIsUseProxy;
            ProxyAddress = strProxyAddress;
            ProxyDNSName = strProxyDNSName;
            ProxyPort = nProxyPort;
            IsUseAutentProxy = bIsUseAutentProxy;
            ProxyDomain = strProxyDomain;
            ProxyName = strProxyName;
            ProxyPwd = strProxyPwd;
            ProxyAutType = strProxyAutType;
            IP = strIP;
            ChatPort = nChatPort;
            IsUseChatCallBack = bIsUseChatCallBack;
            ChatCallBackPort = nChatCallBackPort;
            ChatCallBackLocalPort = nChatCallBackLocalPort;
        }
    }
}
