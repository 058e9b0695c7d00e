// Stand-in for the NH market's product service that the NH data window (csfPelreBexData, through
// cscPelreBex_Trans_XmlTV) registers its products with: slmMain/slmProdMain.aspx, reached through
// the App.config setting NHProdMainUrl. It listens on 127.0.0.1:<port>, takes each GET, keeps it
// (one line per request appended to <file>: the path, a tab, the query as it came) and answers as
// the service does, from the query's fields (CustID, MallKind, MallID, ProdInc, UpdateMode):
//   UpdateMode I, a product it has not had:  "상품이 등록 되었습니다.<prod_id>NH<n></prod_id>"
//   UpdateMode I, a product it already has:  "이미 등록된 상품입니다."
//   UpdateMode U, a product it has:          "이미 등록된 상품이 수정 되었습니다.<prod_id>NH<n></prod_id>"
//   UpdateMode U, a product it has not had:  "등록된 상품이 없습니다."
//   no CustID or ProdInc:                    "오류:<field>" (nothing is kept)
// Usage: dotnet NHMarket.dll <port> <file> [<pid>]  (with a pid it ends when that process has ended)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace NHMarket
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18660;
            string file = args.Length > 1 ? args[1] : "nhmarket.log";
            Dictionary<string, int> products = new Dictionary<string, int>();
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
            Console.WriteLine("NHMarket listening on 127.0.0.1:" + port);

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
                    answer = "오류:" + ex.Message;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(HttpListenerRequest request, string file, Dictionary<string, int> products)
        {
            string text = request.Url.Query.TrimStart('?');
            var query = HttpUtility.ParseQueryString(text, Encoding.UTF8);
            foreach (string required in new[] { "CustID", "ProdInc" })
            {
                if ((query[required] ?? string.Empty).Trim().Length < 1)
                {
                    return "오류:" + required;
                }
            }

            File.AppendAllText(file, request.Url.AbsolutePath + "\t" + text + "\n", new UTF8Encoding(false));

            string key = query["CustID"] + "|" + query["MallKind"] + "|" + query["MallID"] + "|" + query["ProdInc"];
            bool known = products.TryGetValue(key, out int id);
            if ((query["UpdateMode"] ?? "I").Equals("U"))
            {
                return known ? "이미 등록된 상품이 수정 되었습니다.<prod_id>NH" + id + "</prod_id>" : "등록된 상품이 없습니다.";
            }
            if (known)
            {
                return "이미 등록된 상품입니다.";
            }
            id = products.Count + 1;
            products[key] = id;
            return "상품이 등록 되었습니다.<prod_id>NH" + id + "</prod_id>";
        }
    }
}
