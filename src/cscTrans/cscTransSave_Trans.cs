using System;
using System.IO;
using System.Net;
using System.Text;

namespace WelraLix.cscTrans
{
    /// <summary>
    /// Sends one kept transfer to its address (전송경로) the way it names (전송방식).
    /// </summary>
    class cscTransSave_Trans
    {
        /// <summary>
        /// GET puts the value after the address as its query; another way sends it as the body
        /// (JSON when it starts with { or [, a form otherwise). strResult: "1" when the server
        /// answers 2xx, "2" (재전송) when it answers 5xx or does not answer, "0" otherwise.
        /// Returns the server's answer for the result view.
        /// </summary>
        public string TransMain_TransSave(string strMallID, string strMallShop, string strProdCd, string strTaskGbn, string strAPI_Gbn, string strTransWay, string strUrl, string strTransValue, out string strResult)
        {
            strResult = "2";
            string sMethod = strTransWay.Trim().ToUpper();
            if (sMethod.Length < 1)
            {
                sMethod = "POST";
            }
            string sUrl = strUrl;
            if (sMethod.Equals("GET") && strTransValue.Length > 0)
            {
                sUrl = sUrl + (sUrl.IndexOf("?") > -1 ? "&" : "?") + strTransValue;
            }

            StringBuilder sbMsg = new StringBuilder();
            sbMsg.AppendLine("전송구분 : " + strTaskGbn + " / API구분 : " + strAPI_Gbn + " / 전송방식 : " + sMethod);
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sUrl);
                req.Method = sMethod;
                req.Timeout = 30000;
                if (sMethod.Equals("GET") == false)
                {
                    string sValue = strTransValue.TrimStart();
                    req.ContentType = (sValue.StartsWith("{") || sValue.StartsWith("["))
                        ? "application/json; charset=utf-8" : "application/x-www-form-urlencoded; charset=utf-8";
                    byte[] abBody = Encoding.UTF8.GetBytes(strTransValue);
                    req.ContentLength = abBody.Length;
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(abBody, 0, abBody.Length);
                    }
                }
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    strResult = "1";
                    sbMsg.AppendLine("전송결과 : " + (int)res.StatusCode + " " + res.StatusDescription);
                    sbMsg.AppendLine(ReadBody(res));
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse res = ex.Response as HttpWebResponse;
                if (res != null)
                {
                    strResult = (int)res.StatusCode >= 500 ? "2" : "0";
                    sbMsg.AppendLine("전송결과 : " + (int)res.StatusCode + " " + res.StatusDescription);
                    sbMsg.AppendLine(ReadBody(res));
                    res.Close();
                }
                else
                {
                    strResult = "2";
                    sbMsg.AppendLine("전송오류 : " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                strResult = "0";
                sbMsg.AppendLine("전송오류 : " + ex.Message);
            }
            return sbMsg.ToString();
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
