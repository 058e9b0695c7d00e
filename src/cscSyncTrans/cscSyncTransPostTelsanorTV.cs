/*
 * Sends one product to an external goods-info service and triggers image generation on an image
 * server, or, in ViewProd, only renders HTML forms that would make the same two requests by hand.
 * GetTransUrlProdImg builds every URL from the caller's base URL, mall kind, mall ID and product
 * number, and both public methods call it first. TransPostProd may first save the product through
 * the save object, then requests the image URL, then the product URL, and joins both replies into
 * one labelled text. Network failures are caught and returned as text rather than thrown.
 */
namespace WelraLix.cscSyncTrans
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Text;
    using System.Web;

    internal class cscSyncTransPostTelsanorTV
    {
        /// <summary>
        /// Read on every TransPostProd call to get the configured transfer kind that decides
        /// whether the product is saved.
        /// </summary>
        private cscSyncTransSetting stranssetting = new cscSyncTransSetting();
        private cscSyncTransPostTelsanorTVSave stp_sabangtv_save = new cscSyncTransPostTelsanorTVSave();
        private WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Returns a readable report rather than a status. The save, when it runs, happens before
        /// either request and is given sImgServUrl.
        /// </summary>
        public string TransPostProd(string sMallKind, string sMallID, string sProdInc, string sTransUrl, bool bAddYes)
        {
            string message = string.Empty;
            string sTransUrlProd = string.Empty;
            string sTransUrlImg = string.Empty;
            string sImgServUrl = string.Empty;
            this.GetTransUrlProdImg(sMallKind, sMallID, sProdInc, sTransUrl, out sTransUrlProd, out sTransUrlImg, out sImgServUrl);
            string str2 = this.stranssetting.TransKind();
            bool flag = false;
            // The product is saved only when the configured transfer kind and bAddYes disagree:
            // "PostTelsanor" without bAddYes, or any other kind with bAddYes. When both match or
            // both differ, nothing is saved.
            if ((str2 == "PostTelsanor") && !bAddYes)
            {
                flag = true;
            }
            else if ((str2 != "PostTelsanor") && bAddYes)
            {
                flag = true;
            }
            if (flag)
            {
                this.stp_sabangtv_save.SaveProd(sMallKind, sMallID, sProdInc, sImgServUrl, bAddYes);
            }
            string str3 = this.TransPostImg(sMallKind, sMallID, sProdInc, sTransUrlImg);
            string str4 = this.TransPostProdMain(sMallKind, sMallID, sProdInc, sTransUrlProd);
            // message is still empty here, so the report starts with the separator. The product
            // reply is listed first even though the image request ran first.
            message = message + "\n==============================\n" + "상품전송응답 : " + str4 + "\n------------------------------\n" + "이미지생성응답 : " + str3;
            // Adds a line break after each <br> and </br> and between adjacent tags so HTML
            // replies read line by line; for example, "<a><b>" becomes "<a>\n<b>".
            return message.Replace("<br>", "<br>\n").Replace("</br>", "</br>\n").Replace("><", ">\n<");
        }

        private void GetTransUrlProdImg(string sMallKind, string sMallID, string sProdInc, string sTransUrl, out string sTransUrlProd, out string sTransUrlImg, out string sImgServUrl)
        {
            // The whole inner URL, including its ? and & separators, is encoded so it travels as
            // the single xml_url value. For example, "&MallID=" becomes "%26MallID%3d" and is not
            // read as a parameter of the outer URL.
            string s = HttpUtility.UrlEncode(sTransUrl + "?MallKind=" + sMallKind + "&MallID=" + sMallID + "&Pkind=F&ProdInc=" + sProdInc);
            sTransUrlProd = "http://r.sabangnet.co.kr/RTL_API/xml_goods_info.html?xml_url=" + s;
            // sImgServUrl comes from StartEnd over "|" plus sTransUrl with the markers "|" and
            // "safMain". The image URL below appends safImgLive.aspx directly to it, with no
            // separator added.
            sImgServUrl = this.tcommon.StartEnd("|" + sTransUrl, "|", "safMain");
            sTransUrlImg = sImgServUrl + "safImgLive.aspx?MallKind=" + sMallKind + "&MallID=" + sMallID + "&Pkind=F&Ikind=Zimg1&ProdInc=" + sProdInc;
        }

        /// <summary>
        /// Makes no network call and saves nothing; it only returns two HTML forms carrying the
        /// same URLs TransPostProd would request.
        /// </summary>
        public string ViewProd(string sMallKind, string sMallID, string sProdInc, string sTransUrl)
        {
            string sTransUrlProd = string.Empty;
            string sTransUrlImg = string.Empty;
            string sImgServUrl = string.Empty;
            this.GetTransUrlProdImg(sMallKind, sMallID, sProdInc, sTransUrl, out sTransUrlProd, out sTransUrlImg, out sImgServUrl);
            string str3 = this.ViewProdMain(sMallKind, sMallID, sProdInc, sTransUrlProd);
            string str4 = this.ViewImg(sMallKind, sMallID, sProdInc, sTransUrlImg);
            return ((("------------------------------\n" + "상품전송요청 : " + str3) + "\n------------------------------\n") + "이미지생성요청 : " + str4);
        }

        private string TransPostImg(string sMallKind, string sMallID, string sProdInc, string sTransUrlImg)
        {
            string str = string.Empty;
            // If the image URL contains no "http", no request is sent and the image part of the
            // report is empty.
            if (sTransUrlImg.IndexOf("http") <= -1)
            {
                return str;
            }
            string address = sTransUrlImg;
            try
            {
                WebClient client = new WebClient();
                // An empty collection is posted because all parameters already sit in the query
                // string.
                NameValueCollection data = new NameValueCollection();
                byte[] bytes = client.UploadValues(address, "POST", data);
                // The reply is decoded as ASCII, so any non-ASCII characters in it come back as
                // '?'.
                str = new ASCIIEncoding().GetString(bytes);
            }
            catch (Exception exception)
            {
                // The prefix marks an upload failure in the report while the caller still receives
                // a string.
                str = "TRANS-PROD-UPLOAD-ERROR:" + exception.ToString();
            }
            return str;
        }

        private string TransPostProdMain(string sMallKind, string sMallID, string sProdInc, string sTransUrlProd)
        {
            string str2 = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sTransUrlProd);
                request.Method = "GET";
                request.Accept = "text/html, application/xhtml+xml, */*";
                request.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";
                // Asking for gzip or deflate while HttpWebRequest's automatic decompression is
                // left off means the body arrives compressed. That is why the stream is wrapped
                // below according to ContentEncoding.
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add("Accept-Language", "ko");
                request.Headers.Add("Cookie", "bopVisitorData=\"VISITOR_DATA_PLACEHOLDER\"; JSESSIONID=SESSION_ID_PLACEHOLDER; s_sess=%20s_cc%3Dtrue%3B%20s_v5%3DShirts%3B%20s_sq%3D%3B; s_pers=%20s_visit%3D1%7C1378359782577%3B; com.shopbop.capabilities:js=true");
                request.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                {
                    responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
                }
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                {
                    responseStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                }
                // The body is decoded as EUC-KR whatever charset the response declares.
                Encoding encoding = Encoding.GetEncoding("euc-kr");
                StreamReader reader = new StreamReader(responseStream, encoding);
                str2 = reader.ReadToEnd().ToString().Trim();
                reader.Close();
                response.Close();
                request.Abort();
            }
            catch (Exception exception)
            {
                // Any failure, including a non-success HTTP status that makes GetResponse throw,
                // becomes text with this prefix instead of an exception.
                str2 = "<HTML-NONVALID>" + exception.ToString();
            }
            return str2;
        }

        private string ViewProdMain(string sMallKind, string sMallID, string sProdInc, string sTransUrlProd)
        {
            string str = string.Empty;
            string str2 = "상품코드:" + sProdInc + ": 국가 : " + sMallKind + " : 쇼핑몰 : " + sMallID + "\n";
            // The form posts to the same URL that TransPostProdMain fetches with GET and opens the
            // result in a new window.
            string str3 = str + str2 + "<form action='" + sTransUrlProd + "' method='post' name='MyForm' target=_blank><br>\n";
            return ((str3 + "<input type='submit' value='전송하기'><br>") + "</form>");
        }

        private string ViewImg(string sMallKind, string sMallID, string sProdInc, string sTransUrlImg)
        {
            string str = string.Empty;
            string str2 = "상품코드:" + sProdInc + ": 국가 : " + sMallKind + " : 쇼핑몰 : " + sMallID + "\n";
            // Same layout as ViewProdMain, but unlike TransPostImg it is built even when the image
            // URL lacks "http".
            string str3 = str + str2 + "<form action='" + sTransUrlImg + "' method='post' name='MyForm' target=_blank><br>\n";
            return ((str3 + "<input type='submit' value='전송하기'><br>") + "</form>");
        }
    }
}
