using System;
using System.Collections.ObjectModel;
using System.Text;
using OpenQA.Selenium;

namespace WelraLix.cscTakeHtmlCWD.CWDMall
{
    /// <summary>
    /// Page step for LUISAVIAROMA: pulls the product image markup out of the live page.
    /// </summary>
    internal class CWDMallL_luisaviaroma_KR_Main
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Tried up to three times. Returns the markup of the product images (img tags whose
        /// address is on the mall's image server) with bDoneYes true, or a short error code with
        /// bDoneYes false.
        /// </summary>
        public string CWD_MallL_luisaviaroma_KR_Main(IWebDriver driver, string sMallKind, string sMallID, string sHtmlFull,
            out bool bDoneYes, out bool bErrYes, out string sErrMsg)
        {
            bDoneYes = false;
            bErrYes = false;
            sErrMsg = string.Empty;

            for (int i = 0; i < 3; i++)
            {
                StringBuilder sbImg = new StringBuilder();
                try
                {
                    ReadOnlyCollection<IWebElement> imgElements = driver.FindElements(By.TagName("img"));
                    foreach (IWebElement imgElement in imgElements)
                    {
                        string sImgHtml = (string)((IJavaScriptExecutor)driver).ExecuteScript("return arguments[0].outerHTML;", imgElement);
                        sImgHtml = tcommon.ClearCommonMax(sImgHtml, true);
                        if (sImgHtml.IndexOf("images.luisaviaroma.com", StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            sbImg.Append(sImgHtml);
                        }
                    }
                    bErrYes = false;
                    sErrMsg = string.Empty;
                }
                catch (Exception ex)
                {
                    bErrYes = true;
                    sErrMsg = ex.ToString();
                }

                if (sbImg.Length > 0)
                {
                    bDoneYes = true;
                    return sbImg.ToString();
                }

                // 잠시 대기 (페이지 로딩 시간 확보)
                System.Threading.Thread.Sleep(1000);
            }
            return "luisaviaroma_Html정보가져오기 오류";
        }
    }
}
