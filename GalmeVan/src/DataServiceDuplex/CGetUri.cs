/*
 * Builds the service URL from an IP string and port; any string that does not parse as an IP
 * address gets a fixed fallback address.
 */
using System.Net;

namespace GalmeVan.DataServiceDuplex
{
	public class CGetUri
	{
		public static string GetUri(string strIP, int nPort)
		{
            IPAddress ipAddress;
		    if (!IPAddress.TryParse(strIP, out ipAddress))
		    {
		        ipAddress = IPAddress.Parse("203.0.113.10");
		    }
			return string.Format("http://{0}:{1}/RenroTec.RenroTecService/", @ipAddress, nPort);
		}
	}
}
