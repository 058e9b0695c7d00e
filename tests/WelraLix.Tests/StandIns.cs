using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace WelraLix.Tests
{
    /// <summary>
    /// The shop stand-ins of stubs/ (LorvaTraShop, NHMarket: built with the test project), each
    /// started once per test run on its port and ended with the run; the SQL Server one is
    /// SqlServerStandIn.
    /// </summary>
    static class StandIns
    {
        static readonly Dictionary<string, string> dicFile = new Dictionary<string, string>();

        /// <summary>Starts stubs/NAME on the port; returns the file of the requests it received.</summary>
        public static string Start(string sName, int iPort)
        {
            lock (dicFile)
            {
                string sFile;
                if (dicFile.TryGetValue(sName, out sFile))
                {
                    return sFile;
                }
                sFile = Path.GetTempFileName();
                string sDll = FindUp(Path.Combine("stubs", sName, "bin", "Debug", "net10.0", sName + ".dll"));
                Process server = Process.Start(new ProcessStartInfo("dotnet", "\"" + sDll + "\" " + iPort + " \"" + sFile + "\" " + Process.GetCurrentProcess().Id)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                });
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (InvalidOperationException) { } };
                WaitPort(iPort, "stubs/" + sName);
                dicFile[sName] = sFile;
                return sFile;
            }
        }

        public static void WaitPort(int iPort, string sWhat)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", iPort))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new InvalidOperationException(sWhat + " did not start on port " + iPort);
        }

        /// <summary>The file at that path under the first folder upwards from the test assembly that holds it.</summary>
        public static string FindUp(string sRelPath)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                string sPath = Path.Combine(dir.FullName, sRelPath);
                if (File.Exists(sPath))
                {
                    return sPath;
                }
                dir = dir.Parent;
            }
            throw new FileNotFoundException(sRelPath + " (the test project's build makes the stand-ins)");
        }
    }
}
