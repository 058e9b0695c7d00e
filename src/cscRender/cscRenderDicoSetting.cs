using WelraLix.cscCommon;

namespace WelraLix.cscRender
{
    /// <summary>
    /// Dico 번역 사용 (회원사별)
    /// </summary>
    class cscRenderDicoSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// Dico 번역 사용 (기본: 아니오)
        /// </summary>
        public bool DicoTransYes()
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
