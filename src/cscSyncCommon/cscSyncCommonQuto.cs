namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송값의 따옴표 정리: 쇼핑몰은 상품명을 작은따옴표로 묶은 속성값에 넣어 보여주므로 상품명의 작은따옴표를 인코딩해서 보낸다.
    /// 상품설명은 HTML(속성값 따옴표 포함) 그대로 보낸다
    /// </summary>
    class cscSyncCommonQuto
    {
        /// <summary>
        /// 상품명의 작은따옴표(') -> &amp;#39;
        /// </summary>
        public void GetArrangeResult(string sMallKind, string sMallID, ref string sPname, ref string sStory)
        {
            if (sPname != null)
            {
                sPname = sPname.Replace("'", "&#39;");
            }
            if (sStory == null)
            {
                sStory = string.Empty;
            }
        }

        /// <summary>
        /// 상품URL의 작은따옴표(') -> %27
        /// </summary>
        public void GetArrangeResult_Purl(string sMallKind, string sMallID, ref string sPurl)
        {
            if (sPurl != null)
            {
                sPurl = sPurl.Replace("'", "%27");
            }
        }
    }
}
