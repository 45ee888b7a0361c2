// Stand-in for the exchange and chat servers (outside code): hosts their services on 127.0.0.1 until Enter.
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main()
        {
            var hostChat = Chat.ChatService.Start();
            Console.WriteLine("Chat: " + Chat.ChatService.Address);
            Console.WriteLine("Enter stops the server.");
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            hostChat.Close();
        }
    }
}
