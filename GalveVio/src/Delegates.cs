using System.Windows.Forms;
using BITx509Service;
using DsLib;

namespace GalveVio
{
    /// <summary>
    /// Returns true when the dialog was confirmed.
    /// </summary>
    public delegate bool ShowSettingDialogDelegate(Form owner);
    public delegate bool TestConnectionDelegate(Form owner);
    public delegate void FindProxyDelegate();
    public delegate bool SetCertificateIdentDelegate(string strIdentRM);
    /// <summary>
    /// Returns whether login succeeded. strMsg carries the resulting message.
    /// </summary>
    public delegate bool LoginDelegate(int nSlot, TokenCommon.TokenMediaType devType, Certificate crtAuth, string strCounterName,
        string strCardPin, string strLogin, string strUserPassword, out string strMsg);
    public delegate void WriteToLogDelegate(string strMsg);
    public delegate void ShowHelpDelegate(Control ctrl);
}
