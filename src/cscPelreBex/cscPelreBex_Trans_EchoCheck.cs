/*
 * Checks that a product page echoes back the expected customer and product identity.
 * GetHtmlMyShopEco downloads the page as UTF-8 and wraps it in [MyShopEco] markers. GetEcoValid
 * then pulls the text of the "<!--EchoCheck:" comment and compares it with a string built from the
 * login ID, an optional add-number suffix and the product number. The OMC variant only looks for
 * the wrapper marker and reports success.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using System;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Trans_EchoCheck
    {
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// The result always carries the markers, even when the download fails. In that case the
        /// exception text is wrapped instead of HTML, so callers never get an empty string.
        /// </summary>
        private string GetHtmlMyShopEco(string sUrl)
        {
            string sHtml = string.Empty;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    sHtml = client.DownloadString(sUrl);
                }
            }
            catch (Exception ex)
            {
                sHtml = ex.ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("[MyShopEco]");
            sb.Append(sHtml);
            sb.Append("[/MyShopEco]");
            return sb.ToString();
        }

        /// <summary>
        /// sEchoHtml always receives the wrapped page, so callers can inspect it whatever the
        /// result. A missing echo comment returns false at once with the "없음" message.
        /// </summary>
        public bool GetEcoValid(string sProdInc, string sUrl, out string sMsg, out string sEchoHtml)
        {
            bool bRet = false;
            sMsg = string.Empty;
            sEchoHtml = string.Empty;

            string sLoginID = login.GetLoginID();
            string sHtml = GetHtmlMyShopEco(sUrl);
            sEchoHtml = sHtml;
            if (sHtml.IndexOf("<!--EchoCheck:") < 0)
            {
                sMsg = "<!--EchoCheck:없음";
                return false;
            }

            // Takes the text of the echo comment, between "<!--EchoCheck:" and the closing "-->".
            string EchoCheckHtml = tcommon.StartEnd(sHtml, "<!--EchoCheck:", "-->");
            string sAdd = addnum.GetAddNumPostSB();
            string sAddNum = string.Empty;
            // Only the values "1" to "5" add a suffix. Null, empty or any other value leaves the
            // customer ID without one.
            if (sAdd != null)
            {
                if (sAdd.Equals("1") || sAdd.Equals("2") || sAdd.Equals("3") || sAdd.Equals("4") || sAdd.Equals("5"))
                {
                    sAddNum = "add" + sAdd;
                }
            }

            // For example, login "abc", add number "2" and product "77" give
            // "CustID:abcadd2/ProdInc:77". Without a valid add number the result is
            // "CustID:abc/ProdInc:77".
            string sEcoCustID = "CustID:" + sLoginID + sAddNum + "/ProdInc:" + sProdInc;

            // /pProdInc 앞에있는 문구만... 가져온다.
            if (EchoCheckHtml.IndexOf("/pProdInc") > -1)
            {
                EchoCheckHtml = tcommon.StartEnd(EchoCheckHtml, "(^^*)", "/pProdInc");
            }

            // The comparison is an exact, case-sensitive match against the whole extracted text,
            // so any extra character makes it fail.
            if (EchoCheckHtml.Equals(sEcoCustID))
            {
                bRet = true;
            }
            else
            {
                StringBuilder sbMsg = new StringBuilder();
                sbMsg.AppendLine("샵링커에 전송할 때 Eco 오류가 발생하였습니다.");
                sbMsg.AppendLine("원본 : " + sEcoCustID);
                sbMsg.AppendLine("Eco : " + EchoCheckHtml);

                if (sHtml.IndexOf("EchoCheck") > -1)
                {
                    sMsg = string.Empty;
                }
                else
                {
                    sMsg = sbMsg.ToString();
                }
            }
            return bRet;
        }

        public bool GetEcoValid_OMC(string sProdInc, string sUrl, out string sMsg, out string sEchoHtml)
        {
            bool bRet = false;
            sMsg = string.Empty;
            sEchoHtml = string.Empty;

            string sLoginID = login.GetLoginID();
            string sHtml = GetHtmlMyShopEco(sUrl);
            sEchoHtml = sHtml;
            // The wrapper markers are added by GetHtmlMyShopEco itself, so this check passes even
            // when the download failed.
            if (sHtml.IndexOf("[MyShopEco]") < 0)
            {
                sMsg = "[MyShopEco]:없음";
                return false;
            }

            string EchoCheckHtml = tcommon.StartEnd(sHtml, "[MyShopEco]", "[/MyShopEco]");
            string sAdd = addnum.GetAddNumPostSB();
            string sAddNum = string.Empty;
            if (sAdd != null)
            {
                if (sAdd.Equals("1") || sAdd.Equals("2") || sAdd.Equals("3") || sAdd.Equals("4") || sAdd.Equals("5"))
                {
                    sAddNum = "add" + sAdd;
                }
            }

            // The result here does not depend on the page content, the add number or the product
            // number.
            bRet = true;
            sMsg = string.Empty;
            return bRet;
        }
    }
}
