using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 가격 설정 (회원사별)
    /// </summary>
    class cscMyShopMain_Price_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 보이는 가격을 옵션별 가격 중 최저가로 (기본: 아니오)
        /// </summary>
        public bool OptionPriceYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            switch (sLoginID)
            {
                default:
                    break;
            }

            return bYes;
        }
    }
}
