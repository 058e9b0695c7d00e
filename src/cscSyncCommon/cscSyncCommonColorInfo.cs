namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 쇼핑몰로 보내는 컬러정보 정리
    /// </summary>
    class cscSyncCommonColorInfo
    {
        /// <summary>
        /// 컬러정보(text~~Bimg^Simg^Zimg1^...^Zimg12^|CINC번호***)의 이미지 경로 안 작은따옴표는
        /// DB 에 ^ 로 저장되어 있어 읽을 때 [SINGLEQUOT] 로 표시해 둔다. 쇼핑몰로는 ' 로 되살려 보낸다
        /// </summary>
        public void ArrangeColorInfo(string sColorInfoZimg1, out string sColorInfoMall)
        {
            sColorInfoMall = sColorInfoZimg1 ?? string.Empty;
            sColorInfoMall = sColorInfoMall.Replace("[SINGLEQUOT]", "'");
        }
    }
}
