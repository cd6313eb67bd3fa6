// Stand-in for SQL Server, not the real server: listens on 127.0.0.1 at the port given, loads the schema
// script given (batch by batch at its GO lines), and serves each connection on a thread of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        /// <summary>Arguments: the port, then the schema script.</summary>
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port, string schemaPath)
        {
            var engine = new Engine();
            foreach (string batch in Regex.Split(File.ReadAllText(schemaPath), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                engine.Execute(batch, new Dictionary<string, object>(), new List<Result>());
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Background(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    Background(() => new TdsSession(client.GetStream(), engine).Run());
                }
            });
        }

        static void Background(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }
    }
}
