using WelraLix.cscCommon;

namespace WelraLix.cscStar
{
    /// <summary>
    /// 스타(Star) 사용 여부 (회원사별)
    /// </summary>
    class cscStarSetting
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 스타 테이블(cgStarMain, cgStarStock) 사용 (기본: 아니오)
        /// </summary>
        public bool StarYes()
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
