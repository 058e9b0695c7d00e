using System.Net;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 상품주소 보여주기 정리
    /// </summary>
    class cscSyncCommonPurl
    {
        /// <summary>
        /// HTML 문자(&amp;amp; ...)를 풀고 앞뒤 빈칸을 뺀다
        /// </summary>
        public void PurlArrangeDisplay(string sMallKind, string sMallID, ref string sPurl)
        {
            sPurl = WebUtility.HtmlDecode(sPurl ?? string.Empty).Trim();
        }
    }
}
