namespace RalbeTix
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Instances deserialized by DataContractSerializer skip constructors and field initializers,
    /// so the defaults below apply only to messages built locally.
    /// </summary>
    [DataContract()]
    public class CChatMessage
    {
        /// <summary>
        /// A new message starts as unread and broadcast until the sender changes these flags.
        /// </summary>
        private bool bIsNewMessage = true;
        [DataMember]
        public bool IsNewMessage
        {
            get { return bIsNewMessage; }
            set { bIsNewMessage = value; }
        }

        private string strMsgSenderArmID = string.Empty;
        [DataMember]
        public string MsgSender
        {
            get { return strMsgSenderArmID; }
            set { strMsgSenderArmID = value; }
        }

        private string strMsgReceiverArmID = string.Empty;
        [DataMember]
        public string MsgReceiver
        {
            get { return strMsgReceiverArmID; }
            set { strMsgReceiverArmID = value; }
        }

        private string strChatMessage = string.Empty;
        [DataMember]
        public string ChatMessage
        {
            get { return strChatMessage; }
            set { strChatMessage = value; }
        }

        private bool bIsBroadCast = true;
        [DataMember]
        public bool IsBroadCast
        {
            get { return bIsBroadCast; }
            set { bIsBroadCast = value; }
        }

        /// <summary>
        /// This is local time on the machine that built the message, not UTC.
        /// </summary>
        private DateTime dtCreateDate = DateTime.Now;
        [DataMember]
        public DateTime CreateDate
        {
            get { return dtCreateDate; }
            set { dtCreateDate = value; }
        }
    }

    [DataContract()]
    public class CSetChatMessageStatusReading
    {
        [DataMember]
        public string SenderArmID = string.Empty;
        [DataMember]
        public string MsgReceiver = string.Empty;
        [DataMember]
        public int FirstMessageID;
    }

    //To support download of only required data.
    [DataContract()]
    public class CChatClients
    {
        [DataMember]
        public DateTime LastUpdateOnLineDate = DateTime.MinValue;
        [DataMember]
        public IChatData.DataSetChatData.ConnectedClientsDataTable OnLineClientsTable;
        [DataMember]
        public IChatData.DataSetChatData.ChatClientsDataTable ChatClientsTable;
        [DataMember]
        public IChatData.DataSetChatData.ChatClientsDataTable NotReadingMsgCountTable;
    }

    [DataContract()]
    public class ChatDataTransferResponce
    {
        [DataMember]
        public bool IsSuccess = true;
        [DataMember]
        public string strServerMessage = string.Empty;
        [DataMember]
        public CChatClients ChatClients;
        [DataMember]
        public List<ChatMessagesResponce> lstChatMessagesResponces;
        [DataMember]
        public List<CChatNotReadingMsgCount> lstChatNotReadingMsgCount;
    }

    [DataContract()]
    public class ChatMessagesResponce
    {
        [DataMember]
        public string ReceiverArmID = string.Empty;
        [DataMember]
        public int LastMessageID;
        [DataMember]
        public IChatData.DataSetChatData.ChatMessagesDataTable ChatMessagesDataTable;
    }

    [DataContract()]
    public class CChatNotReadingMsgCount
    {
        [DataMember]
        public IChatData.DataSetChatData.ChatClientsDataTable NotReadingMsgCountTable;
    }

    [DataContract()]
    public class ChatMessagesRequest
    {
        [DataMember]
        public string ReceiverArmID = string.Empty;
        /// <summary>
        /// This defaults to int.MaxValue for requests built locally, unless the caller lowers it.
        /// </summary>
        [DataMember]
        public int LastMessageID = int.MaxValue;
        [DataMember]
        public int nRecipientCode = -1;
    }

    [DataContract()]
    public class ChatDataTransferRequest
    {
        [DataMember]
        public string ArmID = string.Empty;
        /// <summary>
        /// This stays DateTime.MinValue unless the caller sets it.
        /// </summary>
        [DataMember]
        public DateTime LastUpdateConnDate = DateTime.MinValue;
        /// <summary>
        /// Both Get flags default to false, so a request fetches neither contact list unless asked.
        /// </summary>
        [DataMember]
        public bool IsGetChatOnLineClients = false;
        [DataMember]
        public bool IsGetChatClients = false;
        /// <summary>
        /// This stays null unless the caller assigns a list.
        /// </summary>
        [DataMember]
        public List<ChatMessagesRequest> lstChatMessagesRequests;
    }
}
