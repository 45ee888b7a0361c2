using System.ServiceModel;
using RenroTec;

namespace GalmeVan.DataServiceDuplex
{
    public delegate void CallbackDataProcessingDelegate(string str, long nCallbackData);

    /// <summary>
    /// Receives the duplex service's calls and passes them on to CDuplexController.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RenroTecServiceCallback : IRenroTecContractCallback
    {
        public event CallbackDataProcessingDelegate evtCallBackProcessing;

        public void SendDataToClient(string strData, long nData)
        {
            // The local copy keeps an unsubscribe between the check and the call from leaving a
            // null handler.
            CallbackDataProcessingDelegate handler = evtCallBackProcessing;
            if (handler != null)
                handler(strData, nData);
        }
    }
}
