namespace WelraLix.cscMyCommon
{
    /// <summary>
    /// 몰별 이미지타입 설정
    /// </summary>
    class cscMyCommon_PimgTypeSetting
    {
        /// <summary>
        /// 이미지타입 (기본: "D")
        /// </summary>
        public void GetPimgType(string sMallKind, string sMallID, out string sPimgType)
        {
            sPimgType = "D";
        }
    }
}
