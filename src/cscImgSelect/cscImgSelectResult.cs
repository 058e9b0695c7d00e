/*
 * Declares a result display method that returns at once, leaving both list views and the browser
 * unchanged.
 */
using System.Windows.Forms;

namespace WelraLix.cscImgSelect
{
    class cscImgSelectResult
    {
        #region 결과 화면 보여주기
        public void DisplayWeb_Result_ImgSelect(string sMallKind, string sMallID, string sProdInc, ListView lvwMain, ListView lvwView, WebBrowser webbResult)
        {
        }
        #endregion
    }
}
