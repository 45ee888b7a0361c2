// Stand-in for the RalbeTix chat server (outside code, not in the project): hosts RalbeTix.IChatService
// for the chat client (001). Messages live in memory; contacts come from Chat/ChatContacts.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using RalbeTix;
using RalbeTix.IChatData;

namespace Server.Chat
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
    public class ChatService : IChatService
    {
        public const string Address = "http://127.0.0.1:9010/RalbeTix.IChatService";
        /// <summary>A workstation that has not polled for this long is off line.</summary>
        private static readonly TimeSpan tsOnLine = TimeSpan.FromSeconds(15);

        private readonly object objSync = new object();
        private readonly Dictionary<string, string> dctContacts = new Dictionary<string, string>();
        private readonly Dictionary<string, DateTime> dctLastSeen = new Dictionary<string, DateTime>();
        private readonly DataSetChatData.ChatMessagesDataTable tblMessages = new DataSetChatData().ChatMessages;
        /// <summary>Tables that cross the wire stand alone (Clone): a table inside a DataSet arrives without rows.</summary>
        private static readonly DataSetChatData dsTemplate = new DataSetChatData();
        private string strOnLine = string.Empty;
        private DateTime dtOnLineChanged = DateTime.Now;
        private int nLastID;

        public ChatService(string strContactsFile)
        {
            foreach (string strLine in File.ReadAllLines(strContactsFile))
            {
                string[] arr = strLine.Split(';');
                if (strLine.StartsWith("#") || arr.Length < 2) continue;
                dctContacts[arr[0].Trim()] = arr[1].Trim();
            }
        }

        /// <summary>Hosts the chat service (BasicHttpBinding, large quotas) and returns the opened host.</summary>
        public static ServiceHost Start(string strAddress = Address)
        {
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Chat", "ChatContacts.txt");
            var host = new ServiceHost(new ChatService(strFile), new Uri(strAddress));
            host.AddServiceEndpoint(typeof(IChatService), new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max
            }, "");
            host.Open();
            return host;
        }

        private IEnumerable<DataSetChatData.ChatMessagesRow> Conversation(string strArmID, string strOther)
        {
            return tblMessages.Cast<DataSetChatData.ChatMessagesRow>().Where(r => (r.MsgSender == strArmID && r.MsgReceiver == strOther) || (r.MsgSender == strOther && r.MsgReceiver == strArmID));
        }

        private DataSetChatData.ChatClientsDataTable ClientsTable(IEnumerable<string> lstArmID, string strReader)
        {
            var tbl = (DataSetChatData.ChatClientsDataTable)dsTemplate.ChatClients.Clone();
            foreach (string strArm in lstArmID)
            {
                var lstNew = tblMessages.Cast<DataSetChatData.ChatMessagesRow>().Where(r => r.MsgSender == strArm && r.MsgReceiver == strReader && r.IsNewMessage).ToList();
                tbl.AddChatClientsRow(strArm, dctContacts.TryGetValue(strArm, out string strName) ? strName : strArm,
                    lstNew.Count > 0 ? lstNew.Min(r => r.ChatMessageID) : 0, lstNew.Count);
            }
            tbl.AcceptChanges();
            return tbl;
        }

        public ChatDataTransferResponce GetChatPeriodData(ChatDataTransferRequest cRequest)
        {
            lock (objSync)
            {
                var cResponce = new ChatDataTransferResponce();
                DateTime dtNow = DateTime.Now;
                dctLastSeen[cRequest.ArmID] = dtNow;
                var lstOnLine = dctLastSeen.Where(p => dtNow - p.Value < tsOnLine).Select(p => p.Key).OrderBy(s => s).ToList();
                if (string.Join(";", lstOnLine) != strOnLine)
                {
                    strOnLine = string.Join(";", lstOnLine);
                    dtOnLineChanged = dtNow;
                }
                cResponce.ChatClients = new CChatClients { LastUpdateOnLineDate = dtOnLineChanged };
                if (cRequest.IsGetChatOnLineClients || dtOnLineChanged > cRequest.LastUpdateConnDate)
                {
                    cResponce.ChatClients.OnLineClientsTable = (DataSetChatData.ConnectedClientsDataTable)dsTemplate.ConnectedClients.Clone();
                    foreach (string strArm in lstOnLine)
                        cResponce.ChatClients.OnLineClientsTable.AddConnectedClientsRow(strArm, dctLastSeen[strArm]);
                }

                // Messages a window asks for; those addressed to the caller count as read once delivered.
                if (cRequest.lstChatMessagesRequests != null)
                {
                    cResponce.lstChatMessagesResponces = new List<ChatMessagesResponce>();
                    foreach (ChatMessagesRequest cMsgRequest in cRequest.lstChatMessagesRequests)
                    {
                        var tbl = (DataSetChatData.ChatMessagesDataTable)dsTemplate.ChatMessages.Clone();
                        foreach (var row in Conversation(cRequest.ArmID, cMsgRequest.ReceiverArmID).Where(r => cMsgRequest.LastMessageID < 0
                            ? r.CreateDate >= DateTime.Today : r.ChatMessageID > cMsgRequest.LastMessageID).ToList())
                        {
                            tbl.ImportRow(row);
                            if (row.MsgReceiver == cRequest.ArmID) row.IsNewMessage = false;
                        }
                        tbl.AcceptChanges();
                        cResponce.lstChatMessagesResponces.Add(new ChatMessagesResponce
                        {
                            ReceiverArmID = cMsgRequest.ReceiverArmID,
                            LastMessageID = Math.Max(cMsgRequest.LastMessageID, nLastID),
                            ChatMessagesDataTable = tbl
                        });
                    }
                }

                if (cRequest.IsGetChatClients)
                    cResponce.ChatClients.ChatClientsTable = ClientsTable(dctContacts.Keys, cRequest.ArmID);

                var lstSenders = tblMessages.Cast<DataSetChatData.ChatMessagesRow>().Where(r => r.MsgReceiver == cRequest.ArmID && r.IsNewMessage).Select(r => r.MsgSender).Distinct().ToList();
                if (lstSenders.Count > 0)
                {
                    cResponce.lstChatNotReadingMsgCount = new List<CChatNotReadingMsgCount>
                    {
                        new CChatNotReadingMsgCount { NotReadingMsgCountTable = ClientsTable(lstSenders, cRequest.ArmID) }
                    };
                }
                return cResponce;
            }
        }

        public void SendChatMessage(CChatMessage cMessage)
        {
            lock (objSync)
            {
                if (!dctContacts.ContainsKey(cMessage.MsgSender ?? string.Empty))
                    throw new FaultException("Невідомий відправник: " + cMessage.MsgSender);
                if (!cMessage.IsBroadCast && !dctContacts.ContainsKey(cMessage.MsgReceiver ?? string.Empty))
                    throw new FaultException("Невідомий отримувач: " + cMessage.MsgReceiver);
                tblMessages.AddChatMessagesRow(++nLastID, cMessage.MsgSender, cMessage.MsgReceiver ?? string.Empty,
                    cMessage.ChatMessage, DateTime.Now, true, cMessage.IsBroadCast);
            }
        }

        public DataSetChatData.ChatMessagesArcDataTable GetChatMessagesArc(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            lock (objSync)
            {
                var tbl = (DataSetChatData.ChatMessagesArcDataTable)dsTemplate.ChatMessagesArc.Clone();
                foreach (var row in Conversation(strArmID, strReceiverArmID).Where(r => r.CreateDate >= dtStart.Date && r.CreateDate < dtEnd.Date.AddDays(1)))
                    tbl.AddChatMessagesArcRow(row.ChatMessageID, row.MsgSender, row.MsgReceiver, row.ChatMessage, row.CreateDate);
                tbl.AcceptChanges();
                return tbl;
            }
        }

        public void DeleteChatMessageFromArc(string strArmID, int nChatMessageID)
        {
            lock (objSync)
            {
                var row = tblMessages.FindByChatMessageID(nChatMessageID);
                if (row == null) return;
                if (row.MsgSender != strArmID)
                    throw new FaultException("Ви не відправник повідомлення !");
                tblMessages.RemoveChatMessagesRow(row);
            }
        }

        public void ClearChatMessagesHistory(string strArmID, string strReceiverArmID, DateTime dtStart, DateTime dtEnd)
        {
            lock (objSync)
            {
                foreach (var row in Conversation(strArmID, strReceiverArmID).Where(r => r.CreateDate >= dtStart.Date && r.CreateDate < dtEnd.Date.AddDays(1)).ToList())
                    tblMessages.RemoveChatMessagesRow(row);
            }
        }
    }
}
