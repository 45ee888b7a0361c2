// Stand-in for the exchange and chat servers (see README "Stand-ins"). This minimal Program
// hosts the exchange half; the chat half joins it.
using System;
using System.Threading;
using Server.Exchange;

namespace Server
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            using (ExchangeHost cExchange = ExchangeHost.Start())
            {
                Console.WriteLine("Exchange: {0}", ExchangeHost.Address);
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
