using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalmeVan.DataController;
using Server.Exchange;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// One exchange stand-in per test run on the settings' address (under Mono a second host on
    /// the same address in one process never answers); tests that use it join this collection.
    /// Under Mono a WCF call made on a thread with xunit's SynchronizationContext can hang until
    /// its timeout: such tests clear the context first.
    /// </summary>
    [CollectionDefinition("Exchange")]
    public class ExchangeCollection
    {
        /// <summary>Opened on a pool thread: no test's SynchronizationContext is captured by the host.</summary>
        public static readonly ExchangeHost Host = Task.Run(() => ExchangeHost.Start()).Result;

        /// <summary>
        /// Signs in trader1 at workstation ARM001 with the token's PIN, from a test thread without a
        /// SynchronizationContext (a form created on it would install WinForms' one; the forms call WCF synchronously).
        /// </summary>
        public static void Login()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
            CDataController.ArmID = "ARM001";
            string strMsg;
            Assert.True(BITx509Service.CryptoService.CheckPin(BITx509Service.TokenCommon.TokenMediaType.MEDIA_REMOVABLE, SecureTests.Pin, 0, out strMsg), strMsg);
            Assert.True(CDataController.Instance.Login("trader1", "1111", null, out strMsg), strMsg);
        }

        /// <summary>
        /// Logs out before the test's windows go; the data controller lives on to the next login (as in the
        /// terminal), so the listeners and subscriptions the windows left on it (disposed unclosed, they never
        /// unsubscribe) are dropped, and a data pass already in a window's Invoke is let finish on this thread.
        /// </summary>
        public static void Logout()
        {
            CBaseController cController = CDataController.Instance.AsyncController;
            foreach (FieldInfo f in typeof(CBaseController).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                f.SetValue(cController, null);
            string strMsg;
            CDataController.Instance.Logout(out strMsg);
            for (DateTime dtEnd = DateTime.Now.AddSeconds(1); DateTime.Now < dtEnd; Thread.Sleep(10))
                Application.DoEvents();
            cController.BufferForRequestsHolder.ClearALL();
            cController.RequestsHolder.ClearALL();
        }
    }
}
