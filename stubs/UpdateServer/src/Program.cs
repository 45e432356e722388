// Stand-in for the update server of 015_CommonAutoUpdate: UpdateServer.exe <update folder> [port]
using System;
using System.IO;
using System.Threading;

namespace UpdateServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.WriteLine("usage: UpdateServer.exe <update folder> [port, default 8090]");
                return 1;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 8090;
            UpdateServer server = new UpdateServer(args[0], port);
            server.Start();
            Console.WriteLine("UpdateServer: serving {0} on http://127.0.0.1:{1}/ until stopped", Path.GetFullPath(args[0]), port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
