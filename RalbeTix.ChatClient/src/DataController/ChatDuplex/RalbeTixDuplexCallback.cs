using System;
using System.ServiceModel;
using CommonInterfaces;

namespace RalbeTix.ChatClient.DataController.ChatDuplex
{
    /// <summary>
    /// Обробник зворотного виклику сервера ЧАТу: сервер повідомляє про нові дані
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RalbeTixDuplexCallback : IChatDuplexServiceCallback
    {
        public event ChatCallbackDataProcessingDelegate evtChatCallBackProcessing;
        public event ShowMessageDelegate evtShowMessage;

        public void SendDataToClient(string strArmID, ExchDataType sType)
        {
            try
            {
                if (evtChatCallBackProcessing != null)
                    evtChatCallBackProcessing(strArmID, sType);
            }
            catch (Exception ex)
            {
                if (evtShowMessage != null)
                    evtShowMessage(DateTime.Now.ToString() + " RalbeTixDuplexCallback: " + ex.Message);
            }
        }
    }
}
