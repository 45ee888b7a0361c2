/*
 * Delegate type for handlers that take one integer count and return nothing.
 */
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Net.Sockets;
using System.Windows.Forms;

using CommonInterfaces;

namespace RalbeTix.ChatClient
{
    public delegate void UpdateDataGridDelegate(int nCount);
}
