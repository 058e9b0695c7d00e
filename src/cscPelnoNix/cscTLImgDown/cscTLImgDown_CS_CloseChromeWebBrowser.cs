/*
 * Kills every running process named chrome, but only while the global flag
 * cscVariCWD.gbImgDownCS_CWDCloseChromeWebBrowserYes is true; otherwise it returns at once.
 */
using WelraLix.cscVari;
using System;
using System.Diagnostics;

namespace WelraLix.cscPelnoNix.cscTLImgDown
{
    internal class cscTLImgDown_CS_CloseChromeWebBrowser
    {
        // 이미지다운_크로미움닫기 시작	
        public void CloseChromeWebBrowser()
        {
            if (cscVariCWD.gbImgDownCS_CWDCloseChromeWebBrowserYes == false)
            {
                return;
            }


            // Any exception from listing or killing is swallowed and skips the console message, so
            // the caller never learns whether every process ended.
            try
            {
                // "chrome.exe" 프로세스를 검색합니다.
                foreach (var process in Process.GetProcessesByName("chrome"))
                {
                    process.Kill();
                }

                Console.WriteLine("All Chrome processes have been closed.");
            }
            catch (Exception)
            {
            }
        }
        // 이미지다운_크로미움닫기 종료
    }
}
