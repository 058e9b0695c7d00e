using WelraLix.cscCommon;

namespace WelraLix.cscRender
{
    /// <summary>
    /// 번역(렌더) 설정 (회원사별)
    /// </summary>
    class cscRender0Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// API 몰은 번역한 설명으로 바꾸지 않음 (기본: 아니오)
        /// </summary>
        public bool APIMallNoRenderYes(string sMallKind, string sMallID)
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
        /// 설명 앞에 상품명(번역 또는 원본)을 붙임 (기본: 아니오)
        /// </summary>
        public bool PnameSrcTransYes()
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
        /// 몰의 상세를 번역할 몰: 한국 몰(KR)이 아닌 몰
        /// </summary>
        public bool RenderTransMallDetail(string sMallKind, string sMallID)
        {
            return !(sMallKind ?? string.Empty).Equals("KR");
        }

        /// <summary>
        /// 번역 사용 (기본: 아니오)
        /// </summary>
        public bool RenderTransYes(string sMallKind, string sMallID)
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
        /// 번역한 설명 뒤에 원본 설명도 붙임 (기본: 아니오)
        /// </summary>
        public bool StorySrcTransYes(string sMallKind, string sMallID)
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
