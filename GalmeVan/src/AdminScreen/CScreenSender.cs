using System;
using System.Threading.Tasks;
using GalmeVan.DataController;

namespace GalmeVan.AdminScreen
{
    /// <summary>
    /// Sends the terminal's screen (JPEG) to the exchange's administrator through IFuture.SendScreen
    /// off the UI thread; a picture is skipped while the previous one is still on its way, null
    /// (clear the picture) always goes, after what was sent before it.
    /// </summary>
    public class CScreenSender : IDisposable
    {
        private Task tskLast = Task.FromResult(0);
        private readonly object objSync = new object();

        public void AsyncScreenSend(byte[] rawScreen)
        {
            lock (objSync)
            {
                if (rawScreen != null && !tskLast.IsCompleted)
                    return;
                tskLast = tskLast.ContinueWith(t => Send(rawScreen), TaskScheduler.Default);
            }
        }

        private static void Send(byte[] rawScreen)
        {
            try
            {
                FutureClient cClient = CDataController.Instance.SvcClient;
                if (cClient != null)
                    cClient.SendScreen(CDataController.ArmID, rawScreen);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("ScreenSend: " + ex.Message);
            }
        }

        /// <summary>Sends already queued go on.</summary>
        public void Dispose()
        {
        }
    }
}
