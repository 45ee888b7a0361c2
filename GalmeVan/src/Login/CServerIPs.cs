using System.Collections.Generic;

namespace GalmeVan.Login
{
    /// <summary>
    /// An exchange server address of the list FrmSetting offers (Settings.IPS, space separated).
    /// </summary>
    public class CServerIPs
    {
        private readonly string strServerIP;

        public CServerIPs(string strIP)
        {
            strServerIP = strIP;
        }

        public string ServerIP
        {
            get { return strServerIP; }
        }

        /// <summary>
        /// Builds the list from the space-separated Settings.IPS, keeping order and dropping empty
        /// entries and duplicates. A null IPS gives an empty list. Settings.IP is appended last
        /// when it is set and not already listed.
        /// </summary>
        public static List<CServerIPs> GetServerIPs()
        {
            List<CServerIPs> lstIPs = new List<CServerIPs>();
            foreach (string strIP in (Properties.Settings.Default.IPS ?? string.Empty).Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (!lstIPs.Exists(c => c.ServerIP == strIP))
                {
                    lstIPs.Add(new CServerIPs(strIP));
                }
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.IP) && !lstIPs.Exists(c => c.ServerIP == Properties.Settings.Default.IP))
            {
                lstIPs.Add(new CServerIPs(Properties.Settings.Default.IP));
            }
            return lstIPs;
        }
    }
}
