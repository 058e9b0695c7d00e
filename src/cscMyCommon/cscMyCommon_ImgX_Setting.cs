using WelraLix.cscCommon;

namespace WelraLix.cscMyCommon
{
    /// <summary>
    /// 이미지 다시만들기(ImgX) 설정 (회원사별)
    /// </summary>
    class cscMyCommon_ImgX_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 퀘인조: 이미지가 없어도 ImgX 이미지로 바꿔 전송 (기본: 아니오)
        /// </summary>
        public bool QuaneZo_ImgRepYes(string sMallKind, string sMallID)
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
