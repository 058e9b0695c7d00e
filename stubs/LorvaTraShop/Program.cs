// Stand-in for the LorvaTra shop server that the mall-transfer window (csfLorvaTra) posts its
// products to: the shop's product API (path /api/ProdMain.php under the App.config setting
// LorvaTraUrlMain) and the add-mall product addresses (AddTransUrlProd<n>, path /add<n>/ProdMain.php).
// It listens on 127.0.0.1:<port>, takes each form post (UTF-8, x-www-form-urlencoded), keeps it
// (one line per post appended to <file>: the address path, a tab, the posted form text as it came)
// and answers as the shop does, from the posted fields:
//   "insert:<ProdInc>"  a product (CustID, MallKind, MallID, ProdInc) it has not had yet on that address,
//   "update:<ProdInc>"  a product it already has.
// Usage: dotnet LorvaTraShop.dll <port> <file> [<pid>]  (with a pid it ends when that process has ended)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace LorvaTraShop
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string file = args[1];
            HashSet<string> products = new HashSet<string>();
            if (args.Length > 2)
            {
                int parent = int.Parse(args[2]);
                new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            if (Process.GetProcessById(parent).HasExited) { break; }
                        }
                        catch (ArgumentException) { break; }
                        Thread.Sleep(1000);
                    }
                    Environment.Exit(0);
                }) { IsBackground = true }.Start();
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("LorvaTraShop listening on 127.0.0.1:" + port);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    answer = Answer(context.Request, file, products);
                }
                catch (Exception ex)
                {
                    answer = "error:" + ex.Message;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(HttpListenerRequest request, string file, HashSet<string> products)
        {
            string text;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            var query = HttpUtility.ParseQueryString(text, Encoding.UTF8);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string key in query.AllKeys)
            {
                if (key != null)
                {
                    fields[key] = query[key];
                }
            }

            string path = request.Url.AbsolutePath;
            File.AppendAllText(file, path + "\t" + text + "\n", new UTF8Encoding(false));

            string productKey = path + "|" + Get(fields, "CustID") + "|" + Get(fields, "MallKind") + "|" + Get(fields, "MallID") + "|" + fields["ProdInc"];
            return (products.Add(productKey) ? "insert:" : "update:") + fields["ProdInc"];
        }

        private static string Get(Dictionary<string, string> fields, string key)
        {
            return fields.TryGetValue(key, out string value) ? value : string.Empty;
        }
    }
}
