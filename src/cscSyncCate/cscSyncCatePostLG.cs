/*
 * Fetches a category list as text from an HTTP endpoint and fills two ListViews from it.
 * CatePostLG clears both lists, gets the response from GetHtml_lgmall_Cate and cuts it into one
 * segment per category record. For each record it adds a raw row to lvwCateLG and a row reduced to
 * four code levels to lvwCate. GetHtml_lgmall_Cate looks up credentials for the given number,
 * builds the request URL and returns it through sCateUrl. It decompresses the body when needed,
 * and failures come back as text, not exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.IO.Compression;

namespace WelraLix.cscSyncCate
{
    class cscSyncCatePostLG
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscQuaneZo.cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting = new cscQuaneZo.cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();
        cscVari.cscVariQuaneZo variQuaneZo = new cscVari.cscVariQuaneZo();
        /// <summary>
        /// Both lists are cleared first, so each call replaces their contents rather than adding to
        /// them.
        /// </summary>
        public void CatePostLG(string sAddNum, ref string sCateUrl, ListView lvwCate, ListView lvwCateLG, WebBrowser webbMain)
        {
            System.Collections.ArrayList aList = new System.Collections.ArrayList();
            lvwCateLG.Items.Clear();
            lvwCate.Items.Clear();

            string sWeb = GetHtml_lgmall_Cate(sAddNum, out  sCateUrl);
            sWeb = tcommon.ClearCommonMax(sWeb, true);

            int iCount = 0;

            // Inserting ▦ before every 'CategoryNo': marker and splitting on it gives one segment
            // per record. The text before the first marker does not start with the marker, so the
            // check below skips it.
            string[] sLines = sWeb.Replace("'CategoryNo':", "▦'CategoryNo':").Split('▦');
            foreach (string sLine in sLines)
            {
                if (sLine.StartsWith("'CategoryNo':"))
                {
                    //대/중/소/세 구분시킨 분류 번호
                    iCount = iCount + 1;

                    // TreeCode holds pipe-separated codes from the top level down, and StartEnd is
                    // given delimiters that include the outer pipes. Each level beyond the number
                    // of pieces stays empty; for example "10|20|30" fills codes 1 to 3 and leaves
                    // 4 and 5 empty.
                    string sTreeCode = tcommon.StartEnd(sLine, "'TreeCode':'|", "|'");
                    string[] sTreeCodes = sTreeCode.Split('|');
                    string sTreeCode1 = string.Empty;
                    string sTreeCode2 = string.Empty;
                    string sTreeCode3 = string.Empty;
                    string sTreeCode4 = string.Empty;
                    string sTreeCode5 = string.Empty;
                    if (sTreeCodes.Length > 4) { sTreeCode5 = sTreeCodes[4].Trim(); }
                    if (sTreeCodes.Length > 3) { sTreeCode4 = sTreeCodes[3].Trim(); }
                    if (sTreeCodes.Length > 2) { sTreeCode3 = sTreeCodes[2].Trim(); }
                    if (sTreeCodes.Length > 1) { sTreeCode2 = sTreeCodes[1].Trim(); }
                    if (sTreeCodes.Length > 0) { sTreeCode1 = sTreeCodes[0].Trim(); }

                    //LG에서 분류 정보 가져오는 부분
                    string sTreeValue = tcommon.StartEnd(sLine, "'TreeValue':'|", "|'");
                    // TreeValue is the matching pipe-separated list of level names; below it is
                    // used only to name a depth-5 category.
                    string[] sTreeValues = sTreeValue.Split('|');

                    string sTreeValue1 = string.Empty;
                    string sTreeValue2 = string.Empty;
                    string sTreeValue3 = string.Empty;
                    string sTreeValue4 = string.Empty;
                    string sTreeValue5 = string.Empty;
                    if (sTreeValues.Length > 4) { sTreeValue5 = sTreeValues[4].Trim(); }
                    if (sTreeValues.Length > 3) { sTreeValue4 = sTreeValues[3].Trim(); }
                    if (sTreeValues.Length > 2) { sTreeValue3 = sTreeValues[2].Trim(); }
                    if (sTreeValues.Length > 1) { sTreeValue2 = sTreeValues[1].Trim(); }
                    if (sTreeValues.Length > 0) { sTreeValue1 = sTreeValues[0].Trim(); }

                    // Depth and number are read up to the next comma, so they are expected
                    // unquoted in the record text.
                    string sTreeDepth = tcommon.StartEnd(sLine, "'TreeDepth':", ",");

                    //LG에서 분류 정보 가져오는 부분
                    string sCategoryName = tcommon.StartEnd(sLine, "'CategoryName':'", "',");
                    string sCategoryNo = tcommon.StartEnd(sLine, "'CategoryNo':", ",");

                    // The lvwCateLG row keeps all five code levels, the depth, name and number,
                    // and the whole raw segment: ten cells in all.
                    ListViewItem lvi_LG = lvwCateLG.Items.Add(iCount.ToString());
                    lvi_LG.SubItems.Add(sTreeCode1);//대분류번호
                    lvi_LG.SubItems.Add(sTreeCode2);//중분류번호
                    lvi_LG.SubItems.Add(sTreeCode3);//소분류번호
                    lvi_LG.SubItems.Add(sTreeCode4);//세분류번호
                    lvi_LG.SubItems.Add(sTreeCode5);//세분류번호
                    lvi_LG.SubItems.Add(sTreeDepth);//분류깊이
                    lvi_LG.SubItems.Add(sCategoryName);//분류명
                    lvi_LG.SubItems.Add(sCategoryNo);//분류
                    lvi_LG.SubItems.Add(sLine);//라인데이터

                    string sCH2 = sTreeCode4;
                    string sCH2NM = sCategoryName;
                    string sDEPTH1 = sTreeDepth;

                    // lvwCate has only four code cells, so a depth-5 category is folded into level
                    // 4. Codes "10|20|30|40|50" with names "A|B|C|D|E" become code "40_50", name
                    // "D_E" and depth "4". Other depths keep code 4 as it is, even when empty, and
                    // use the record's own CategoryName.
                    if (sTreeDepth.Equals("5"))
                    {
                        sCH2 = sTreeCode4 + "_" + sTreeCode5;
                        sCH2NM = sTreeValue4 + "_" + sTreeValue5;
                        sDEPTH1 = "4";
                    }

                    // Nine cells: row number, four codes, depth, name, category number and a fixed
                    // "O".
                    ListViewItem lvi = lvwCate.Items.Add(iCount.ToString());
                    lvi.SubItems.Add(sTreeCode1);//대분류코드
                    lvi.SubItems.Add(sTreeCode2);//중분류코드
                    lvi.SubItems.Add(sTreeCode3);//소분류코드
                    lvi.SubItems.Add(sCH2);//세분류코드
                    lvi.SubItems.Add(sDEPTH1);//분류깊이
                    lvi.SubItems.Add(sCH2NM);//분류명
                    lvi.SubItems.Add(sCategoryNo);//분류
                    lvi.SubItems.Add("O");
                }
            }
        }
        /// <summary>
        /// Returns the trimmed response body, or "&lt;HTML-NONVALID&gt;" followed by the exception
        /// text when any step fails. sCateUrl stays empty if the failure comes before the URL is
        /// built.
        /// </summary>
        private string GetHtml_lgmall_Cate(string sAddNum, out string sCateUrl)
        {
            sCateUrl = string.Empty;
            string sHtml = string.Empty;
            try
            {
                string sCustID = login.GetLoginID();
                // These reads only seed the locals. The call below takes all three as out
                // arguments, so it must assign them, and these earlier values are discarded.
                string sCustSetQuaneZoProviderNo = cscVari.cscVariQuaneZo.gsCustSetQuaneZoProviderNo;
                string sCustSetQuaneZoCertKey = cscVari.cscVariQuaneZo.gsCustSetQuaneZoCertKey;
                string sCustSetQuaneZoServiceType = cscVari.cscVariQuaneZo.gsCustSetQuaneZoServiceType;
                quaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting.GetProviderNo_CertKey_ServiceType
                (sAddNum, out sCustSetQuaneZoProviderNo, out sCustSetQuaneZoCertKey, out sCustSetQuaneZoServiceType);
                string sCustIDTrans = sCustID;
                string sProviderNo = sCustSetQuaneZoProviderNo;
                string sAddNumMy = sAddNum;
                // Only the cert key is URL-encoded; the login ID, provider number, service type
                // and sAddNum go into the query string as they are.
                string sCertKeyMy = HttpUtility.UrlEncode(sCustSetQuaneZoCertKey);

                //2016.01.05 자바 API 서버로 변경
                string sSendURL = "http://203.0.113.50:8057/slmMain/slmCateMain_LGV1?CustID=" + sCustIDTrans + "&ProviderNo=" + sProviderNo + "&CertKey=" + sCertKeyMy + "&ServiceType=" + sCustSetQuaneZoServiceType + "&AddNum=" + sAddNumMy;
                sCateUrl = sSendURL;

                HttpWebRequest Sendreq = (HttpWebRequest)HttpWebRequest.Create(sSendURL);
                Sendreq.Method = "GET";
                Sendreq.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/80.0.3987.87 Safari/537.36";
                Sendreq.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,image/webp,image/apng,*/*;q=0.8,application/signed-exchange;v=b3;q=0.9";
                // Because gzip and deflate are requested by hand, the request does not decompress
                // the body itself, so the stream is wrapped below according to ContentEncoding.
                Sendreq.Headers.Add("Accept-Encoding", "gzip, deflate");
                Sendreq.Headers.Add("UA-CPU", "x86");
                Sendreq.Headers.Add("Accept-Language", "ko");
                Sendreq.KeepAlive = true;

                HttpWebResponse Sendres = (HttpWebResponse)Sendreq.GetResponse();
                Stream Sendresst;
                Sendresst = Sendresst = Sendres.GetResponseStream();
                if (Sendres.ContentEncoding.ToLower().Contains("gzip"))
                {
                    Sendresst = new GZipStream(Sendresst, CompressionMode.Decompress);
                }
                else if (Sendres.ContentEncoding.ToLower().Contains("deflate"))
                {
                    Sendresst = new DeflateStream(Sendresst, CompressionMode.Decompress);
                }

                // The body is decoded as UTF-8 whatever charset the response declares.
                Encoding enc = Encoding.GetEncoding("utf-8");
                StreamReader SendreadStream = new StreamReader(Sendresst, enc);


                sHtml = SendreadStream.ReadToEnd().ToString().Trim();



                SendreadStream.Close();
                Sendres.Close();
                Sendreq.Abort();

                return sHtml;
            }
            catch (Exception ex)
            {
                // The error is returned as page text, so CatePostLG parses it like any response
                // and adds rows only if it contains record markers.
                sHtml = "<HTML-NONVALID>" + ex.ToString();
            }


            return sHtml;
        }
    }
}
