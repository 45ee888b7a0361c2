using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// Запити до сервера ЧАТу: повідомлення для кожного відкритого вікна, список контактів, дата on-line
    /// </summary>
    public class CChatRequestsHolder
    {
        private readonly object objSyncRoot = new object();
        private readonly Dictionary<object, ChatMessagesRequest> dctRequests = new Dictionary<object, ChatMessagesRequest>();

        public DateTime LastUpdateOnLineDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Перше опитування отримує список контактів
        /// </summary>
        public bool IsGetChatClients { get; set; } = true;

        /// <summary>
        /// The holder's own lock: the controller holds it across Add and ClearALL of its buffer, so a
        /// window subscribed in between is not cleared unsent.
        /// </summary>
        public object SyncRoot
        {
            get { return objSyncRoot; }
        }

        public bool IsEmpty
        {
            get { lock (objSyncRoot) { return dctRequests.Count == 0 && !IsGetChatClients; } }
        }

        /// <summary>
        /// Запит повідомлень листування з strReceiverArmID для вікна objOwner
        /// </summary>
        public void AddRequest(object objOwner, string strReceiverArmID, int nLastMessageID)
        {
            lock (objSyncRoot)
            {
                dctRequests[objOwner] = new ChatMessagesRequest { ReceiverArmID = strReceiverArmID, LastMessageID = nLastMessageID };
            }
        }

        public void RemoveRequest(object objOwner)
        {
            lock (objSyncRoot)
            {
                dctRequests.Remove(objOwner);
            }
        }

        public void UpdateLastMessageID(string strReceiverArmID, int nLastMessageID)
        {
            lock (objSyncRoot)
            {
                foreach (ChatMessagesRequest cRequest in dctRequests.Values.Where(r => r.ReceiverArmID == strReceiverArmID))
                    cRequest.LastMessageID = nLastMessageID;
            }
        }

        public void Add(CChatRequestsHolder cHolder)
        {
            lock (cHolder.objSyncRoot)
            {
                lock (objSyncRoot)
                {
                    foreach (var pair in cHolder.dctRequests)
                        dctRequests[pair.Key] = pair.Value;
                    IsGetChatClients |= cHolder.IsGetChatClients;
                }
            }
        }

        public void ClearALL()
        {
            lock (objSyncRoot)
            {
                dctRequests.Clear();
                IsGetChatClients = false;
            }
        }

        public ChatDataTransferRequest GetRequestForServer(string strArmID)
        {
            lock (objSyncRoot)
            {
                ChatDataTransferRequest cRequest = new ChatDataTransferRequest();
                cRequest.ArmID = strArmID;
                cRequest.LastUpdateConnDate = LastUpdateOnLineDate;
                cRequest.IsGetChatClients = IsGetChatClients;
                cRequest.IsGetChatOnLineClients = IsGetChatClients;
                if (dctRequests.Count > 0)
                {
                    cRequest.lstChatMessagesRequests = dctRequests.Values.GroupBy(r => r.ReceiverArmID)
                        .Select(g => new ChatMessagesRequest { ReceiverArmID = g.Key, LastMessageID = g.Min(r => r.LastMessageID) }).ToList();
                }
                return cRequest;
            }
        }
    }
}
