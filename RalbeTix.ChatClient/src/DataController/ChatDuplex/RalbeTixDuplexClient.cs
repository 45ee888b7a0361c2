using CommonInterfaces;

namespace RalbeTix.ChatClient.DataController.ChatDuplex
{
    /// <summary>
    /// Дуплексний WCF-клієнт сервісу ЧАТу (RalbeTix.IChatDuplexService)
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RalbeTixDuplexClient : System.ServiceModel.DuplexClientBase<IChatDuplexService>, IChatDuplexService
    {
        public RalbeTixDuplexClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        public void Subscribe(string strArmID)
        {
            base.Channel.Subscribe(strArmID);
        }

        public void Unsubscribe(string strArmID)
        {
            base.Channel.Unsubscribe(strArmID);
        }

        public void SendDataFromClient(string strArmID, ExchDataType sType)
        {
            base.Channel.SendDataFromClient(strArmID, sType);
        }
    }
}
