namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송값의 따옴표 정리: 쇼핑몰이 값을 따옴표로 묶어 저장/출력하므로 작은따옴표를 인코딩해서 보낸다
    /// </summary>
    class cscSyncCommonQuto
    {
        /// <summary>
        /// 상품명, 상품설명의 작은따옴표(') -> &amp;#39;
        /// </summary>
        public void GetArrangeResult(string sMallKind, string sMallID, ref string sPname, ref string sStory)
        {
            if (sPname != null)
            {
                sPname = sPname.Replace("'", "&#39;");
            }
            if (sStory != null)
            {
                sStory = sStory.Replace("'", "&#39;");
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
