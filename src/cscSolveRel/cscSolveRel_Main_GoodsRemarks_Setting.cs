using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 솔브렐 상품설명(GoodsRemarks) 표시 설정 (회원사별)
    /// </summary>
    class cscSolveRel_Main_GoodsRemarks_Setting
    {
        cscLogin login = new cscLogin();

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
        /// 웹 포맷(cgLinkerFormat, STORY) 사용 (기본: 아니오)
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
        /// 상세설명의 위치: "SC" 상세설명 위 - 이미지표 아래 셀포맷, 그 밖은 포맷 설정대로 (기본: "SC")
        /// </summary>
        public string StoryPlace()
        {
            string sLoginID = login.GetLoginID();
            string sPlace = "SC";

            switch (sLoginID)
            {
                default:
                    break;
            }

            return sPlace;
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
