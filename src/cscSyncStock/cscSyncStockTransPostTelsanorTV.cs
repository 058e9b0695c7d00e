/*
 * Sends one product's stock data and image request to remote HTTP endpoints, or builds HTML forms
 * that let a user send them by hand. Both public entry points first derive three URLs from the
 * mall kind, mall ID, product code and base transfer URL: a goods-info URL wrapping the encoded
 * product URL, an image-server base, and an image URL under that base. TransPostStock may save the
 * product locally, depending on a stored setting, then posts the image request and fetches the
 * goods-info page, joining both replies into one text block. ViewStock makes no requests and
 * returns two submit forms aimed at the same URLs.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using System.IO.Compression;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostTelsanorTV
    {
        #region 클래스..
        
        /// <summary>
        /// Supplies the transfer-kind setting that TransPostStock compares against "PostTelsanor".
        /// The save helper and common helper below are likewise created once per instance and
        /// shared by every call.
        /// </summary>
        private cscSyncStockSetting sstocksetting = new cscSyncStockSetting();
        private cscSyncStockTransPostTelsanorTVSave sstp_sabangtv_save = new cscSyncStockTransPostTelsanorTVSave();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #endregion
        #region 사방넷전송 - 미리보기
        /// <summary>
        /// Returns the product response followed by the image response, even though the image
        /// request is sent first. Any save happens before either request, so it is made even when
        /// both requests fail. Network errors do not throw here: each helper puts its error text
        /// into the result instead.
        /// </summary>
        public string TransPostStock(string sMallKind, string sMallID, string sProdInc, string sTransUrl, bool bAddYes)
        {
            string view_retmstring = string.Empty;
            string sTransUrlProd = string.Empty;
            string sTransUrlImg = string.Empty;
            string sImgServUrl = string.Empty;

            //전송할 URL 구하기
            GetTransUrlProdImg(sMallKind, sMallID, sProdInc, sTransUrl, out  sTransUrlProd, out  sTransUrlImg, out  sImgServUrl);
            //1. 설정파일에서 정보 읽어오기
            string sTransKind = sstocksetting.StockTransKind();
            //2. 등록모드라면 저장하기
            bool IsSaveMake = false;
            // Saving follows an XOR rule: it happens only when the setting says "PostTelsanor" and
            // bAddYes is false, or when the setting is anything else and bAddYes is true. If both
            // match, or both differ, nothing is saved.
            if (sTransKind == "PostTelsanor" && bAddYes == false)
            {
                IsSaveMake = true;
            }
            else if (sTransKind != "PostTelsanor" && bAddYes == true)
            {
                IsSaveMake = true;
            }
            if(IsSaveMake == true)
            {
                // Receives the image-server base from GetTransUrlProdImg, not the full image URL.
                sstp_sabangtv_save.SaveProd(sMallKind, sMallID, sProdInc, sImgServUrl, bAddYes);
            }
            //3. 이미지파일 받아오기
            string img_retmstring;
            img_retmstring= TransPostImg(sMallKind, sMallID, sProdInc, sTransUrlImg);
            //4. 상품정보 받아오기
            string prodmain_retmstring;
            prodmain_retmstring = TransPostProdMain(sMallKind, sMallID, sProdInc, sTransUrlProd);

            string ReturnValue;
            ReturnValue = view_retmstring + "상품전송응답 : " + prodmain_retmstring + "\n" + "------------------------------" + "\n";
            ReturnValue = ReturnValue + "이미지생성응답 : " + img_retmstring;

            // Adds a line break after each <br> and </br> and between touching tags, so "<a><b>"
            // ends up with a newline between its two tags, making the reply readable as text.
            return ReturnValue.Replace("<br>", "<br>\n").Replace("</br>", "</br>\n").Replace("><", ">\n<");
        }

        /// <summary>
        /// Builds all three URLs from the same inputs. The product URL always carries Pkind=S, and
        /// the image URL also asks for Ikind=Zimg1.
        /// </summary>
        private void GetTransUrlProdImg(string sMallKind, string sMallID, string sProdInc,
            string sTransUrl, out string sTransUrlStock, out string sTransUrlImg, out string sImgServUrl)
        {
            //URL을 핸들링하기위한 인코딩
            string sEncodeMallURl = System.Web.HttpUtility.UrlEncode(sTransUrl + "?" + "MallKind=" + sMallKind + "&MallID=" + sMallID
                + "&" + "Pkind=S" + "&ProdInc=" + sProdInc);
            //보낼 URL 만들기들
            sTransUrlStock = "http://r.sabangnet.co.kr/RTL_API/xml_goods_info.html?xml_url=" + sEncodeMallURl;
            // Derives the image-server base by calling tcommon.StartEnd with '|' prepended to the
            // transfer URL, and with '|' and 'safMain' as the other arguments. safImgLive.aspx is
            // then appended with no separator added here.
            sImgServUrl = tcommon.StartEnd("|" + sTransUrl, "|", "safMain");
            sTransUrlImg = sImgServUrl + "safImgLive.aspx" + "?" + "MallKind=" + sMallKind + "&MallID=" + sMallID
                + "&Pkind=S" + "&Ikind=Zimg1" + "&ProdInc=" + sProdInc;
        }
        #endregion

        #region 그리드 뷰 받기
        /// <summary>
        /// Makes no network call and saves nothing. It only reports the product and image URLs as
        /// forms, with the product form first.
        /// </summary>
        public string ViewStock(string sMallKind, string sMallID, string sProdInc, string sTransUrl)
        {
            string sTransUrlProd = string.Empty;
            string sTransUrlImg = string.Empty;
            string sImgServUrl = string.Empty;
            string sProdPostFile = string.Empty;

            //전송할 URL 구하기
            GetTransUrlProdImg(sMallKind, sMallID, sProdInc, sTransUrl, out  sTransUrlProd, out  sTransUrlImg, out  sImgServUrl);
            
            //상품정보 받아오기
            string prodmain_retmstring;
            prodmain_retmstring = ViewProdMain(sMallKind, sMallID, sProdInc, sTransUrlProd);

            //이미지파일 받아오기
            string img_retmstring;
            img_retmstring = ViewImg(sMallKind, sMallID, sProdInc, sTransUrlImg);


            string ReturnValue;
            ReturnValue = "------------------------------" + "\n";
            ReturnValue +=  "상품전송요청 : " + prodmain_retmstring + "\n" + "------------------------------" + "\n";
            ReturnValue = ReturnValue + "이미지생성요청 : " + img_retmstring;

            return ReturnValue;
        }
        #endregion

        #region 사방넷 전송
        
        /// <summary>
        /// Posts an empty form to the image URL and returns the reply decoded as ASCII. A URL with
        /// no "http" anywhere in it is skipped and yields an empty string. A failed post yields
        /// TRANS-PROD-UPLOAD-ERROR followed by the exception text.
        /// </summary>
        private string TransPostImg(string sMallKind, string sMallID, string sProdInc, string sTransUrlImg)
        {
            string view_retmstring = string.Empty;

            if(sTransUrlImg.IndexOf("http") > -1)
            {
                string HomeURL = sTransUrlImg;
                try
                {
                    WebClient wc = new WebClient();
                    NameValueCollection event_params = new NameValueCollection();
                    byte[] returnbyte = wc.UploadValues(HomeURL, "POST", event_params);
                    view_retmstring = System.Text.Encoding.ASCII.GetString(returnbyte);
                }
                catch (Exception e)
                {
                    view_retmstring = "TRANS-PROD-UPLOAD-ERROR:" + e.ToString();
                }
            }

            return view_retmstring;
        }

        /// <summary>
        /// Fetches the goods-info URL with browser-like headers and returns the trimmed body. If
        /// any step throws, it returns "&lt;HTML-NONVALID&gt;" plus the exception text.
        /// </summary>
        private string TransPostProdMain(string sMallKind, string sMallID, string sProdInc, string sTransUrlProd)
        {
            string view_retmstring = string.Empty;
            try
            {
                //Webpage get...
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sTransUrlProd);
                request.Method = "GET";
                request.Accept = "text/html, application/xhtml+xml, */*";
                request.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add("Accept-Language", "ko");
                request.Headers.Add("Cookie", "bopVisitorData=\"YOUR_VISITOR_DATA\"; JSESSIONID=YOUR_SESSION_ID; s_sess=%20s_cc%3Dtrue%3B%20s_v5%3DShirts%3B%20s_sq%3D%3B; s_pers=%20s_visit%3D1%7C1378359782577%3B; com.shopbop.capabilities:js=true");
                request.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                //gzip으로 온다.
                Stream stream = response.GetResponseStream();
                // Unwraps the body according to the response's Content-Encoding, lower-cased
                // before matching. Gzip is checked before deflate, and any other encoding is read
                // as is.
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                {
                    stream = new GZipStream(stream, CompressionMode.Decompress);
                }
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                {
                    stream = new DeflateStream(stream, CompressionMode.Decompress);
                }
                // Decodes the text as euc-kr after decompression, so it must be read through the
                // wrapped stream.
                Encoding AsciiEncode = Encoding.GetEncoding("euc-kr");
                StreamReader reader = new StreamReader(stream, AsciiEncode);
                view_retmstring = reader.ReadToEnd().ToString().Trim();

                // Closing the reader also closes the stream it wraps.
                reader.Close();
                response.Close();
                request.Abort();


            }
            catch (Exception e)
            {
                view_retmstring = "<HTML-NONVALID>" + e.ToString();
            }
            return view_retmstring;
        }

        #endregion
        #region 그리드뷰 설정하기
        /// <summary>
        /// Returns a header line naming the product code, country and mall, then a form that opens
        /// the goods-info URL in a new window when submitted.
        /// </summary>
        private string ViewProdMain(string sMallKind, string sMallID, string sProdInc, string sTransUrlProd)
        {
            string view_retmstring = "상품코드:" + sProdInc + ": 국가 : " + sMallKind + " : 쇼핑몰 : " + sMallID + "\n";

            view_retmstring = view_retmstring + "<form action='" + sTransUrlProd + "' method='post' name='MyForm' target=_blank><br>\n";
            view_retmstring = view_retmstring + "<input type='submit' value='전송하기'><br>";
            view_retmstring = view_retmstring + "</form>";

            return view_retmstring;
        }
        /// <summary>
        /// Uses the same layout as ViewProdMain, aimed at the image URL. Both forms share the name
        /// MyForm.
        /// </summary>
        private string ViewImg(string sMallKind, string sMallID, string sProdInc, string sTransUrlImg)
        {
            string view_retmstring = "상품코드:" + sProdInc + ": 국가 : " + sMallKind + " : 쇼핑몰 : " + sMallID + "\n";
            view_retmstring = view_retmstring + "<form action='" + sTransUrlImg + "' method='post' name='MyForm' target=_blank><br>\n";
            view_retmstring = view_retmstring + "<input type='submit' value='전송하기'><br>";
            view_retmstring = view_retmstring + "</form>";

            return view_retmstring;
        }

        #endregion
    }
}
