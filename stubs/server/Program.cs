// Stand-in server: starts StandInServer on 127.0.0.1:<port> over <data folder> and runs until
// Ctrl+C or a request to /stop.
using System;
using System.IO;

namespace StandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono StandInServer.exe <port> <data folder>");
                return 2;
            }
            StandInServer server = new StandInServer(port, args[1]);
            server.Start();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; server.Stop(); };
            Console.WriteLine("listening on {0}, data in {1}", server.BaseUrl, server.DataDir);
            Console.WriteLine("stop with Ctrl+C or {0}stop", server.BaseUrl);
            server.WaitForStop();
            return 0;
        }
    }
}
