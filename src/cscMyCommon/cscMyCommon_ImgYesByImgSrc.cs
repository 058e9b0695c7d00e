namespace WelraLix.cscMyCommon
{
    /// <summary>
    /// 이미지 주소(ImgSrc)가 있으면 이미지 있음("1")으로 세팅
    /// </summary>
    class cscMyCommon_ImgYesByImgSrc
    {
        /// <summary>
        /// sImgSrc 가 http 주소이면 대표(P), 컬러(C), 상세(S) 이미지 있음을 "1"로, 아니면 받은 값 그대로 둔다.
        /// </summary>
        public void GetImgYesByImgSrc(string sMallKind, string sMallID, string sImgSrc, ref string sImgYesP, ref string sImgYesC, ref string sImgYesS)
        {
            if (sImgSrc != null && sImgSrc.Trim().StartsWith("http"))
            {
                sImgYesP = "1";
                sImgYesC = "1";
                sImgYesS = "1";
            }
        }
    }
}
