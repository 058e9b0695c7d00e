using WelraLix.cscCommon;

namespace WelraLix.cscPnameID
{
    /// <summary>
    /// 상품명 아이디 설정 (회원사별)
    /// </summary>
    class cscPnameIDSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 상품명 뒤에 상품코드 붙이기 (기본: 아니오)
        /// </summary>
        public bool PnameIDAddYes()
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

        /// <summary>
        /// 상품명의 브랜드를 브랜드 아이디로 (기본: 아니오)
        /// </summary>
        public bool PnameIDYes()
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
