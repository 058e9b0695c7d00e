using System.Net;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 상품명 보여주기 정리
    /// </summary>
    class cscSyncCommonPname
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// HTML 문자를 풀고, '^'(작은따옴표 대신 쓰는 표시)를 작은따옴표로, 빈칸을 하나로
        /// </summary>
        public void PnameArrangeDisplay(string sMallKind, string sMallIDx, string sProdIncx, ref string sPnamex)
        {
            string sPname = WebUtility.HtmlDecode(sPnamex ?? string.Empty).Replace("^", "'");
            tcommon.MutlBlankToOneBlank_Simple(ref sPname);
            sPnamex = sPname.Trim();
        }
    }
}
