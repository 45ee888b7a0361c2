namespace RalbeTix
{
    using System;
    using System.ServiceModel;
    using CommonInterfaces;
    using RalbeTix.IChatData;

    /// <summary>
    /// Сервіс ЧАТу: періодичне отримання даних, надсилання повідомлень, архів
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", Name = "IChatService")]
    public interface IChatService
    {
        [OperationContract]
        ChatDataTransferResponce GetChatPeriodData(ChatDataTransferRequest cRequest);

        [OperationContract]
        void SendChatMessage(CChatMessage cMessage);

        [OperationContract]
        DataSetChatData.ChatMessagesArcDataTable GetChatMessagesArc(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd);

        [OperationContract]
        void DeleteChatMessageFromArc(string strArmID, int nChatMessageID);

        [OperationContract]
        void ClearChatMessagesHistory(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd);
    }

    /// <summary>
    /// Дуплексний сервіс ЧАТу: підписка на повідомлення сервера про нові дані
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", Name = "IChatDuplexService", CallbackContract = typeof(IChatDuplexServiceCallback))]
    public interface IChatDuplexService
    {
        /// <summary>
        /// One-way calls return as soon as the message is sent. The client gets no reply, and a
        /// failure on the service is not reported back to it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Subscribe(string strArmID);

        [OperationContract(IsOneWay = true)]
        void Unsubscribe(string strArmID);

        [OperationContract(IsOneWay = true)]
        void SendDataFromClient(string strArmID, ExchDataType sType);
    }

    public interface IChatDuplexServiceCallback
    {
        /// <summary>
        /// The server pushes this over the duplex channel opened by Subscribe. Being one-way, the
        /// server does not wait for the client to handle it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SendDataToClient(string strArmID, ExchDataType sType);
    }
}
