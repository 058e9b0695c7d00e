using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WelraLix.cscMySolteDexMain.cscTransCommon
{
    /// <summary>
    /// The shop platform's product service (address: App.config MySolteDexApiUrl): one request, and
    /// the values read back from its replies.
    /// </summary>
    class cscTransCommon
    {
        /// <summary>
        /// Sends one request with the shop's key. The result is "HTTP:" + status, a line break and
        /// the reply (JSON); a failure without a reply gives status 0 and "UPLOAD-ERROR:" with the
        /// exception.
        /// </summary>
        public string Send(string sMethod, string sPath, string sCafeKey, string sBody)
        {
            string sBase = ConfigurationManager.AppSettings["MySolteDexApiUrl"] ?? string.Empty;
            if (sBase.Length < 1)
            {
                return "HTTP:0\nUPLOAD-ERROR:MySolteDexApiUrl 주소가 없습니다.";
            }
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sBase + sPath);
                req.Method = sMethod;
                req.Timeout = 60000;
                req.Accept = "application/json";
                req.Headers.Add("Authorization", "Bearer " + sCafeKey);
                if (!string.IsNullOrEmpty(sBody))
                {
                    byte[] abBody = Encoding.UTF8.GetBytes(sBody);
                    req.ContentType = "application/json; charset=utf-8";
                    req.ContentLength = abBody.Length;
                    using (Stream st = req.GetRequestStream())
                    {
                        st.Write(abBody, 0, abBody.Length);
                    }
                }
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    return "HTTP:" + (int)res.StatusCode + "\n" + ReadBody(res);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                // The service answered with an error status: its reply carries the reason.
                HttpWebResponse res = (HttpWebResponse)ex.Response;
                return "HTTP:" + (int)res.StatusCode + "\n" + ReadBody(res);
            }
            catch (Exception ex)
            {
                return "HTTP:0\nUPLOAD-ERROR:" + ex.ToString();
            }
        }

        /// <summary>
        /// The status of a Send result ("200", "441", "0" ...).
        /// </summary>
        public string GetStatus(string sResult)
        {
            Match m = Regex.Match(sResult ?? string.Empty, @"^HTTP:(\d+)");
            return m.Success ? m.Groups[1].Value : string.Empty;
        }

        /// <summary>
        /// The first value of "sKey" in a reply, quoted or not: "product_no":12 and
        /// "product_no":"12" both give 12; empty when the key is missing.
        /// </summary>
        public string GetValue(string sResult, string sKey)
        {
            List<string> lsValue = GetValues(sResult, sKey);
            return lsValue.Count > 0 ? lsValue[0] : string.Empty;
        }

        /// <summary>
        /// Every value of "sKey" in a reply, in order (e.g. the item_code of each item).
        /// </summary>
        public List<string> GetValues(string sResult, string sKey)
        {
            List<string> lsValue = new List<string>();
            string sPattern = "\"" + Regex.Escape(sKey) + "\"\\s*:\\s*(?:\"((?:[^\"\\\\]|\\\\.)*)\"|([^,}\\]\\s]+))";
            foreach (Match m in Regex.Matches(sResult ?? string.Empty, sPattern))
            {
                string sValue = m.Groups[1].Success ? Regex.Unescape(m.Groups[1].Value) : m.Groups[2].Value;
                if (sValue == "null") { sValue = string.Empty; }
                lsValue.Add(sValue);
            }
            return lsValue;
        }

        /// <summary>
        /// Whether the reply reports success: status 200 or 201 and "message":"success".
        /// </summary>
        public bool SuccessYes(string sResult)
        {
            string sStatus = GetStatus(sResult);
            return (sStatus == "200" || sStatus == "201") && GetValue(sResult, "message") == "success";
        }

        private string ReadBody(HttpWebResponse res)
        {
            using (StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
