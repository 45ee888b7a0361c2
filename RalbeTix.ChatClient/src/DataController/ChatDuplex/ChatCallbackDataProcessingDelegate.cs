/*
 * Handler signature for forwarded server callbacks: an ARM id and the exchanged data type.
 */
using CommonInterfaces;

namespace RalbeTix.ChatClient.DataController.ChatDuplex
{
    public delegate void ChatCallbackDataProcessingDelegate(string strArmID, ExchDataType sType);
}
