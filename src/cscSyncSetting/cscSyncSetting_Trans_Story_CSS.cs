using WelraLix.cscCommon;

namespace WelraLix.cscSyncSetting
{
    /// <summary>
    /// 전송 상세설명에 붙일 스타일 (회원사별)
    /// </summary>
    class cscSyncSetting_Trans_Story_CSS
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 설명에 회원사 스타일을 입힌 것 (기본: 설명 그대로)
        /// </summary>
        public void GetStoryCSS(string sMallKind, string sMallID, string story, out string storyWithCss)
        {
            string sLoginID = login.GetLoginID();
            storyWithCss = story ?? string.Empty;

            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
