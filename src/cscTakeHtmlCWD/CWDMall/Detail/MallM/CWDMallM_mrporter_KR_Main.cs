/*
 * Drives an already opened product page through three steps, each tried up to three times. First
 * it accepts the cookie banner, then it clicks a small slider div, then it picks the first div
 * whose markup carries the zoomable image and srcset. Each step scans elements found by tag name,
 * reads each element's outerHTML through JavaScript and normalizes it with ClearCommonMax before
 * testing it for fixed class and id text. CWD_MallM_mrporter_KR_Main returns the chosen image
 * markup, or a fixed error string naming the step that never succeeded. A separate method clicks
 * each next-arrow button of the slider.
 */
using WelraLix.cscTakeCommon;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail.MallM
{
    internal class CWDMallM_mrporter_KR_Main
    {
        /// <summary>
        /// Used only to count div tags in a candidate's markup during the slide click step.
        /// </summary>
        CWDTag cWDTag = new CWDTag();

        /// <summary>
        /// Its ClearCommonMax normalizes every outerHTML before the substring tests, so the tested
        /// texts must match its output.
        /// </summary>
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        // CWD브라우저일때
        public String CWD_MallM_mrporter_KR_Main(IWebDriver driver,
            String sMallAind, String sMallID, String sHtml,
            out Boolean bDoneYes, out Boolean bErrYes, out String sErrMsg)
        {
            // bDoneYes becomes true only when all three steps succeed; after a step fails, bErrYes
            // and sErrMsg hold that step's last attempt.
            bErrYes = false;
            sErrMsg = "";
            bDoneYes = false;
            String sRes = "";

            driver.Manage().Window.Maximize();



            // Each attempt rescans the whole page, and the loop stops at the first attempt
            // reporting done. The cookie step reports done unless it throws, so a page with no
            // banner passes on the first attempt.
            Boolean bDone = false;
            int iOkCnt = 0;
            int iLoopCnt = 3;
            for (int i = 0; i < iLoopCnt; i++)
            {
                iOkCnt++;
                CWD_MallM_mrporter_KR_Main_CookieAccept_BtnClick(
                       driver, sMallAind, sMallID, sHtml,
                       out bDone, out bErrYes, out sErrMsg);

                if (bDone == true)
                {
                    break;
                }
            }
            // After three failed attempts the fixed error string is the result, with bDoneYes
            // still false.
            if (bDone == false)
            {
                return "mrporterkr_버튼클릭오류";
            }




            Boolean bDoneDiv = false;
            iOkCnt = 0;
            iLoopCnt = 3;
            // Each failed attempt of this step still ends with its one-second pauses, so three
            // misses take at least three seconds.
            for (int i = 0; i < iLoopCnt; i++)
            {
                iOkCnt++;
                CWD_MallM_mrporter_KR_Main_OptionList_ClickDiv(
                       driver, sMallAind, sMallID, sHtml,
                       out bDoneDiv, out bErrYes, out sErrMsg);

                if (bDoneDiv == true)
                {
                    break;
                }
            }
            if (bDoneDiv == false)
            {
                return "mrporterkr_Div클릭오류";
            }







            Boolean bDoneRes = false;
            iOkCnt = 0;
            iLoopCnt = 3;
            // sRes is overwritten on every attempt and stays empty unless a match was found, so
            // the returned markup is that of the last attempt.
            for (int i = 0; i < iLoopCnt; i++)
            {
                iOkCnt++;
                sRes = CWD_MallM_mrporter_KR_Main_GetImgHtml(
                         driver, sMallAind, sMallID, sHtml,
                         out bDoneRes, out bErrYes, out sErrMsg);

                if (bDoneRes == true)
                {
                    break;
                }
            }
            if (bDoneRes == false)
            {
                return "mrporterkr_Html정보가져오기 오류";
            }

            bDoneYes = true;
            return sRes;

        }


        // 버튼 클릭시 이미지나 정보 가져오기
        public String CWD_MallM_mrporter_KR_Main_GetImgHtml(
                         IWebDriver driver,
                         String sMallAind, String sMallID, String sHtml,
                         out Boolean bDoneYes, out Boolean bErrYes, out String sErrMsg)
        {
            // Returns the normalized outerHTML of the first div that passes the token tests, or an
            // empty string; bDoneYes tells which.
            bErrYes = false;
            sErrMsg = "";
            String sRes = "";

            bErrYes = false;
            sErrMsg = "";
            bDoneYes = false;

            StringBuilder sbCWDMallTInfo = new StringBuilder();
            try
            {
                sbCWDMallTInfo.AppendLine("이미지Html가져오기 시작");

                // FindElements returns divs in page order, so an outer container whose markup
                // includes a matching slide is tested, and can be chosen, before the slide itself.
                IReadOnlyCollection<IWebElement> BtnDivsFind = driver.FindElements(By.TagName("div"));


                int iDivCnt = 0;
                int iDivImgCnt = 0;
                string comBtnDivHtml = string.Empty;
                foreach (IWebElement Btn in BtnDivsFind)
                {
                    iDivCnt++;

                    // Reset for every div and set only just before the break, so bDoneYes is true
                    // only when a match ended the scan.
                    bDoneYes = false;
                    comBtnDivHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                    comBtnDivHtml = tcommon.ClearCommonMax(comBtnDivHtml, true);
                    // A div passes only if its text holds all of presentation, zoom unactive,
                    // slick-slide, zoomable-image and srcset, and the chain stops at the first
                    // missing token. For example, a div with zoom, presentation and slick-slide
                    // but without zoom unactive is rejected.
                    if (comBtnDivHtml.Contains("zoom"))
                    {
                        iDivImgCnt++;
                        Boolean bOkCheck = true;
                        if (comBtnDivHtml.Contains("presentation") == false) { bOkCheck = false; }
                        else
                        if (comBtnDivHtml.Contains("zoom unactive") == false) { bOkCheck = false; }
                        else
                        if (comBtnDivHtml.Contains("slick-slide") == false) { bOkCheck = false; }
                        else
                            if (comBtnDivHtml.Contains("zoomable-image") == false) { bOkCheck = false; }
                        else
                        if (comBtnDivHtml.Contains("srcset") == false) { bOkCheck = false; }


                        if (bOkCheck)
                        {
                            sRes = comBtnDivHtml;
                            bDoneYes = true;
                            break;
                        }
                    }
                }


                // A one-second pause follows every scan, matched or not, before control returns to
                // the caller's retry loop.
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                // An exception, for example an element going stale while its outerHTML is read,
                // leaves bDoneYes false, so the caller tries again.
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbCWDMallTInfo.AppendLine("이미지Html가져오기 오류");
                sbCWDMallTInfo.AppendLine("오류 내용 : " + sErrMsg);
            }

            return sRes;
        }



        /// <summary>
        /// Clicks the first qualifying slide div and reports done. It always returns an empty
        /// string, and the caller reads only bDoneYes.
        /// </summary>
        public String CWD_MallM_mrporter_KR_Main_OptionList_ClickDiv(
                         IWebDriver driver,
                         String sMallAind, String sMallID, String sHtml,
                         out Boolean bDoneYes, out Boolean bErrYes, out String sErrMsg)
        {
            bErrYes = false;
            sErrMsg = "";
            String sRes = "";

            bErrYes = false;
            sErrMsg = "";
            bDoneYes = false;

            StringBuilder sbCWDMallTInfo = new StringBuilder();
            try
            {
                sbCWDMallTInfo.AppendLine("이미지화면으로보기 클릭 시작");

                IReadOnlyCollection<IWebElement> BtnDivsFind = driver.FindElements(By.TagName("div"));

                List<IWebElement> BtnDivsFindGll;
                BtnDivsFindGll = new List<IWebElement>();
                BtnDivsFindGll.AddRange(BtnDivsFind);

                int iDivCnt = 0;
                int iDivImgCnt = 0;
                string comBtnDivHtml = string.Empty;
                string comBtnDiv3Html = string.Empty;
                foreach (IWebElement Div in BtnDivsFindGll)
                {
                    iDivCnt++;


                    bDoneYes = false;
                    comBtnDivHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Div);
                    comBtnDivHtml = tcommon.ClearCommonMax(comBtnDivHtml, true);


                    //  div 테그인 경우
                    if (Div.TagName.Equals("div"))
                    {
                        iDivCnt++;
                        comBtnDiv3Html = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Div);
                        comBtnDiv3Html = tcommon.ClearCommonMax(comBtnDiv3Html, true);



                        // Only divs for which cWDTag.TagCnt returns less than 3 for div in their
                        // markup go on to the slick-slide test.
                        if (cWDTag.TagCnt("div", comBtnDiv3Html) < 3)
                        {
                            if (comBtnDiv3Html.Contains("slick-slide"))
                            {
                                iDivImgCnt++;



                                // The click is sent through JavaScript, which fires the element's
                                // click handler without Selenium's visibility and overlay checks.
                                // A throw here is swallowed and the scan moves on to the next div.
                                try
                                {
                                    ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].click();", Div);

                                    String comBtnDiv4Res = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Div);

                                    // Waits one second after the click before reporting done and
                                    // leaving the loop.
                                    Thread.Sleep(1000);


                                    bDoneYes = true;
                                    break;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }


                    }
                }


                // This pause runs after every scan as well, so a successful click costs two
                // seconds in all.
                Thread.Sleep(1000);

            }
            catch (Exception ex)
            {
                // An exception while reading any div's markup, not only during the click, ends the
                // whole scan with bDoneYes false.
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbCWDMallTInfo.AppendLine("직접입력선택 오류");
                sbCWDMallTInfo.AppendLine("오류 내용 : " + sErrMsg);
            }
            return sRes;
        }




        /// <summary>
        /// Clicks each button whose markup contains slick-arrow slick-next and Next, pausing a
        /// second after each click. Click failures are swallowed, and bDoneYes is set once the scan
        /// finishes, even when no such button was found.
        /// </summary>
        public String CWD_MallM_mrporter_KR_Main_NextBtnClick(
                         IWebDriver driver,
                         String sMallAind, String sMallID, String sHtml,
                         out Boolean bDoneYes, out Boolean bErrYes, out String sErrMsg)
        {
            bErrYes = false;
            sErrMsg = "";
            String sRes = "";

            bErrYes = false;
            sErrMsg = "";
            bDoneYes = false;

            StringBuilder sbCWDMallTInfo = new StringBuilder();
            try
            {
                sbCWDMallTInfo.AppendLine("다음이미지버튼 클릭 시작");

                IReadOnlyCollection<IWebElement> BtnDivsFind = driver.FindElements(By.TagName("button"));

                List<IWebElement> BtnDivsFindGll;
                BtnDivsFindGll = new List<IWebElement>();
                BtnDivsFindGll.AddRange(BtnDivsFind);


                int iDivCnt = 0;
                foreach (IWebElement Btn in BtnDivsFindGll)
                {
                    String comBtnDivHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                    comBtnDivHtml = tcommon.ClearCommonMax(comBtnDivHtml, true);



                    if (Btn.TagName.ToString().Equals("button"))
                    {
                        iDivCnt++;
                        String comBtnDiv3Html = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                        comBtnDiv3Html = tcommon.ClearCommonMax(comBtnDiv3Html, true);
                        if (comBtnDiv3Html.Contains("slick-arrow slick-next") && comBtnDiv3Html.Contains("Next"))
                        {
                            try
                            {
                                Btn.Click();
                                Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }



                bDoneYes = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbCWDMallTInfo.AppendLine("직접입력선택 오류");
                sbCWDMallTInfo.AppendLine("오류 내용 : " + sErrMsg);
            }
            return sRes;
        }


        /// <summary>
        /// Clicks the consent button whose markup has id='onetrust-accept-btn-handler' and the
        /// accept-all label. It reports done whenever the scan completes, whether or not that
        /// button existed, and returns an empty string.
        /// </summary>
        public String CWD_MallM_mrporter_KR_Main_CookieAccept_BtnClick(
                         IWebDriver driver,
                         String sMallAind, String sMallID, String sHtml,
                         out Boolean bDoneYes, out Boolean bErrYes, out String sErrMsg)
        {
            bErrYes = false;
            sErrMsg = "";
            String sRes = "";

            bErrYes = false;
            sErrMsg = "";
            bDoneYes = false;

            StringBuilder sbCWDMallTInfo = new StringBuilder();
            try
            {
                sbCWDMallTInfo.AppendLine("쿠키허용버튼 클릭 시작");


                // The XPath keeps only anchors that carry an href, and the combined list holds all
                // links first, then all buttons.
                IReadOnlyCollection<IWebElement> BtnDivsFind1 = driver.FindElements(By.XPath("//a[@href]"));
                IReadOnlyCollection<IWebElement> BtnDivsFind2 = driver.FindElements(By.TagName("button"));

                List<IWebElement> BtnDivsFindGll;
                BtnDivsFindGll = new List<IWebElement>();
                BtnDivsFindGll.AddRange(BtnDivsFind1);
                BtnDivsFindGll.AddRange(BtnDivsFind2);

                int iDivACnt = 0;
                int iDivBtnCnt = 0;
                int iDivLoginCnt = 0;
                foreach (IWebElement Btn in BtnDivsFindGll)
                {
                    String comBtnDivHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                    comBtnDivHtml = tcommon.ClearCommonMax(comBtnDivHtml, true);


                    //  링크 테그인 경우
                    if (Btn.TagName == "a")
                    {
                        // Links are only read: their markup and href are fetched, and nothing is
                        // clicked.
                        iDivACnt++;
                        String comBtnDivOuterHTML = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                        comBtnDivOuterHTML = tcommon.ClearCommonMax(comBtnDivOuterHTML, true);
                        String comBtnDivHref = Btn.GetAttribute("href").ToString();// 이 방법으로 해야한다.
                    }


                    //  button 테그인 경우
                    else
                    if (Btn.TagName == "button")
                    {
                        iDivBtnCnt++;
                        String comBtnDiv2Html = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                        comBtnDiv2Html = tcommon.ClearCommonMax(comBtnDiv2Html, true);
                        // The id is matched with single quotes, so the test depends on the form
                        // that ClearCommonMax produces; a button whose label differs from the
                        // accept-all wording is never clicked.
                        if (comBtnDiv2Html.Contains("id='onetrust-accept-btn-handler'") && comBtnDiv2Html.Contains("모두 허용하기"))
                        {
                            Btn.Click();
                            // The scan does not stop after this click, and the remaining links and
                            // buttons are still read.
                            Thread.Sleep(1000);
                        }
                    }
                    else
                    {
                        iDivLoginCnt++;
                        String comBtnDiv2Html = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", Btn);
                        comBtnDiv2Html = tcommon.ClearCommonMax(comBtnDiv2Html, true);
                    }

                }



                bDoneYes = true;
            }
            catch (Exception ex)
            {
                // Any exception, including one while reading a link's href, leaves bDoneYes false,
                // so the caller's loop tries again.
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbCWDMallTInfo.AppendLine("직접입력선택 오류");
                sbCWDMallTInfo.AppendLine("오류 내용 : " + sErrMsg);
            }
            return sRes;
        }
    }
}
