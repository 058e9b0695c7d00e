namespace WelraLix.cscMyPlay
{
    /// <summary>
    /// 마이플레이 가격 설정
    /// </summary>
    class cscMyPlayMain_Price_Setting
    {
        /// <summary>
        /// 가격보정 후 배송비 빼기 (기본: 아니오)
        /// </summary>
        public bool SubtractDeliFeeYes(string sMallKind, string sMallID)
        {
            return false;
        }
    }
}
