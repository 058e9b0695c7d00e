namespace WelraLix.cscMiniShop
{
    /// <summary>
    /// 미니샵 설정
    /// </summary>
    class cscMiniShopSetting
    {
        /// <summary>
        /// 미니샵 할인가(cgPriceResultDetail) 사용 (기본: 아니오)
        /// </summary>
        public bool MiniShopYes()
        {
            return false;
        }
    }
}
