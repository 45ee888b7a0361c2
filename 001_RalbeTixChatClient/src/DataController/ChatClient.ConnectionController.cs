using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;

using RalbeTix.ChatClient.Properties;
using CommonInterfaces;

namespace RalbeTix.ChatClient.DataController
{
    public delegate void HasChatNewConnectionDelegate(ChatDataTransferResponce cSrvResponse);
    public delegate void HasChatNewMessagesDelegate(ChatDataTransferResponce cSrvResponse);
    public delegate void HasChatNotReadingMessagesDelegate(ChatDataTransferResponce cSrvResponse);
    public delegate void IsHasChatNotReadingMessagesDelegate(bool bHasNewMsg);
    public delegate void ShowMessageDelegate(string strMessage);
}
