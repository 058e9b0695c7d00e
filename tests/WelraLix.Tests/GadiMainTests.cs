/*
 * Drives the browser buttons of csfGadiMain against a small HTTP server that runs on a background
 * thread of the test. Serve answers each request with its path and a per-path count, so the page
 * text shows both which page is loaded and whether it was fetched again. The test types addresses
 * into txtGadiMainUrl, runs the button handlers through Call, which fails on any message box, and
 * checks tchrome's URL and HTML after each step.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfGadiMain opened from the start; its browser buttons on pages served on 127.0.0.1, each
    /// answering its path and how often it was asked for ("/a #1").
    /// </summary>
    public class GadiMainTests
    {
        [Fact]
        public void AddressesOpenGoBackAndForthReloadAndTheBoxClears()
        {
            // Binding port 0 lets the system pick a free port.
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            string sSite = "http://127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port;
            // The TcpListener is stopped at once so that HttpListener can take the port it was
            // given.
            tcp.Stop();
            using (HttpListener listener = new HttpListener())
            using (Form f = Program.GetForm("csfGadiMain", new[] { "csfGadiMain" }))
            {
                listener.Prefixes.Add(sSite + "/");
                listener.Start();
                // A background thread does not keep the test process alive.
                new Thread(() => Serve(listener)) { IsBackground = true }.Start();
                f.Show();
                Application.DoEvents();
                cscTakeChrome tchrome = Field<cscTakeChrome>(f, "tchrome");
                Func<string> shown = () => tchrome.GetUrl_Chrome() + "|" + tchrome.GetHtml_Chrome();
                TextBox txt = Field<TextBox>(f, "txtGadiMainUrl");

                txt.Text = sSite + "/a";
                Call(f, "btnGadiMainWeb경로검색_Click");
                Assert.Equal(sSite + "/a|/a #1", shown());
                txt.Text = sSite + "/b";
                Call(f, "btnGadiMainWeb경로검색_Click");
                // Back fetches /a again, so its count goes from 1 to 2. Forward then fetches /b a
                // second time and refresh a third, as the expected texts show.
                Call(f, "btnGadiMainWeb뒤로_Click");
                Assert.Equal(sSite + "/a|/a #2", shown());
                Call(f, "btnGadiMainWeb앞으로_Click");
                Assert.Equal(sSite + "/b|/b #2", shown());
                Call(f, "btnGadiMainWeb새로고침_Click");
                Assert.Equal(sSite + "/b|/b #3", shown());
                Call(f, "btnGadiMainWeb경로초기화_Click");
                Assert.Equal(string.Empty, txt.Text);
            }
        }

        static void Serve(HttpListener listener)
        {
            Dictionary<string, int> dicAsked = new Dictionary<string, int>();
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // When the listener is stopped or disposed at the end of the test, GetContext
                // throws and the loop ends.
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                string sPath = ctx.Request.Url.AbsolutePath;
                // dicAsked is used only by this thread; the first request for a path counts 1.
                dicAsked[sPath] = (dicAsked.ContainsKey(sPath) ? dicAsked[sPath] : 0) + 1;
                byte[] ab = Encoding.UTF8.GetBytes(sPath + " #" + dicAsked[sPath]);
                ctx.Response.ContentType = "text/html; charset=utf-8";
                ctx.Response.OutputStream.Write(ab, 0, ab.Length);
                ctx.Response.Close();
            }
        }
    }
}
