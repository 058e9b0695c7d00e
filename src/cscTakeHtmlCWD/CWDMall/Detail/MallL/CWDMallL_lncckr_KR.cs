/*
 * Opens a Chrome session through Selenium to load a product page and return its full HTML, with
 * browser options taken from the shared cscVariCWD flags. It first visits the site's Korean home
 * page and saves that page's cookies to cookies.txt. It then opens sUrl, adds those cookies back,
 * refreshes, and waits for document.readyState to be "complete" before reading the page source.
 * Runs of blank space in the HTML are collapsed to one. The two static helpers share the
 * cookies.txt format: one cookie per line, five fields separated by semicolons. On any failure the
 * returned string is the error log instead of HTML, and bErrYes is true.
 */
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;

namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail.MallL
{
    internal class CWDMallL_lncckr_KR
    {
        //------------------------------------------------------
        // 취득 온라인 몰 상품 html 주요 부분 가져오기 : LN-CC_KR
        //------------------------------------------------------
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeHtmlCWD_CWDDown takeHtmlCWD_CWDDown = new cscTakeHtmlCWD_CWDDown();
        CWDMallL_lncckr_KR_Main cWDMallL_lncckr_KR_Main = new CWDMallL_lncckr_KR_Main();
        public string CWDDetail_MallL_lncckr_KR(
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
            string sImgCntFirst = string.Empty;
            //====================================================
            sImgCntFirst = string.Empty;

            string sHtml = string.Empty;





            StringBuilder sbErrLog = new StringBuilder();


            try
            {

                string sTempChromeDriverEXEFolder = string.Empty;
                string sTempChromeDriverEXEName = string.Empty;
                string ssErrMsg = string.Empty;

                // Fills the driver folder and file name through the ref arguments, and sets
                // bErrYes and sErrMsg itself when the download step fails.
                takeHtmlCWD_CWDDown.Download_ChromeDriverFile(false, ref sTempChromeDriverEXEFolder, ref sTempChromeDriverEXEName, out ssErrMsg, out bErrYes, out sErrMsg);

                // Returns the error text where HTML would normally be, so callers must check
                // bErrYes to tell the two apart.
                if (bErrYes == true) return sErrMsg;


                // ------------------------------------------------
                // 크롬 드라이버 설정
                // ------------------------------------------------
                ChromeOptions options = new ChromeOptions();

                // 팝업 허용 여부 확인
                bool popupsAllowed = cscVariCWD.gbCWDPopupYes;

                // 특정 조건에서 슬림하게 구동
                if (cscVariCWD.gbCWDAddInfoSlientYes == true)
                {
                    // Silent mode uses the new headless mode and a 1x1 window. With no visible
                    // window, the later small-window positioning has nothing on screen to place.
                    options.AddArgument("--headless=new"); // 헤드리스 모드
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-gpu");
                    options.AddArgument("--disable-dev-shm-usage");
                    options.AddArgument("--window-position=1200,20"); // 1200,20이면 2K그래픽카드는 왼쪽위에 더 이상잠식되지 않는다.
                    options.AddArgument("--window-size=1,1");
                }
                else
                {
                    // bShowYes is set to false above, so "headless" is never added in this branch
                    // and the window stays visible and maximized.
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
                // This flag is applied on top of either branch above, so in silent mode both the
                // 1x1 and the 100x100 size arguments are passed.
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
                    // Forces the browser to stay open only when the local time, formatted as
                    // yyyyMMdd_HH, equals the fixed string above, whatever gbCWDNoCloseYes says.
                    bCWDNoCloseYes = true;
                }


                // The service is built from the downloaded folder, so the chromedriver executable
                // must already be in that folder.
                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService(sTempChromeDriverEXEFolder);

                driverService.HideCommandPromptWindow = true; // CMD 창 숨기기

                // If creating the browser throws, no driver exists and control goes to the outer
                // catch (_004) without any close or kill step.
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
                            // JavaScript numbers come back from ExecuteScript as Int64, hence the
                            // long cast. Errors are ignored so a positioning failure does not stop
                            // the capture.
                            long iWidth = (long)((IJavaScriptExecutor)driver).ExecuteScript("return screen.width;");
                            // Places the window's left edge 530 pixels from the screen's right
                            // edge; for example, a screen 1920 wide gives x = 1390, y = 0.
                            driver.Manage().Window.Position = new System.Drawing.Point((int)iWidth - 530, 0);
                        }
                        catch (Exception)
                        {
                        }
                    }


                    // CWD 메인사이트로 직접 이동
                    driver.Navigate().GoToUrl("https://www.ln-cc.com/en-kr/");
                    // The home page is loaded first so the browser holds this site's cookies
                    // before they are saved and then added on the product page.
                    Thread.Sleep(1000);

                    // 쿠키 저장
                    SaveCookiesToFile(driver.Manage().Cookies.AllCookies);
                    // 지정된 URL로 이동
                    driver.Navigate().GoToUrl(sUrl);

                    // 페이지 로드 대기
                    Thread.Sleep(1000);

                    // 쿠키 복원
                    foreach (var cookie in LoadCookiesFromFile())
                    {
                        // WebDriver accepts a cookie only if its domain matches the page currently
                        // open, so this works only when sUrl is on the same site as the home page;
                        // a mismatch throws into the catch (_001) below.
                        driver.Manage().Cookies.AddCookie(cookie);
                    }
                    // Reloads the product page so the request is sent with the restored cookies.
                    driver.Navigate().Refresh();


                    // 웹페이지 로드 완료 대기
                    var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(15));
                    // Waits up to 15 seconds. If the page is still not "complete" by then, the
                    // wait throws a timeout that ends in the catch (_001) below.
                    wait.Until(drv => ((IJavaScriptExecutor)drv).ExecuteScript("return document.readyState").Equals("complete"));



                    // 페이지 로드 후 HTML 데이터 가져오기
                    sHtml = driver.PageSource;

                    //당사 다운인 경우는 이게 필요... 그것도 일부 물품
                    if (sImgCntFirst.Length > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sHtml);
                        sHtml = sb.ToString();
                    }

                    //미인식문자 여러 줄바꿈 코드를 한 줄로 바꾸기 [주의 : 문자들은 방해 되고 줄바꿈이 많거나 공백이 많으면 인간이 읽기 어렵다]
                    tcommon.MutlBlankToOneBlank(ref sHtml);

                    //창 안닫기 여부 설정
                    if (bCWDNoCloseYes == false)
                    {
                        // On success the window is closed and the session ended here, and the
                        // finally block then runs its own cleanup as well.
                        driver.Close();
                        driver.Quit();
                    }

                    #endregion

                }
                catch (Exception ex)
                {
                    // The returned HTML becomes this log text, which starts with the _001 marker
                    // followed by the exception text.
                    sbErrLog.AppendLine("-----TakeHtmlCWD오류_001");
                    sErrMsg = ex.ToString();
                    bErrYes = true;

                    sbErrLog.AppendLine(sErrMsg);
                    sErrMsg = sbErrLog.ToString();

                    //정상인 HTML 값 대신 오류 html 값을 대치
                    sHtml = sErrMsg;


                    try
                    {
                        // Kills every process named chromedriver on the machine, not only the one
                        // started by this call.
                        driver.Close();

                        Process[] chromedriverProcess = Process.GetProcessesByName("chromedriver");

                        foreach (Process p in chromedriverProcess)
                        {
                            p.Kill();

                        }
                    }
                    catch
                    {
                        sbErrLog.AppendLine("-----TakeHtmlCWD오류_002");
                        // The bare catch has no variable of its own, so the exception written here
                        // is the original one from the main steps, not the cleanup error.
                        sErrMsg = ex.ToString();
                        bErrYes = true;

                        sbErrLog.AppendLine(sErrMsg);
                        sErrMsg = sbErrLog.ToString();

                        //정상인 HTML 값 대신 오류 html 값을 대치
                        sHtml = sErrMsg;
                    }

                }
                finally
                {
                    //창 안닫기 여부 설정
                    if (bCWDNoCloseYes == false)
                    {
                        // Runs after both success and failure. Any exception from these calls goes
                        // to the catch (_003), which does not change the returned string.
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

                            // A cleanup failure only counts as an error when no HTML was captured
                            // or an earlier step already failed, so a page already read is still
                            // reported as a success.
                            if (sHtml.Length < 1 || bErrYes == true)
                            {
                                bErrYes = true;
                            }
                            else
                            {
                                bErrYes = false;
                            }

                            sbErrLog.AppendLine(sErrMsg);
                            sErrMsg = sbErrLog.ToString();

                            // The captured HTML is copied into sErrMsg between [HtmlCWD_A] markers
                            // for diagnosis. For example, if the page was read but Close throws,
                            // bErrYes stays false and sErrMsg holds the log plus a copy of the
                            // page.
                            sbErrLog.AppendLine("[HtmlCWD_A]");
                            sbErrLog.AppendLine(sHtml);
                            sbErrLog.AppendLine("[/HtmlCWD_A]");
                            sErrMsg = sbErrLog.ToString();
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // Catches failures from option setup, driver creation or service creation, which
                // happen before any browser window exists.
                sbErrLog.AppendLine("-----TakeHtmlCWD오류_004");
                sErrMsg = ex.ToString();
                bErrYes = true;

                sbErrLog.AppendLine(sErrMsg);
                sErrMsg = sbErrLog.ToString();

                //정상인 HTML 값 대신 오류 html 값을 대치
                sHtml = sErrMsg;
            }

            // Holds either the collapsed page source or an error log, depending on which path ran.
            return sHtml;
        }

        /// <summary>
        /// 쿠키를 파일에 저장하는 함수
        /// </summary>
        static void SaveCookiesToFile(IReadOnlyCollection<OpenQA.Selenium.Cookie> cookies)
        {
            // The relative name resolves against the process's current directory. Each call
            // overwrites the file, so only the latest cookies are kept.
            using (StreamWriter writer = new StreamWriter("cookies.txt"))
            {
                foreach (var cookie in cookies)
                {
                    // A null Expiry prints as an empty last field. The date is written with the
                    // current culture, which must match how TryParse reads it back.
                    writer.WriteLine($"{cookie.Name};{cookie.Value};{cookie.Domain};{cookie.Path};{cookie.Expiry}");
                }
            }
        }

        /// <summary>
        /// 파일에서 쿠키를 읽어오는 함수
        /// </summary>
        static List<OpenQA.Selenium.Cookie> LoadCookiesFromFile()
        {
            // Returns an empty list when the file is missing, so the restore loop in the main
            // method then adds nothing.
            var cookies = new List<OpenQA.Selenium.Cookie>();

            if (File.Exists("cookies.txt"))
            {
                string[] lines = File.ReadAllLines("cookies.txt");

                foreach (string line in lines)
                {
                    var cookieData = line.Split(';');

                    // Lines that do not split into exactly five fields are skipped, including any
                    // cookie whose name or value contains a semicolon.
                    if (cookieData.Length == 5)
                    {
                        string name = cookieData[0];
                        string value = cookieData[1];
                        string domain = cookieData[2];
                        string path = cookieData[3];
                        DateTime? expiry = null;

                        // An empty or unreadable last field leaves expiry null. For example,
                        // "sid;abc;.example;/;" becomes a session cookie with no expiry.
                        if (DateTime.TryParse(cookieData[4], out DateTime expiryDate))
                        {
                            expiry = expiryDate;
                        }

                        // The domain and path are passed through exactly as saved, and must still
                        // match the page open when the cookie is added.
                        cookies.Add(new OpenQA.Selenium.Cookie(name, value, domain, path, expiry));
                    }
                }
            }

            return cookies;
        }
    }

}
