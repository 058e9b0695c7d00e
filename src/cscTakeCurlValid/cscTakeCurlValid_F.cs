/*
 * Passes the kind, ID and curl string to the HTML mall helper's finishline US detail method, then
 * returns true, since bChk never changes.
 */
using System.Windows.Forms;

namespace WelraLix.cscTakeCurlValid
{
    class cscTakeCurlValid_F
    {
        WelraLix.cscTakeHtmlMall.cscTakeHtmlMall_F thtmlmall_F = new WelraLix.cscTakeHtmlMall.cscTakeHtmlMall_F();

        public bool TakeCurlValid_finishline_US(string sMallKind, string sMallID, string sCurl)
        {
            bool bChk = true;

            thtmlmall_F.TakeDetailHtml_finishline_US(sMallKind, sMallID, sCurl);

            return bChk;
        }
    }
}
