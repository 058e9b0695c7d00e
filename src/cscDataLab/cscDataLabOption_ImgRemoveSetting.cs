using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// The malls that the detail-image removal works on for the logged-in account.
    /// </summary>
    class cscDataLabOption_ImgRemoveSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// Puts the mall-ID patterns of the account into ptnMallSetting; a mall is listed when its
        /// ID holds one of them. No pattern (every account so far) lists every mall.
        /// </summary>
        public void GetImgRemoveMall(ref string[] ptnMallSetting)
        {
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
