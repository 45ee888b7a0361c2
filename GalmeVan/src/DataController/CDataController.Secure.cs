using Secure;

namespace GalmeVan.DataController
{
    /// <summary>
    /// CDataController's use of Secure.CSecure: orders and the login request are signed with the
    /// token and packed with a key, reports and order changes are unpacked with the session key.
    /// </summary>
    public sealed partial class CDataController
    {
        partial void PackSignMsg(object objData, byte[] rawKey, ref byte[] rawPacked, ref string strError)
        {
            rawPacked = CSecure.PackSignMsg(objData, rawKey, out strError);
        }

        partial void ExtractMsg(byte[] rawData, ref object objData)
        {
            if (rawData != null && cLoginResponse != null)
                objData = CSecure.ExtractMsg(rawData, cLoginResponse.rawSessionKey);
        }
    }
}
