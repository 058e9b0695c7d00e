namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드(추가몰) 번호별 전송종류 (PostLinker, PostCBT, PostLG, PostNH, PostSB, PostPlay...)
    /// </summary>
    class cscAddSettingCate
    {
        /// <summary>
        /// 애드 번호의 전송종류 (기본: 없음)
        /// </summary>
        public string CateKind(string sAddNum)
        {
            return string.Empty;
        }
    }
}
