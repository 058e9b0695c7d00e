/*
 * Loads a product URL in a WinForms WebBrowser and returns its body HTML. GetHtml_Ark_Navi starts
 * navigation and hooks wb_Navigated to set pbCompleteYes. It then polls, sleeping and pumping
 * messages, until that flag is set and the control reports Complete, or until the poll limit
 * passes. When a document is null or an exception is caught, the error text is returned both in
 * sMsg and as the result.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.garvanexArk
{
    class garvanexArkMain_GetHtml_Navi
    {
        private bool pbCompleteYes = false;

        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        WelraLix.cscCommon.cscSystemInfo systeminfo = new WelraLix.cscCommon.cscSystemInfo();

        public string GetHtml_Ark_Navi(string sMallKind, string sMallID, string sProdInc, string sPurl,
                                                    WebBrowser webbMain, out string sMsg)
        {
            string sHtml = string.Empty;
            pbCompleteYes = false;
            webbMain.Navigate(sPurl);
            webbMain.Navigated += new WebBrowserNavigatedEventHandler(wb_Navigated);
            sMsg = string.Empty;

            try
            {
                int iBreakPlz = 20; // N초동안 응답이 없으면 종료 산출
                int i = 0;
                // At most 21 polls of 500 ms run, about 10.5 seconds; Application.DoEvents lets
                // the browser raise its events while this thread waits.
                while (pbCompleteYes == false || webbMain.ReadyState != WebBrowserReadyState.Complete)
                {
                    if (i > iBreakPlz) { break; }

                    System.Threading.Thread.Sleep(500);

                    Application.DoEvents();

                    i++;
                }

                // HTML is taken only when loading finished in fewer than 19 polls; otherwise an
                // empty string returns with an empty sMsg.
                if (pbCompleteYes == true && webbMain.ReadyState == WebBrowserReadyState.Complete && i < iBreakPlz - 1)
                {
                    if (webbMain.Document == null)
                    {
                        sMsg = "webbMain.Document가 NULL임!";
                        return sMsg;
                    }

                    if (webbMain.Document.Body == null)
                    {
                        sMsg = "webbMain.Document.Body가 NULL임!";
                        return sMsg;
                    }

                    sHtml = webbMain.Document.Body.OuterHtml.ToString();
                    sHtml = tcommon.ClearCommonMax(sHtml, true);
                    // Single quotes become '^', the same substitution SaveMain applies before
                    // storing HTML text.
                    sHtml = sHtml.Replace("'", "^");
                }
            }
            catch (Exception ex)
            {
                string sEx = ex.ToString();

                if (sEx.IndexOf("System.OutOfMemory") > -1)
                {
                    sMsg = "아크GetHtml:메모리과부하:오류발생:" + ex.ToString();
                }
                else
                {
                    sMsg = "아크GetHtml:표준:오류발생:" + ex.ToString();
                }
                sHtml = sMsg;
            }
            return sHtml;
        }

        private void wb_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            pbCompleteYes = true;
        }
    }
}
