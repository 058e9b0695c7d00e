using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 고도5 전송 설정 (회원사별)
    /// </summary>
    class cscSyncCommonPostGodo5Setting
    {
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 0원 가격을 "1.0" 으로 보내는 회원사면 숫자 0 을 "1.0" 으로 (기본: 그대로)
        /// </summary>
        public void NoZeroR(ref string sAprice)
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            switch (sLoginID)
            {
                default:
                    break;
            }

            if (!bYes || !common.IsNumeric(sAprice))
            {
                return;
            }

            if (double.Parse(sAprice) == 0.0)
            {
                sAprice = "1.0";
            }
        }
    }
}
