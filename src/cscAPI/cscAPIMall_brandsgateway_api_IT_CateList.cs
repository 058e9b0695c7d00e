/*
 * Downloads a shop API's category list page by page and fills the static palCate list with one
 * "parent▦id▦name" string per category. GetArrayCate_brandsgateway_api_IT clears palCate and calls
 * the Main method for pages 1 upward. It pauses half a second after each call and stops on a
 * download error, on a page with no id key, or after 100 pages. Main fetches each page through
 * GetCateListHtml_brandsgateway_api_IT, which builds the paged URL and sends a GET with Basic
 * authorization. That method rewrites the reply with ArrangeHtmlResult so quotes become ^, then
 * prefixes it with the call path and time.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace WelraLix.cscAPI
{
    /// <summary>
    /// Results go to the static palCate rather than to the instance, so every instance and every
    /// call shares, and clears, the same list.
    /// </summary>
    internal class cscAPIMall_brandsgateway_api_IT_CateList
    {
        // 카테고리 리스트를 불러와 배열로 리턴해준다

        //-------------------------------------------------------------------------
        // 타커먼 변수
        //-------------------------------------------------------------------------
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        //-------------------------------------------------------------------------
        // 카테고리 리스트
        //-------------------------------------------------------------------------
        public static ArrayList palCate = new ArrayList();

        //-------------------------------------------------------------------------
        // GetArrayCate_brandsgateway_api_IT (카테고리 리스트)
        //-------------------------------------------------------------------------
        public void GetArrayCate_brandsgateway_api_IT(
            string sMallKind
            , string sMallID
            , out bool bDownErrYes, out string sDownErrMsg)
        {
            StringBuilder sb = new StringBuilder();
            // Clearing here means palCate holds only the latest run; after an error it still holds
            // the pages read before the failure.
            palCate.Clear();

            // 변수...
            bDownErrYes = false;
            sDownErrMsg = string.Empty;
            int iCnt = 0;
            string sPage = "0";
            // iGetCnt caps the loop at 100 pages; with 100 per page that is at most 10,000
            // categories before the loop ends without bDoneYes.
            int iGetCnt = 100;
            int iPage = 0;
            bool bDoneYes = false;
            // Passed as text and parsed back to an int for the offset, so it must stay a valid
            // integer.
            string sPageSize = "100";

            // 다 나올때 까지 반복...
            for (int i = 0; i < iGetCnt; i++)
            {
                // 페이지...
                iPage++;
                sPage = iPage.ToString();

                // --------------------------------------------------------
                // API호출 URL로 카테고리를 읽어오고 배열을 설정한다
                // --------------------------------------------------------
                GetArrayCate_brandsgateway_api_IT_Main(
                    iPage, sPage, sPageSize
                    , sMallKind
                    , sMallID
                    , ref iCnt                    
                    , ref sb
                    , out bDoneYes
                    , out bDownErrYes, out sDownErrMsg
                    );

                // 딜레이 0.5초...
                Thread.Sleep(TimeSpan.FromMilliseconds(500));

                // 다운로드 오류...
                if (bDownErrYes)
                {
                    // Returns with bDownErrYes true and sDownErrMsg holding the full error text,
                    // so callers must check the out flag; palCate keeps the earlier pages.
                    return;
                }

                // 다 받았으면...
                if (bDoneYes)
                {
                    // 끝냄...
                    return;
                }
            }
        }

        //-------------------------------------------------------------------------
        // GetArrayCate_brandsgateway_api_IT_Main (카테고리 리스트 배열 생성 메인함수)
        //-------------------------------------------------------------------------
        public void GetArrayCate_brandsgateway_api_IT_Main(
            int iPage, string sPage, string sPageSize
            , string sMallKind
            , string sMallID
            , ref int iCnt
            , ref StringBuilder sbView
            , out bool bDoneYes
            , out bool bDownErrYes, out string sDownErrMsg
            )
        {
            // Set before the try so that a caught exception below leaves all flags false, and the
            // caller then moves on to the next page instead of stopping.
            bDoneYes = false;
            bDownErrYes = false;
            sDownErrMsg = string.Empty;

            // 다운받다.....
            try
            {
                // API호출 URL로 카테고리 목록을 읽어 배열에 넣는다
                string sHtml = this.GetCateListHtml_brandsgateway_api_IT(iPage, sPage, sPageSize);

                // 다운로드 오류...
                if (sHtml.Contains(".Exception") || sHtml.Contains("remote server returned an error"))
                {
                    // The text from GetCateListHtml_brandsgateway_api_IT, including its call path
                    // and time header, is passed up unchanged as the message.
                    bDownErrYes = true;
                    sDownErrMsg = sHtml;
                    return;
                }

                // 한 블럭씩 나눔...
                sHtml = sHtml.Replace("^id^", "▥^id^");
                // Each id key now starts a block; the first block holds the header and any text
                // before the first id, lacks ^id^, and is skipped below.
                string[] arrFiles01 = sHtml.Split('▥');

                int iCate_SEQ = 0;

                // 블럭별..
                foreach (string rec in arrFiles01)
                {
                    // 처리...
                    if (rec.Contains("^id^"))
                    {
                        // 변수...
                        iCate_SEQ++;
                        // Fields are read after the quotes become ^, so "id": 12, is matched as
                        // ^id^:12 up to the next comma; the name is read between its quote marks,
                        // and a value holding a comma or double quote is cut short.
                        string sCateNo = tcommon.StartEnd(rec, "^id^:", ",");
                        string sCateName = tcommon.StartEnd(rec, "^name^:^", "^");
                        string sParent = tcommon.StartEnd(rec, "^parent^:", ",");

                        // Example: parent 0, id 12, name Shoes gives "0▦12▦Shoes"; readers of
                        // palCate must split on ▦ in this parent, id, name order.
                        String Temp_Rec1 = sParent + "▦" + sCateNo + "▦" + sCateName;

                        palCate.Add(Temp_Rec1);
                    }
                }

                // 끝까지 확인함...
                if (sHtml.IndexOf("^id^") < 0)
                {
                    // A page counts as the last only when it holds no id key at all, so after a
                    // short page one more request is still made before the loop ends.
                    bDoneYes = true;
                }
            }
            catch (Exception ex)
            {
                // Shows the exception in a dialog and returns normally, so errors raised here
                // never set bDownErrYes.
                MessageBox.Show("brandsgateway_api_IT  파일다운로드시오류:" + ex.ToString());
            }
        }

        //-------------------------------------------------------------------------
        // GetCateListHtml_brandsgateway_api_IT (카테고리 리스트 html 읽어오기)
        //-------------------------------------------------------------------------
        private string GetCateListHtml_brandsgateway_api_IT(int iPage, string sPage, string sPageSize)
        {
            // 변수...
            StringBuilder sb = new StringBuilder();

            // 카테고리 리스트 API 호출 URL...
            string sStore_id = "2";
            int iPageSize = int.Parse(sPageSize);
            // Pages start at 1, so page 3 with size 100 gives offset 200; page and offset are both
            // sent in the query.
            int iOffSet = (iPage - 1) * iPageSize;
            string sOffSet = iOffSet.ToString();
            string sLang = "en";

            sb.Append("https://nova.shopwoo.com/api/v1/categories?");
            sb.Append("store_id=" + sStore_id);
            sb.Append("&page=" + sPage);
            sb.Append("&per_page=" + sPageSize);
            sb.Append("&offset=" + sOffSet);
            sb.Append("&lang=" + sLang);
            string sApiUrl = sb.ToString().Trim();

            // 읽어올 html
            string sRecHtml = string.Empty;

            // API 인증값 (Basic)...
            string sC1 = "<BASIC_AUTH_CREDENTIALS>";

            // 오류처리...
            try
            {
                // API 호출...
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(sApiUrl);
                // Timeout is in milliseconds: 300000 waits up to five minutes for each page.
                httpWebRequest.Timeout = 300000;
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers["Authorization"] = "Basic " + sC1;
                // A non-success status raises a WebException here, which the catch below turns
                // into error text.
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                // 받은 결과값 읽어오기...
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    // The whole body is read at once; the rewrite that follows must run before
                    // Main searches for ^id^ keys.
                    sRecHtml = streamReader.ReadToEnd();
                }

                // 한번 정리...
                this.ArrangeHtmlResult(ref sRecHtml);

                // 콘솔에 출력...
                Console.WriteLine(httpResponse.StatusCode);
            }
            catch(Exception ex)
            {
                // The error is returned as text rather than thrown and is not rewritten, so Main
                // recognises it by searching the string for exception wording.
                string sErrMsg = ex.ToString();
                StringBuilder sbErr = new StringBuilder();
                sbErr.AppendLine("■■■ API호출오류 :");
                sbErr.AppendLine("-----");
                sbErr.AppendLine("■■■ 호출경로 :");
                sbErr.AppendLine("-----");
                sbErr.AppendLine(sApiUrl);
                sbErr.AppendLine("-----");
                sbErr.AppendLine("■■■ 오류내용 :");
                sbErr.AppendLine("-----");
                sbErr.AppendLine(sErrMsg);
                sRecHtml = sbErr.ToString();
            }

            // 결과 정리...
            StringBuilder sb2 = new StringBuilder();
            sb2.AppendLine("==========================");
            sb2.AppendLine("호출경로 : " + sApiUrl);
            sb2.AppendLine("==========================");
            String sTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            sb2.AppendLine("★Time : " + sTime);
            sb2.AppendLine("==========================");
            sb2.AppendLine(sRecHtml);
            // Success and error results both get this header; it holds no ^id^ key and so never
            // adds a record.
            sRecHtml = sb2.ToString();

			// 리턴...
			return sRecHtml;
        }

        //-------------------------------------------------------------------------
        // ArrangeHtmlResult (html을 한번 정리한다)
        //-------------------------------------------------------------------------
        private void ArrangeHtmlResult(ref string sHtml)
        {
            // html공백을 한줄로...
            sHtml = tcommon.ClearCommonMax(sHtml, false);

            // 쿼테이션을 ^으로 바꾼다...
            tcommon.MutlBlankToOneBlank(ref sHtml);
            // Quotes become ^ so keys match the ^id^, ^name^ and ^parent^ patterns used in Main;
            // the two must stay in step.
            sHtml = sHtml.Replace("\"", "^");
            // Backslashes from JSON escapes are dropped, so an escaped quote inside a name becomes
            // a bare ^ and ends that name early.
            sHtml = sHtml.Replace(@"\", "");
            // Joining spaced colons lets "id" : 12 also match the ^id^: pattern.
            sHtml = sHtml.Replace(" : ", ":");
        }
    }
}
