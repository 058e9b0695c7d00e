/*
 * Loads one product page in a Selenium-driven Chrome and returns its page source wrapped in
 * [HtmlCWD] markers, or an error text. The chromedriver file is first fetched through
 * Download_ChromeDriverFile, and the folder it reports feeds the ChromeDriverService. Browser
 * options depend on the global silent and small-window flags in cscVariCWD. The page is opened in
 * a second tab, optionally waited on until document.readyState is complete, then captured. Unless
 * the global no-close flag is set, the window is closed, chromedriver processes are killed and the
 * driver quits. Errors come back through bErrYes and sErrMsg.
 */
using WelraLix.cscTakeCommon;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Diagnostics;
using System.Text;

namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail.MallM
{
    internal class CWDMallM_mrporter_KR
    {
        /// <summary>
        /// Used once, on the final result text just before the browser is closed.
        /// </summary>
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Supplies the chromedriver download, and the folder it reports is where the driver
        /// service looks for the executable.
        /// </summary>
        cscTakeHtmlCWD_CWDDown takeHtmlCWD_CWDDown = new cscTakeHtmlCWD_CWDDown();

        CWDMallM_mrporter_KR_Main CWDMallM_mrporter_KR_Main = new CWDMallM_mrporter_KR_Main();

        /// <summary>
        /// Decides per mall and URL whether to wait for document.readyState and for how many
        /// seconds.
        /// </summary>
        cscTakeHtmlCWD_TakeDetail_DocComplete_Setting takeHtmlCWD_TakeDetail_DocComplete_Setting = new cscTakeHtmlCWD_TakeDetail_DocComplete_Setting();

        // mrporter_KR 크롤링 시작
        public String CWDDetail_MallM_mrporter_KR(
            String sMallKind, String sMallID, String sUrl,
            out Boolean bErrYes, out String sErrMsg)
        {
            // On most failures the returned string is the error text itself, the same text as
            // sErrMsg, so callers must check bErrYes rather than the returned text.
            bErrYes = false;
            sErrMsg = "";

            String sHtml = "";


            bErrYes = false;
            sErrMsg = "";
            // 브라우저를 안보이게 한다.
            Boolean bHap = false;
            String sChrome_Save = "";
            StringBuilder sb = new StringBuilder();




            // 크롬 다운로드
            try
            {
                // Automatic Chrome Driver Downloader
                System.String sDirName = "";
                System.String sDriverLoc = "";
                // sDirName comes back as the folder holding chromedriver and is handed to
                // CreateDefaultService below; sChrome_Save is passed by ref, so the download step
                // can write into it.
                System.Boolean bRes = takeHtmlCWD_CWDDown.Download_ChromeDriverFile(false, ref sDirName, ref sChrome_Save, out sDriverLoc, out bErrYes, out sErrMsg);

                // A download failure returns the message as the result before any browser is
                // started, so there is nothing to clean up.
                if (bErrYes == true) { return sErrMsg; }



                ChromeOptions options = new ChromeOptions();


                // 웹브라우저 숨기기
                if (cscVari.cscVariCWD.gbCWDAddInfoSlientYes == true)
                {
                    // Silent mode uses the new headless mode with a 1x1 window placed at 1200,20,
                    // and turns off the sandbox, the GPU and /dev/shm use.
                    options.AddArgument("--headless=new");
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-gpu");
                    options.AddArgument("--disable-dev-shm-usage");
                    options.AddArgument("--window-position=1200,20");
                    options.AddArgument("--window-size=1,1");
                }
                else
                {
                    // Visible mode opens a maximized window with extensions and the GPU disabled.
                    options.AddArgument("no-sandbox");
                    if (bHap)
                    {
                        options.AddArgument("headless");
                    }
                    options.AddArgument("disable-gpu");
                    options.AddArgument("disable-extensions");
                    options.AddArgument("start-maximized");
                }


                // 팝업시 너무 작게
                if (cscVari.cscVariCWD.gbCWDWindowSmallYes == true)
                {
                    // This argument is appended after the mode arguments, so in silent mode the
                    // options carry both this size and the 1x1 size.
                    options.AddArgument("window-size=100,100");
                }


                // Read once here, it controls both the close on success and the cleanup in
                // finally; when true, Chrome and chromedriver are left running.
                Boolean bNoCloseYes = cscVari.cscVariCWD.gbCWDNoCloseYes;
                DateTime today = DateTime.Now;
                String sday = today.ToString("yyyyMMdd_HH");
                if (sday.Equals("20241015_10")) { bNoCloseYes = true; }



                // CreateDefaultService looks for the chromedriver executable in sDirName, and
                // hiding the command prompt keeps its console window from appearing.
                ChromeDriverService chService = ChromeDriverService.CreateDefaultService(sDirName);
                chService.HideCommandPromptWindow = true;


                // Everything after the driver starts runs inside the inner try, so its finally can
                // shut the browser down whatever happens.
                IWebDriver driver = new ChromeDriver(chService, options);
                try
                {
                    // 작은 팝업창시 메인 브라우저 창이 뜨지 않도록 한다.
                    if (cscVari.cscVariCWD.gbCWDWindowSmallYes == true)
                    {
                        try
                        {
                            // Places the window 530 pixels left of the screen's right edge, at the
                            // top. For example, on a 1920-wide screen it lands at x=1390. A script
                            // or cast failure is ignored and the window stays where it opened.
                            int X_location = Convert.ToInt32(((IJavaScriptExecutor)driver).ExecuteScript("return screen.width;"));
                            driver.Manage().Window.Position = new System.Drawing.Point(X_location - 530, 0);
                        }
                        catch (Exception)
                        {

                        }
                    }

                    string about = "https://abc.com/";
                    // A fixed start page is loaded in the first tab; the product page then goes
                    // into a second tab that a script opens.
                    driver.Navigate().GoToUrl(about);

                    // 새로운 탭 열기
                    ((IJavaScriptExecutor)driver).ExecuteScript("window.open();");

                    // 열린 모든 창의 핸들 가져오기
                    var windows = driver.WindowHandles;
                    // 두 번째 탭으로 포커스 이동 (index는 0부터 시작)
                    driver.SwitchTo().Window(windows[1]);

                    // The product URL loads in the tab switched to above. That switch assumes
                    // WindowHandles held exactly the first tab and the new one, in that order.
                    driver.Navigate().GoToUrl(sUrl);

                    Int32 iWait = 0;
                    // DocCompleteYes says whether to wait and sets iWait in seconds. If readyState
                    // is not complete in time, WebDriverWait throws a timeout, which the catch
                    // below turns into an error result.
                    if (takeHtmlCWD_TakeDetail_DocComplete_Setting.DocCompleteYes(sMallKind, sMallID, sUrl, out iWait))
                    {
                        WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(iWait));
                        wait.Until(drv => ((IJavaScriptExecutor)drv).ExecuteScript("return document.readyState").Equals("complete"));
                    }


                    // PageSource gives the DOM as it is serialized at this moment, including
                    // changes made by scripts.
                    sChrome_Save = driver.PageSource;
                    sHtml = sChrome_Save;


                    Boolean bOkErr = true;
                    // 문제 없으면 결과 리턴하고 문제가 있으면 오류 리턴
                    if (sHtml.Length > 0)
                    {
                        // The result layout is ■■■[HtmlCWD]■■OK■■, then the page, then
                        // [/HtmlCWD]■■■, then the page again. So a 10-character page yields the
                        // markers plus 20 characters of page text. An empty page skips this step
                        // and leaves the result empty.
                        System.Text.StringBuilder sbCWD = new System.Text.StringBuilder();
                        sbCWD.Append("■■■[HtmlCWD]");
                        if (bOkErr)
                        {
                            sbCWD.Append("■■OK■■");
                        }
                        else
                        {
                            sbCWD.Append("■■ERR■■");
                        }
                        sbCWD.Append(sHtml);
                        sbCWD.Append("[/HtmlCWD]■■■");
                        sbCWD.Append(sChrome_Save);
                        sChrome_Save = sbCWD.ToString();
                    }


                    // sChrome_Save is passed by ref, so whatever MutlBlankToOneBlank writes back
                    // replaces the wrapped result, not sHtml.
                    tcommon.MutlBlankToOneBlank(ref sChrome_Save);

                    // 성공적으로 완료했다면 이렇게 하고 오류가 있다면 하지 않도록 한다.
                    if (false == bNoCloseYes)
                    {
                        // Chrome 브라우저 창을 닫는다.
                        driver.Close();
                        // Chrome 브라우저를 종료한다.
                        driver.Quit();
                    }
                }
                catch (Exception ex)
                {
                    // A failure after the driver started replaces the result with a header line
                    // plus the exception text, and sets bErrYes.
                    sb.AppendLine("-----TakeHtmlCWD오류_001");
                    sErrMsg = ex.ToString();
                    bErrYes = true;


                    sb.AppendLine(sErrMsg);
                    sErrMsg = sb.ToString();
                    sChrome_Save = sErrMsg;

                    // 기타 사이트 중 크롬에러시 닫기
                    try
                    {
                        // Closes the window and kills every process named chromedriver on the
                        // machine, not only the one this driver started.
                        driver.Close();
                        Process[] processes = Process.GetProcessesByName("chromedriver");
                        foreach (Process process in processes)
                        {
                            process.Kill();
                        }
                    }
                    catch
                    {
                        // If that cleanup throws, the original exception ex is appended again
                        // under a second header; the cleanup exception itself is not recorded.
                        sb.AppendLine("-----TakeHtmlCWD오류_002");
                        sErrMsg = ex.ToString();
                        bErrYes = true;


                        sb.AppendLine(sErrMsg);
                        sErrMsg = sb.ToString();
                        sChrome_Save = sErrMsg;
                    }
                }
                finally
                {
                    // Runs after the success path and after the catch. With no-close off, it
                    // closes the window, kills all chromedriver processes and quits, so on success
                    // these calls follow the earlier Close and Quit.
                    if (false == bNoCloseYes)
                    {
                        try
                        {
                            // Chrome 브라우저 창을 닫는다.
                            driver.Close();
                            Process[] processes = Process.GetProcessesByName("chromedriver");
                            foreach (Process process in processes)
                            {
                                process.Kill();
                            }
                            // Chrome 브라우저를 종료한다.
                            driver.Quit();
                        }
                        catch (Exception ex)
                        {
                            sb.AppendLine("-----TakeHtmlCWD오류_003");
                            sErrMsg = ex.ToString();
                            // A cleanup error counts as a failure only when nothing was captured
                            // or an earlier step already failed.
                            if (sChrome_Save.Length < 1 || bErrYes == true) { bErrYes = true; }
                            else
                            {
                                bErrYes = false;
                            }

                            sb.AppendLine(sErrMsg);
                            sErrMsg = sb.ToString();
                            // The captured text goes into sErrMsg between [HtmlCWD_A] markers; the
                            // returned value itself is not changed here.
                            sb.AppendLine("[HtmlCWD_A]");
                            sb.AppendLine(sChrome_Save);
                            sb.AppendLine("[/HtmlCWD_A]");
                            sErrMsg = sb.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the inner try, such as the service setup or the
                // ChromeDriver constructor failing; the error text becomes the result.
                sb.AppendLine("-----TakeHtmlCWD오류_004");
                sErrMsg = ex.ToString();
                bErrYes = true;
                sb.AppendLine(sErrMsg);
                sErrMsg = sb.ToString();
                sChrome_Save = sErrMsg;
            }

            return (sChrome_Save);
        }
        // mrporter_KR 크롤링 종료
    }
}
