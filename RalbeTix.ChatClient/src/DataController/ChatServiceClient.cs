using System;
using RalbeTix.IChatData;

namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// WCF-клієнт сервісу ЧАТу (RalbeTix.IChatService)
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ChatServiceClient : System.ServiceModel.ClientBase<IChatService>, IChatService
    {
        public ChatServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public ChatDataTransferResponce GetChatPeriodData(ChatDataTransferRequest cRequest)
        {
            return base.Channel.GetChatPeriodData(cRequest);
        }

        public void SendChatMessage(CChatMessage cMessage)
        {
            base.Channel.SendChatMessage(cMessage);
        }

        public DataSetChatData.ChatMessagesArcDataTable GetChatMessagesArc(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            return base.Channel.GetChatMessagesArc(strArmID, strReceiverArmID, dtStart, dtEnd);
        }

        public void DeleteChatMessageFromArc(string strArmID, int nChatMessageID)
        {
            base.Channel.DeleteChatMessageFromArc(strArmID, nChatMessageID);
        }

        public void ClearChatMessagesHistory(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            base.Channel.ClearChatMessagesHistory(strArmID, strReceiverArmID, dtStart, dtEnd);
        }
    }
}
