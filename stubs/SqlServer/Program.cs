// Stand-in for SQL Server: start-up (arguments, engine set-up, TCP listener on 127.0.0.1, one thread per connection).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandin
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 14330;
            string pg = null;
            var schemas = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--pg": pg = args[i + 1]; break;
                    case "--schema": schemas.Add(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (pg == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: SqlServerStandin --port 14330 --pg \"<Npgsql connection string>\" --schema <file> [--schema <file> ...]");
                return 2;
            }
            Engine.Configure(pg, schemas);
            // The listener binds only to the loopback address, so unlike a SQL Server instance it
            // cannot be reached from other machines.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(new TdsServer(client).Run) { IsBackground = true, Name = "tds" }.Start();
            }
        }
    }
}
