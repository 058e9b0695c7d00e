using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 솔브렐 상품설명 스토리 설정 (회원사별)
    /// </summary>
    class cscSolveRel_Main_GoodsRemarks_Story_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 스토리 마지막 정리 (기본: 그대로)
        /// </summary>
        public void GetArrangeLastStory(string sMallKind, string sMallID, string sProdInc, ref string sStory)
        {
            string sLoginID = login.GetLoginID();

            switch (sLoginID)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// 스토리를 감싸는 div 태그 (기본: 받은 태그 그대로)
        /// </summary>
        public void StoryDivCell(string sMallKind, string sMallID, ref string sDiv)
        {
            string sLoginID = login.GetLoginID();

            switch (sLoginID)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// 스토리를 보내지 않음 (기본: 아니오)
        /// </summary>
        public bool StoryNoTransYes(string sMallKind, string sMallID)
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
        /// 상세설명에 상품명을 보내지 않음 (기본: 아니오)
        /// </summary>
        public bool StoryPnameNoTransYes(string sMallKind, string sMallID)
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
