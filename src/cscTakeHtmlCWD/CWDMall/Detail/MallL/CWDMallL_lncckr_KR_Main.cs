/*
 * Works on a product page already open in the given driver and returns the HTML of its zoomable
 * image block. The main method runs three steps in a fixed order, each tried up to three times:
 * accept the cookie banner, click a small slick-slide div, then scan all divs for the image block.
 * Each step reports success through its bDoneYes out value; the main method uses those values to
 * return either the found HTML or a short error label. Every step reads each element's outerHTML
 * through JavaScript and runs it through ClearCommonMax before matching substrings. The
 * Next-button method is a separate step that the main method does not call.
 */
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail.MallL
{
    internal class CWDMallL_lncckr_KR_Main
    {
        //---------------------------------------
        // 주요 화면 소분류 api
        //---------------------------------------
        //소분류 사이클 반복 : 화면 이미지 부분 가져오기
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        CWDTag cWDTag = new CWDTag();

        public string CWD_MallL_lncckr_KR_Main(
                  IWebDriver driver,
                  string sMallKind,
                  string sMallID,
                  string sHtml,
                  out bool bDoneYes,
                  out bool bErrYes,
                  out string sErrMsg
                  )
        {

            //메모리 값의 초기화
            bErrYes = false;
            sErrMsg = string.Empty;
            bDoneYes = false;




            // Stays empty until the third step finds the image block, and is returned only on full
            // success.
            string CWD_MallL_lncckr_KR_Main_Return = string.Empty;


            //화면 최대로
            driver.Manage().Window.Maximize();


            //쿠키 수락버튼 클릭
            bool bYesBtnCookieClick = false;
            // iModCnt only counts attempts; the loop bound iModMax decides how many are made.
            int iModCnt = 0;
            int iModMax = 3;

            // The cookie step sets bDoneYes whenever its scan finishes without an exception, even
            // if no button matched. So a retry happens only after an exception, and bErrYes and
            // sErrMsg keep only the last attempt's values.
            for (int i = 0; i < iModMax; i++)
            {
                iModCnt += 1;
                CWD_MallL_lncckr_KR_Main_CookieAccept_BtnClick(driver, sMallKind, sMallID, sHtml, out bYesBtnCookieClick, out bErrYes, out sErrMsg);

                if (bYesBtnCookieClick == true)
                {
                    break;
                }
            }


            // This label is returned in place of HTML; bDoneYes is still false, which is how
            // callers can tell it apart.
            if (bYesBtnCookieClick == false)
            {
                return "lncckr_버튼클릭오류";
            }

            //Div 클릭
            bool bDivCheckYes = false;
            iModCnt = 0;
            iModMax = 3;

            // Unlike the cookie step, ClickDiv reports success only after a div has actually been
            // clicked. Up to three full scans of the page's divs are made.
            for (int i = 0; i < iModMax; i++)
            {
                iModCnt += 1;
                CWD_MallL_lncckr_KR_Main_MainList_ClickDiv(driver, sMallKind, sMallID, sHtml, out bDivCheckYes, out bErrYes, out sErrMsg);

                if (bDivCheckYes == true)
                {
                    break;
                }
            }

            //만약 실패했어도 일단 결과를 유도해본다.
            if (bYesBtnCookieClick == false)
            {
                return "lncckr_Div클릭오류";
            }


            //html 안의 div 구분 선택하여 가져오기
            bool bDivHtmlCheckYes = false;
            iModCnt = 0;
            iModMax = 3;

            // Each attempt rescans the whole page. The returned value comes from the last attempt,
            // and is empty whenever that attempt finds no matching div.
            for (int i = 0; i < iModMax; i++)
            {
                iModCnt += 1;
                CWD_MallL_lncckr_KR_Main_Return = CWD_MallL_lncckr_KR_Main_GetImgHtml(driver, sMallKind, sMallID, sHtml, out bDivHtmlCheckYes, out bErrYes, out sErrMsg);
                if (bDivHtmlCheckYes == true)
                {
                    break;
                }
            }

            // Reached when all three scans found no div holding every required marker, or every
            // scan threw.
            if (bDivHtmlCheckYes == false)
            {
                return "lncckr_Html정보가져오기 오류";
            }

            // The only path that sets bDoneYes to true, and only after all three steps have run.
            bDoneYes = true;
            return CWD_MallL_lncckr_KR_Main_Return;
        }


        /// <summary>
        /// 상품 이미지 영역 div의 html 가져오기
        /// /// </summary>
        public string CWD_MallL_lncckr_KR_Main_GetImgHtml(
                 IWebDriver driver,
                 string sMallKind,
                 string sMallID,
                 string sHtml,
                 out bool bDoneYes,
                 out bool bErrYes,
                 out string sErrMsg
                 )
        {
            //메모리 값의 초기화
            bErrYes = false;
            sErrMsg = string.Empty;

            //리턴값의 초기화
            string CWD_MallL_lncckr_KR_Main_Return = string.Empty;

            bErrYes = false;
            sErrMsg = string.Empty;
            bDoneYes = false;

            //디버깅 확인 메모 변수의 초기화
            var sbErrLog = new StringBuilder();




            // Any exception, such as an element going stale while the page changes, ends the scan
            // early with bErrYes set and an empty return.
            try
            {

                sbErrLog.AppendLine("본문Html가져오기 시작");

                //div 요소들을 찾음
                ReadOnlyCollection<IWebElement> divElements = driver.FindElements(By.TagName("div"));

                // iCnt and iDivCnt only count divs seen and divs containing "zoom"; they do not
                // affect the result.
                int iCnt = 0;
                int iDivCnt = 0;

                // Divs are visited in document order, ancestors before their descendants. The
                // first match is therefore the outermost div whose HTML contains every marker.
                foreach (IWebElement divElement in divElements)
                {
                    iCnt += 1;
                    bDoneYes = false;

                    // outerHTML includes the element's own tag and all of its children, so the
                    // markers may come from nested elements.
                    string sDivHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", divElement);
                    sDivHtml = tcommon.ClearCommonMax(sDivHtml, true);

                    // A cheap first filter: "zoom unactive" and "zoomable-image" both contain
                    // "zoom", so no div that could pass the checks below is skipped here.
                    if (sDivHtml.Contains("zoom") == true)
                    {
                        iDivCnt += 1;

                        // Starts as a pass; it fails as soon as one of the five substrings is
                        // missing, and all five must be present.
                        bool bTempDoneYes = true;

                        //찾아보기:"/bg/products/1901060543/images/kr/580794-p-638050742521193231.jpg?w=1000&h=1000&q=80"

                        //필수항목 만족 검색
                        if (sDivHtml.Contains("presentation") == false)
                        {
                            bTempDoneYes = false;
                        }
                        else if (sDivHtml.Contains("zoom unactive") == false)
                        {
                            bTempDoneYes = false;
                        }
                        else if (sDivHtml.Contains("slick-slide") == false)
                        {
                            bTempDoneYes = false;
                        }
                        else if (sDivHtml.Contains("zoomable-image") == false)
                        {
                            bTempDoneYes = false;
                        }
                        else if (sDivHtml.Contains("srcset") == false)
                        {
                            bTempDoneYes = false;
                        }

                        if (bTempDoneYes == true)
                        {
                            // Keeps the cleaned HTML of the first div that passes and stops the
                            // scan there.
                            CWD_MallL_lncckr_KR_Main_Return = sDivHtml;
                            bDoneYes = true;
                            break;
                        }

                    }



                }


                // 잠시 대기 (페이지 로딩 시간 확보)
                System.Threading.Thread.Sleep(1000); // 1초 대기
            }
            catch (Exception ex)
            {
                // 예외 처리
                Console.WriteLine("Error: " + ex.Message);
                // On error bDoneYes keeps whatever it was last set to; after a match, break exits
                // the loop before anything else can throw.
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbErrLog.AppendLine("본문Html가져오기 오류");
                sbErrLog.AppendLine("오류 내용 : " + sErrMsg);
            }

            return CWD_MallL_lncckr_KR_Main_Return;
        }

        /// <summary>
        /// 슬라이드 div 클릭
        /// /// </summary>
        public string CWD_MallL_lncckr_KR_Main_MainList_ClickDiv(
               IWebDriver driver,
               string sMallKind,
               string sMallID,
               string sHtml,
               out bool bDoneYes,
               out bool bErrYes,
               out string sErrMsg
               )
        {
            //메모리 값의 초기화
            bErrYes = false;
            sErrMsg = string.Empty;

            //리턴값의 초기화
            string CWD_MallL_lncckr_KR_Main_Return = string.Empty;

            bErrYes = false;
            sErrMsg = string.Empty;
            bDoneYes = false;

            //디버깅 확인 메모 변수의 초기화
            var sbErrLog = new StringBuilder();


            try
            {

                sbErrLog.AppendLine("본문화면으로보기 클릭 시작");

                //div 요소들을 찾음
                IList<IWebElement> divElements = driver.FindElements(By.TagName("div"));

                // 새로운 List<IWebElement>에 divElements를 추가
                List<IWebElement> divElementsCopy = new List<IWebElement>();
                // The elements found are copied into a list once, so the loop works over the divs
                // that existed before any click.
                divElementsCopy.AddRange(divElements);

                int iCnt = 0;
                int iDivCnt = 0;

                //클릭 div 내부
                string sClickHtmlString = string.Empty;
                string sClickHtmlTemp = string.Empty;

                // Stops at the first successful click. If no div qualifies, bDoneYes stays false
                // and the main method retries.
                foreach (IWebElement clickedDiv in divElementsCopy)
                {
                    iCnt += 1;
                    bDoneYes = false;

                    string htmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                    htmlString = tcommon.ClearCommonMax(htmlString, true);

                    if (clickedDiv.TagName.Equals("div") == true)
                    {
                        iDivCnt += 1;

                        sClickHtmlTemp = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                        sClickHtmlTemp = tcommon.ClearCommonMax(sClickHtmlTemp, true);

                        // A candidate needs a TagCnt result for "div" below 3 and the
                        // "slick-slide" class text, which points toward a single slide rather than
                        // the whole carousel.
                        if ((cWDTag.TagCnt("div", sClickHtmlTemp) < 3)
                            && (sClickHtmlTemp.Contains("slick-slide") == true)
                            )
                        {
                            // The JavaScript click fires even when the element is covered or off
                            // screen. A failure is ignored and the scan moves on to the next
                            // candidate.
                            try
                            {
                                ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].click();", clickedDiv);

                                sClickHtmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);

                                // 잠시 대기 (페이지 로딩 시간 확보)
                                System.Threading.Thread.Sleep(1000); // 1초 대기

                                // Set only after the click and the 1-second pause have both
                                // finished.
                                bDoneYes = true;

                                break;

                            }
                            catch (Exception)
                            {


                            }
                        }


                    }
                }

                // 잠시 대기 (페이지 로딩 시간 확보)
                System.Threading.Thread.Sleep(1000); // 1초 대기
            }
            catch (Exception ex)
            {
                // 예외 처리
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbErrLog.AppendLine("직접입력선택 오류");
                sbErrLog.AppendLine("오류 내용 : " + sErrMsg);
            }

            // Always returns an empty string; the result is reported only through bDoneYes.
            return CWD_MallL_lncckr_KR_Main_Return;
        }

        /// <summary>
        /// Next 클릭
        /// /// </summary>
        public string CWD_MallL_lncckr_KR_Main_NextBtnClick(
                   IWebDriver driver,
                   string sMallKind,
                   string sMallID,
                   string sHtml,
                   out bool bDoneYes,
                   out bool bErrYes,
                   out string sErrMsg
                   )
        {
            //메모리 값의 초기화
            bErrYes = false;
            sErrMsg = string.Empty;

            //리턴값의 초기화
            string CWD_MallL_lncckr_KR_Main_Return = string.Empty;

            bErrYes = false;
            sErrMsg = string.Empty;
            bDoneYes = false;

            //디버깅 확인 메모 변수의 초기화
            var sbErrLog = new StringBuilder();


            try
            {

                sbErrLog.AppendLine("다음본문버튼 클릭 시작");

                //button 요소들을 찾음
                IList<IWebElement> divElements = driver.FindElements(By.TagName("button"));

                // 새로운 List<IWebElement>에 divElements를 추가
                List<IWebElement> divElementsCopy = new List<IWebElement>();
                // Like the other steps, works over a copy of the elements found at the start of
                // the scan.
                divElementsCopy.AddRange(divElements);

                int iCnt = 0;

                // There is no break, so every button matching both texts is clicked once, with a
                // 1-second pause after each click.
                foreach (IWebElement clickedDiv in divElementsCopy)
                {
                    string htmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                    htmlString = tcommon.ClearCommonMax(htmlString, true);

                    if (clickedDiv.TagName.ToString().Equals("button") == true)
                    {
                        iCnt += 1;

                        string sClickHtmlString = string.Empty;
                        sClickHtmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                        sClickHtmlString = tcommon.ClearCommonMax(sClickHtmlString, true);

                        // Both the "slick-arrow slick-next" class text and the word "Next" must
                        // appear in the cleaned HTML.
                        if ((sClickHtmlString.Contains("slick-arrow slick-next") == true)
                            && (sClickHtmlString.Contains("Next") == true)
                            )
                        {
                            try
                            {
                                // Uses a native WebDriver click, so a hidden or covered button can
                                // throw here. That exception is ignored and the loop goes on.
                                clickedDiv.Click();

                                // 잠시 대기 (페이지 로딩 시간 확보)
                                System.Threading.Thread.Sleep(1000); // 1초 대기

                            }
                            catch (Exception)
                            {
                            }

                        }
                    }
                }

                // Set whenever the loop finishes without an exception, whether or not any button
                // was clicked.
                bDoneYes = true;

            }
            catch (Exception ex)
            {
                // 예외 처리
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbErrLog.AppendLine("직접입력선택 오류");
                sbErrLog.AppendLine("오류 내용 : " + sErrMsg);
            }

            return CWD_MallL_lncckr_KR_Main_Return;
        }

        /// <summary>
        /// 쿠키 수락 버튼 클릭
        /// /// </summary>
        public string CWD_MallL_lncckr_KR_Main_CookieAccept_BtnClick(
                   IWebDriver driver,
                   string sMallKind,
                   string sMallID,
                   string sHtml,
                   out bool bDoneYes,
                   out bool bErrYes,
                   out string sErrMsg
                   )
        {
            //메모리 값의 초기화
            bErrYes = false;
            sErrMsg = string.Empty;

            //리턴값의 초기화
            string CWD_MallL_lncckr_KR_Main_Return = string.Empty;

            bErrYes = false;
            sErrMsg = string.Empty;
            bDoneYes = false;

            //디버깅 확인 메모 변수의 초기화
            var sbErrLog = new StringBuilder();


            try
            {

                sbErrLog.AppendLine("쿠키허용버튼 클릭 시작");

                //링크와 button 요소들을 찾음
                var divElements2 = driver.FindElements(By.XPath("//a[@href]"));
                // Links with an href come first in the list, then buttons, but only buttons are
                // ever clicked.
                var divElements3 = driver.FindElements(By.TagName("button"));

                // 새로운 List<IWebElement>에 divElements를 추가
                List<IWebElement> divElementsCopy = new List<IWebElement>();
                // Because both lists are combined, an element is checked once for each query that
                // matched it.
                divElementsCopy.AddRange(divElements2);
                divElementsCopy.AddRange(divElements3);


                int cnt_A = 0;
                int cnt_Button = 0;
                int cnt_Etc = 0;

                // The whole list is scanned even after the accept button has been clicked; nothing
                // stops the loop early.
                foreach (IWebElement clickedDiv in divElementsCopy)
                {
                    string htmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                    htmlString = tcommon.ClearCommonMax(htmlString, true);

                    // 1. 받아온 값의 내부 태그 확인
                    if (clickedDiv.TagName == "a")
                    {
                        cnt_A += 1;

                        string sClickHtmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                        sClickHtmlString = tcommon.ClearCommonMax(sClickHtmlString, true);

                        // The XPath selects only links that have an href, so the attribute is
                        // present here; the value is read but not used.
                        string sClickHrefString_A = clickedDiv.GetAttribute("href").ToString();

                    }
                    // 2. 받아온 값이 button인지 확인
                    else if (clickedDiv.TagName == "button")
                    {
                        // cnt_A, cnt_Button and cnt_Etc are counters only and do not affect the
                        // result.
                        cnt_Button += 1;

                        string sClickHtmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                        sClickHtmlString = tcommon.ClearCommonMax(sClickHtmlString, true);

                        // Matches against the cleaned HTML. Both the id written with single quotes
                        // and the Korean label text must appear in it.
                        if ((sClickHtmlString.Contains("id='onetrust-accept-btn-handler'") == true)
                            && (sClickHtmlString.Contains("모두 허용하기") == true)
                            )
                        {
                            // A native click. If the banner covers or hides the button and the
                            // click throws, the outer catch ends the scan and the main method
                            // retries.
                            clickedDiv.Click();

                            // 잠시 대기 (페이지 로딩 시간 확보)
                            System.Threading.Thread.Sleep(1000); // 1초 대기
                        }
                    }

                    // 3. 기타
                    else
                    {
                        cnt_Etc += 1;

                        string sClickHtmlString = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", clickedDiv);
                        sClickHtmlString = tcommon.ClearCommonMax(sClickHtmlString, true);
                    }
                }

                // Set once the scan finishes without an exception, even when no accept button was
                // present or clicked.
                bDoneYes = true;

            }
            catch (Exception ex)
            {
                // 예외 처리
                Console.WriteLine("Error: " + ex.Message);
                bErrYes = true;
                sErrMsg = ex.ToString();

                sbErrLog.AppendLine("직접입력선택 오류");
                sbErrLog.AppendLine("오류 내용 : " + sErrMsg);
            }

            return CWD_MallL_lncckr_KR_Main_Return;
        }



    }
}
