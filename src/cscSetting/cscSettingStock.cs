using WelraLix.cscCommon;

namespace WelraLix.cscSetting
{
    /// <summary>
    /// 재고 설정 (회원사별)
    /// </summary>
    class cscSettingStock
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 재고 예약 시작시간(cgStockPlanStart) 사용 (기본: 아니오)
        /// </summary>
        public bool StockPlanStartYes()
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
