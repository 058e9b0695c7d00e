using System;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Page-complete check of the Tmall pages of the Taobao mall (detail.tmall.com).
    /// </summary>
    class cscGetWebDoneMain_Mall_Taobao
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Done when the page is loaded, shows the item asked for (id= of both addresses) and
        /// holds the price and the item details; an out-of-stock page is done as well. A page
        /// that went to the sign-in page is not done and says so in sGetWebMsg.
        /// </summary>
        public void GetWebDoneMain_Mall_tmall_gw_CH(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
            string sStatusText, int iTimeGW, bool bBusy,
            ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb, out string sGetWebMsg, WebBrowser webbMain)
        {
            sGetWebMsg = string.Empty;
            bDone = false;
            bool bCheckOut = false;

            if (sWurl.IndexOf("login.tmall.com") > -1 || sWurl.IndexOf("login.taobao.com") > -1)
            {
                sGetWebMsg = "티몰 로그인 후 다시 진행해 주세요.";
                sb.AppendLine("■■ LOGIN : " + sWurl);
                return;
            }
            if (!sReadyState.Equals("Complete"))
            {
                return;
            }

            sUrlX1 = tcommon.StartEnd(sPurl, "id=", "&");
            sUrlX2 = tcommon.StartEnd(sWurl, "id=", "&");
            if (!sUrlX1.Equals(sUrlX2))
            {
                return;
            }

            string sCHECK11 = "价格";
            string sCHECK12 = "商品详情";
            string sCHECKOUT1 = "此商品已下架";

            if (sHtmlSrc.IndexOf(sCHECK11) > -1 && sHtmlSrc.IndexOf(sCHECK12) > -1)
            {
                sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
                sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
                bCheckOut = true;
                bDone = true;
            }
            else if (sHtmlSrc.IndexOf(sCHECKOUT1) > -1)
            {
                sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
                bCheckOut = true;
                bDone = true;
            }

            if (iTimeGW == 99 & bCheckOut)
            {
                msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
            }
        }
    }
}
