using WelraLix.cscCommon;

namespace WelraLix.cscRender
{
    /// <summary>
    /// Google 번역 사용 (회원사별)
    /// </summary>
    class cscRenderGoogleSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// Google 번역 사용 (기본: 아니오)
        /// </summary>
        public bool GoogleTransYes(string sMallKind, string sMallID)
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
