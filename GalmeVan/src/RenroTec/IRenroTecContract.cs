using System.ServiceModel;

namespace RenroTec
{
    /// <summary>
    /// The exchange's duplex service (http://IP:DuplexPort/RenroTec.RenroTecService/): a
    /// workstation subscribes with its ArmID and is called back when the exchange's data change.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", CallbackContract = typeof(IRenroTecContractCallback), SessionMode = SessionMode.Required)]
    public interface IRenroTecContract
    {
        [OperationContract(IsOneWay = true)]
        void Subscribe(string strData);
        [OperationContract(IsOneWay = true)]
        void Unsubscribe(string strData);
        [OperationContract(IsOneWay = true)]
        void SendDataFromClient(string strData, long nData);
    }

    public interface IRenroTecContractCallback
    {
        /// <summary>nData: the exchange's last trade step.</summary>
        [OperationContract(IsOneWay = true)]
        void SendDataToClient(string strData, long nData);
    }
}
