using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;

namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail.MallL
{
    /// <summary>
    /// Loads one LUISAVIAROMA product page and returns its full HTML, with the extracted part put
    /// in front of it when extraction produced anything.
    /// </summary>
    internal class CWDMallL_luisaviaroma_KR
    {
        //------------------------------------------------------
        // 취득 온라인 몰 상품 html 주요 부분 가져오기 : 루이사비아로마_KR
        //------------------------------------------------------
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeHtmlCWD_CWDDown takeHtmlCWD_CWDDown = new cscTakeHtmlCWD_CWDDown();
        CWDMallL_luisaviaroma_KR_Main cWDMallL_luisaviaroma_KR_Main = new CWDMallL_luisaviaroma_KR_Main();
        /// <summary>
        /// Returns HTML or error text; bErrYes separates the two, just as in the LN-CC version.
        /// </summary>
        public string CWDDetail_MallL_luisaviaroma_KR(
        string sMallKind,
        string sMallID,
        string sUrl,
        out bool bErrYes,
        out string sErrMsg
        )
        {


            //메모리 초기화
            bErrYes = false;
            sErrMsg = string.Empty;

            bErrYes = false;
            sErrMsg = string.Empty;

            // true:헤드리스 옵션 추가, false:헤드리스 옵션 없음
            bool bShowYes = false;

            //====================================================
            // 취득 온라인 몰 상품 html
            string sHtmlPart = string.Empty;
            string sHtmlFull = string.Empty;
            //====================================================




            StringBuilder sbErrLog = new StringBuilder();


            try
            {

                string sTempChromeDriverEXEFolder = string.Empty;
                string sTempChromeDriverEXEName = string.Empty;
                string ssErrMsg = string.Empty;

                takeHtmlCWD_CWDDown.Download_ChromeDriverFile(false, ref sTempChromeDriverEXEFolder, ref sTempChromeDriverEXEName, out ssErrMsg, out bErrYes, out sErrMsg);

                if (bErrYes == true) return sErrMsg;


                // ------------------------------------------------
                // 크롬 드라이버 설정
                // ------------------------------------------------
                ChromeOptions options = new ChromeOptions();

                // 크롬 원격 설정
                options.AddArgument(@"user-data-dir=C:\remote-profile");

                // The fixed debugging port means a second concurrent Chrome session cannot open
                // the same port.
                int port = 9222;
                options.AddArgument(string.Format("remote-debugging-port={0}", port));

                // Chrome 브라우저를 닫지 않도록 설정
                options.LeaveBrowserRunning = true;  // Chrome이 종료되지 않고 유지되도록 설정


                // 팝업 허용 여부 확인
                bool popupsAllowed = cscVariCWD.gbCWDPopupYes;

                // 특정 조건에서 슬림하게 구동
                if (cscVariCWD.gbCWDAddInfoSlientYes == true)
                {
                    options.AddArgument("--headless=new"); // 헤드리스 모드
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-gpu");
                    options.AddArgument("--disable-dev-shm-usage");
                    options.AddArgument("--window-position=1200,20"); // 1200,20이면 2K그래픽카드는 왼쪽위에 더 이상잠식되지 않는다.
                    options.AddArgument("--window-size=1,1");
                }
                else
                {
                    options.AddArgument("no-sandbox");
                    if (bShowYes)
                    {
                        options.AddArgument("headless");
                    }
                    options.AddArgument("disable-gpu");
                    options.AddArgument("disable-extensions");
                    options.AddArgument("start-maximized");
                }

                // 창 크기 설정 (작은 창에서 구동)
                bool bSmallWindowYes = cscVariCWD.gbCWDWindowSmallYes;
                if (bSmallWindowYes == true)
                {
                    options.AddArgument("window-size=100,100"); // 창 크기를 작은 크기로 설정
                }

                // 창 안닫기 여부 설정
                bool bCWDNoCloseYes = cscVariCWD.gbCWDNoCloseYes;

                // 한시적 크롬 닫기 기능 제어
                // 현재 시간 가져오기
                DateTime now = DateTime.Now;
                // 한시적 정지 : 2024년10월15일 오전10시
                if (now.ToString("yyyyMMdd_HH").Equals("20241015_10") == true)
                {
                    bCWDNoCloseYes = true;
                }


                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService(sTempChromeDriverEXEFolder);

                driverService.HideCommandPromptWindow = true; // CMD 창 숨기기

                IWebDriver driver = new ChromeDriver(driverService, options);

                try
                {

                    #region 주요 로직

                    // ---------------------------------------
                    // 팝업 허용 여부에 따른 화면 크기 설정
                    // ---------------------------------------
                    if (bSmallWindowYes == true)
                    {
                        // 슬림 모드일 경우 화면 오른쪽 위로 창 이동
                        try
                        {
                            long iWidth = (long)((IJavaScriptExecutor)driver).ExecuteScript("return screen.width;");
                            driver.Manage().Window.Position = new System.Drawing.Point((int)iWidth - 530, 0);
                        }
                        catch (Exception)
                        {
                        }
                    }



                    // -------크롬 드라이버 설정 끝--------------

                    // 지정된 URL로 이동
                    driver.Navigate().GoToUrl(sUrl);

                    // 페이지 로드 후 HTML 데이터 가져오기
                    sHtmlFull = driver.PageSource;


                    //루이사비아로마 전용-------------------[시작]
                    bool bDoneYes;
                    // This call can overwrite bErrYes and sErrMsg, and those values reach the
                    // caller unless a later step fails.
                    sHtmlPart = cWDMallL_luisaviaroma_KR_Main.CWD_MallL_luisaviaroma_KR_Main(driver, sMallKind, sMallID, sHtmlFull, out bDoneYes, out bErrYes, out sErrMsg);

                    //앞뒤 화이트스페이스 삭제
                    sHtmlPart = tcommon.ClearCommonMax(sHtmlPart,true);

                    //내용면에 따른 저장 가공
                    if (sHtmlPart.Length > 0)
                    {
                        StringBuilder sbWork = new StringBuilder();

                        // Layout: ■■■[HtmlCWD]■■OK■■ or ■■ERR■■, then the part, then
                        // [/HtmlCWD]■■■, then the full page. Parsers split on these markers.
                        sbWork.Append("■■■[HtmlCWD]");


                        // The part is still stored when extraction reported failure, tagged ERR so
                        // consumers can skip it.
                        if (bDoneYes == true)
                        {
                            sbWork.Append("■■OK■■");
                        }
                        else
                        {
                            sbWork.Append("■■ERR■■");
                        }
                        sbWork.Append(sHtmlPart);
                        sbWork.Append("[/HtmlCWD]■■■");

                        sbWork.Append(sHtmlFull);
                        sHtmlFull = sbWork.ToString();
                    }
                   
                    //루이사비아로마 전용-------------------[끝]

                    //미인식문자 여러 줄바꿈 코드를 한 줄로 바꾸기 [주의 : 문자들은 방해 되고 줄바꿈이 많거나 공백이 많으면 인간이 읽기 어렵다]
                    tcommon.MutlBlankToOneBlank(ref sHtmlFull);

                    //창 안닫기 여부 설정
                    if (bCWDNoCloseYes == false)
                    {
                        driver.Close();
                        driver.Quit();
                    }

                    #endregion

                }
                catch (Exception ex)
                {
                    sbErrLog.AppendLine("-----TakeHtmlCWD오류_001");
                    sErrMsg = ex.ToString();
                    bErrYes = true;

                    sbErrLog.AppendLine(sErrMsg);
                    sErrMsg = sbErrLog.ToString();

                    //정상인 HTML 값 대신 오류 html 값을 대치
                    sHtmlFull = sErrMsg;



                    try
                    {
                        driver.Close();

                        // As in the LN-CC version, this kills every chromedriver process on the
                        // machine, not just this session's.
                        Process[] chromedriverProcess = Process.GetProcessesByName("chromedriver");

                        foreach (Process p in chromedriverProcess)
                        {
                            p.Kill();

                        }


                    }
                    catch
                    {
                        sbErrLog.AppendLine("-----TakeHtmlCWD오류_002");
                        sErrMsg = ex.ToString();
                        bErrYes = true;

                        sbErrLog.AppendLine(sErrMsg);
                        sErrMsg = sbErrLog.ToString();

                        //정상인 HTML 값 대신 오류 html 값을 대치
                        sHtmlFull = sErrMsg;
                    }

                }
                finally
                {
                    //창 안닫기 여부 설정
                    if (bCWDNoCloseYes == false)
                    {
                        try
                        {
                            driver.Close();

                            Process[] chromedriverProcess = Process.GetProcessesByName("chromedriver");

                            foreach (Process p in chromedriverProcess)
                            {

                                p.Kill();

                            }

                            driver.Quit();

                        }
                        catch (Exception ex)
                        {
                            sbErrLog.AppendLine("-----TakeHtmlCWD오류_003");
                            sErrMsg = ex.ToString();

                            // A cleanup failure is not reported as an error when some HTML was
                            // already captured and no earlier step failed.
                            if (sHtmlFull.Length < 1 || bErrYes == true)
                            {
                                bErrYes = true;
                            }
                            else
                            {
                                bErrYes = false;
                            }

                            sbErrLog.AppendLine(sErrMsg);
                            sErrMsg = sbErrLog.ToString();

                            sbErrLog.AppendLine("[HtmlCWD_A]");
                            sbErrLog.AppendLine(sHtmlFull);
                            sbErrLog.AppendLine("[/HtmlCWD_A]");
                            sErrMsg = sbErrLog.ToString();
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                sbErrLog.AppendLine("-----TakeHtmlCWD오류_004");
                sErrMsg = ex.ToString();
                bErrYes = true;

                sbErrLog.AppendLine(sErrMsg);
                sErrMsg = sbErrLog.ToString();

                //정상인 HTML 값 대신 오류 html 값을 대치
                sHtmlFull = sErrMsg;
            }

            // Returns the marked HTML, the plain full page when the part is empty, or the error
            // log text.
            return sHtmlFull;
        }



    }
}
