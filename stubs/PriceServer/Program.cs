// Stand-in for the price server (Server Price), which can't be had: it listens on loopback at the port
// given as its argument and prints each client's connection, each line it receives and its close.
namespace PriceServer
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public static class Program
    {
        public static void Main(string[] args) {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on {0}", listener.LocalEndpoint);
            while (true) {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)).Start();
            }
        }

        private static void Serve(TcpClient client) {
            var peer = client.Client.RemoteEndPoint;
            Console.WriteLine("{0} connected", peer);
            try {
                using (var reader = new StreamReader(client.GetStream())) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        Console.WriteLine("{0}: {1}", peer, line);
                    }
                }
            }
            catch (IOException) {
            }
            Console.WriteLine("{0} closed", peer);
            client.Close();
        }
    }
}
