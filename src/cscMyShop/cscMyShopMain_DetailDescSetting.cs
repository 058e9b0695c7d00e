using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 상세설명 포맷 설정 (회원사별). 위치, 웹포맷, Sku 표시는 cscMyShopMain_DetailDesc_Setting 을 따른다
    /// </summary>
    class cscMyShopMain_DetailDescSetting
    {
        cscLogin login = new cscLogin();
        cscMyShopMain_DetailDesc_Setting myshopmain_detaildesc_setting = new cscMyShopMain_DetailDesc_Setting();

        /// <summary>
        /// 셀포맷 사용, sFormatName "LeftStory" 이면 스토리 왼쪽 정렬형 (기본: 아니오)
        /// </summary>
        public bool CellFormYes(out string sFormatName)
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;
            sFormatName = string.Empty;

            switch (sLoginID)
            {
                default:
                    break;
            }

            return bYes;
        }

        /// <summary>
        /// 웹 포맷(cgLinkerFormat, STORY) 사용
        /// </summary>
        public bool StoryFormatYes()
        {
            return myshopmain_detaildesc_setting.StoryFormatYes();
        }

        /// <summary>
        /// 상세설명의 위치 ("SC", "CS")
        /// </summary>
        public string StoryPlace()
        {
            return myshopmain_detaildesc_setting.StoryPlace();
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
        /// Sku코드 표시
        /// </summary>
        public bool ViewSkuCodeYes()
        {
            return myshopmain_detaildesc_setting.ViewSkuCode();
        }
    }
}
