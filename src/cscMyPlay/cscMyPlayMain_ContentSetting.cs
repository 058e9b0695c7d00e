using WelraLix.cscCommon;

namespace WelraLix.cscMyPlay
{
    /// <summary>
    /// 마이플레이 상품설명 표시 설정 (회원사별)
    /// </summary>
    class cscMyPlayMain_ContentSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 웹 포맷이 없을 때 셀포맷 사용 (기본: 아니오, 기본포맷)
        /// </summary>
        public bool CellFormYes()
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
        /// 웹 포맷(cgLinkerFormat, STORY) 불러오기 (기본: 아니오)
        /// </summary>
        public bool StoryFormatYes()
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
        /// 상품명 표시 (기본: 예)
        /// </summary>
        public bool ViewPnameYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = true;

            switch (sLoginID)
            {
                default:
                    break;
            }

            return bYes;
        }

        /// <summary>
        /// 상품코드 표시, sMathod 는 위치 ("U" 상세설명 위, "B" 아래) (기본: 예, 위)
        /// </summary>
        public bool ViewProdIncYes(out string sMathod)
        {
            string sLoginID = login.GetLoginID();
            bool bYes = true;
            sMathod = "U";

            switch (sLoginID)
            {
                default:
                    break;
            }

            return bYes;
        }

        /// <summary>
        /// Sku코드 표시 (기본: 아니오)
        /// </summary>
        public bool ViewSkuCodeYes()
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
