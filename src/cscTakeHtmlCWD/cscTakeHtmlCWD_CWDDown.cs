using System;
using System.Configuration;
using System.IO;

namespace WelraLix.cscTakeHtmlCWD
{
    /// <summary>
    /// The Chrome driver (chromedriver) that the CWD collectors start: the folder and file of the
    /// driver installed with the browser.
    /// </summary>
    class cscTakeHtmlCWD_CWDDown
    {
        /// <summary>
        /// Finds the driver: in the given folder, else in App.config ChromeDriverFolder, else in
        /// the folders of PATH (e.g. /usr/bin/chromedriver). Fills folder and file name (kept as
        /// given when already found there, unless bNewYes) and sDriverLoc with the full path.
        /// Without a driver, bErrYes is true and sErrMsg tells so; the result is !bErrYes.
        /// </summary>
        public bool Download_ChromeDriverFile(bool bNewYes, ref string sTempChromeDriverEXEFolder, ref string sTempChromeDriverEXEName,
            out string sDriverLoc, out bool bErrYes, out string sErrMsg)
        {
            sDriverLoc = string.Empty;
            bErrYes = false;
            sErrMsg = string.Empty;

            string[] asName = (Path.DirectorySeparatorChar == '\\')
                ? new string[] { "chromedriver.exe" }
                : new string[] { "chromedriver", "chromedriver.exe" };

            string sPath = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            string sFolders = (bNewYes ? string.Empty : (sTempChromeDriverEXEFolder ?? string.Empty)) + Path.PathSeparator
                + (ConfigurationManager.AppSettings["ChromeDriverFolder"] ?? string.Empty) + Path.PathSeparator + sPath;

            foreach (string sFolder in sFolders.Split(Path.PathSeparator))
            {
                if (sFolder.Trim().Length < 1)
                {
                    continue;
                }
                foreach (string sName in asName)
                {
                    string sFile = Path.Combine(sFolder.Trim(), sName);
                    if (File.Exists(sFile))
                    {
                        sTempChromeDriverEXEFolder = sFolder.Trim();
                        sTempChromeDriverEXEName = sName;
                        sDriverLoc = sFile;
                        return true;
                    }
                }
            }

            bErrYes = true;
            sErrMsg = "크롬드라이버(chromedriver)를 찾을 수 없습니다. 크롬드라이버를 설치해 주세요.";
            return false;
        }
    }
}
