/*
 * Runs the database server built in stubs/SqlServer for the whole test run. EnsureStarted, under
 * one lock, reuses a live server or else launches one on a database file in a fresh temporary
 * folder, then reads its first output line. A launch that does not report listening is waited out
 * and retried every two seconds for up to ten minutes. Stop, hooked to process exit and domain
 * unload, kills the server and deletes the folder. The assembly attribute runs tests one at a time
 * because they all share this one database and port.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraLix.Tests
{
    /// <summary>
    /// Has the SQL Server stand-in (stubs/SqlServer) listening on 127.0.0.1 at the port of App.config's
    /// connection string (14330), on a fresh database file: started once per test run, ended
    /// with it. Another test run holding the port is waited for.
    /// </summary>
    static class SqlServerStandIn
    {
        /// <summary>
        /// The data source is split at the comma and the part after it is parsed as the port, so
        /// the connection string must give host,port or the type initializer throws.
        /// </summary>
        static readonly int Port = int.Parse(new SqlConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["WelraLix"].ConnectionString).DataSource.Split(',')[1]);
        static readonly object gate = new object();
        static Process server;
        static string folder;
        /// <summary>
        /// Keeps the timeout error once it is thrown, so every later call fails at once instead of
        /// waiting another ten minutes.
        /// </summary>
        static Exception failed;

        public static void EnsureStarted()
        {
            lock (gate)
            {
                // A server that has exited is started again, on the same database file, since
                // folder is kept.
                if (server != null && !server.HasExited) return;
                if (failed != null) throw failed;

                string dll = StandIns.FindUp(Path.Combine("stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll"));
                if (folder == null)
                {
                    folder = Path.Combine(Path.GetTempPath(), "welralix-sql-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
                }
                string db = Path.Combine(folder, "welralix.db");
                DateTime until = DateTime.Now.AddMinutes(10);
                while (true)
                {
                    Process p = Start(dll, db);
                    // Only the first output line is read: if it starts with "listening" the server
                    // is kept; any other line, or end of output, sends the loop into the wait and
                    // retry.
                    string line = p.StandardOutput.ReadLine();
                    if (line != null && line.StartsWith("listening"))
                    {
                        server = p;
                        return;
                    }
                    p.WaitForExit();
                    if (DateTime.Now > until)
                        throw failed = new InvalidOperationException("port " + Port + " stayed taken for 10 minutes");
                    Thread.Sleep(2000);
                }
            }
        }

        static Process Start(string dll, string db)
        {
            ProcessStartInfo psi = new ProcessStartInfo("dotnet",
                "\"" + dll + "\" --port " + Port + " --db \"" + db + "\" --parent " + Process.GetCurrentProcess().Id)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            return Process.Start(psi);
        }

        static void Stop()
        {
            lock (gate)
            {
                try
                {
                    // Kill can throw InvalidOperationException if the process ends between the
                    // check and the call; that error is ignored so the folder is still deleted.
                    if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(5000); }
                }
                catch (InvalidOperationException) { }
                server = null;
                try { if (folder != null) Directory.Delete(folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }
    }
}
