// Stand-in for the exchange and chat servers (outside code, see README "Stand-ins"): hosts both services on
// 127.0.0.1; a line typed here goes to every workstation as the exchange's message.
using System;
using System.Threading;
using Server.Exchange;

namespace Server
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var hostChat = Chat.ChatService.Start();
            using (ExchangeHost cExchange = ExchangeHost.Start())
            {
                Console.WriteLine("Exchange: {0}", ExchangeHost.Address);
                Console.WriteLine("Chat: " + Chat.ChatService.Address);
                Console.WriteLine("A line typed here goes to every workstation as the exchange's message (Ctrl+C stops).");
                string strLine;
                while ((strLine = Console.ReadLine()) != null)
                {
                    if (strLine.Length > 0)
                        cExchange.Service.Broadcast(strLine);
                }
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
