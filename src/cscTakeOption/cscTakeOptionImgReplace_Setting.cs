using WelraLix.cscCommon;

namespace WelraLix.cscTakeOption
{
    /// <summary>
    /// Whether the account uses the colour and still-cut image replacement.
    /// </summary>
    class cscTakeOptionImgReplace_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// Image replacement is on for every account.
        /// </summary>
        public bool ImgReplaceCustYes()
        {
            bool bYes = true;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
