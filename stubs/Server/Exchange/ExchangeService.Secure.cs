// Stand-in for the exchange server: its use of 008 Secure (signatures checked with the token
// stand-in, packets packed and unpacked with the workstation's session key).
using Secure;

namespace Server.Exchange
{
    public partial class ExchangeService
    {
        partial void ExtractSignMsg(byte[] rawData, byte[] rawKey, ref object objData, ref string strError)
        {
            byte[] rawSign, rawMessage;
            if (rawData != null)
                objData = CSecure.ExtractSignMsg(rawData, out rawSign, out rawMessage, rawKey, out strError);
        }

        partial void PackMsg(object objData, byte[] rawKey, ref byte[] rawData)
        {
            rawData = CSecure.PackMsg(objData, rawKey);
        }
    }
}
