namespace WelraLix.cscCommon
{
    /// <summary>
    /// 쇼핑몰 종류(국가코드) 정리
    /// </summary>
    class cscMallKind
    {
        /// <summary>
        /// 쇼핑몰 종류는 대문자 국가코드로 맞춘다. 예: " us" -> "US"
        /// </summary>
        public void GetMallKindArrange(ref string sMallKind)
        {
            if (sMallKind == null)
            {
                sMallKind = string.Empty;
                return;
            }
            sMallKind = sMallKind.Trim().ToUpper();
        }
    }
}
