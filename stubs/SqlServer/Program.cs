// Stand-in for Microsoft SQL Server, the database server that WelraLix reaches through
// System.Data.SqlClient (App.config's connection string, cscDB.cscDB). SQL Server cannot be had here.
// It listens on 127.0.0.1, speaks TDS 7.4 as Mono's SqlClient uses it (pre-login without
// encryption, login7, SQL batches, RPC sp_executesql with the parameter types this code sends:
// int, bigint, float, decimal, nvarchar, varchar; errors as ERROR tokens) and hands each T-SQL
// statement, translated (Translator.cs), to SQLite (Executor.cs) in the file it is given. Of SQL
// Server's catalog it answers what the code asks: sysobjects, sysindexes, sys.indexes (names) and
// information_schema.columns (table and column names); of convert, convert(varchar, x[, 112]).
//
// Usage: dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 14330 --db /path/file.db [--parent PID]
// Prints "listening" once bound; exits with 1 if the port is taken; with --parent, ends when that process does.
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string dbPath = "welralix.db";
            int parent = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--db") dbPath = args[i + 1];
                else if (args[i] == "--parent") parent = int.Parse(args[i + 1]);
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("port " + port + ": " + ex.Message);
                return 1;
            }

            if (parent > 0) WatchParent(parent);
            Executor executor = new Executor(dbPath);
            Console.WriteLine("listening 127.0.0.1:" + port + " db " + dbPath);
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread t = new Thread(() => new Session(client, executor).Run());
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>A test run that starts the stand-in may end without stopping it: end with it.</summary>
        static void WatchParent(int pid)
        {
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        if (Process.GetProcessById(pid).HasExited) break;
                    }
                    catch (ArgumentException) { break; }
                }
                Environment.Exit(0);
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
