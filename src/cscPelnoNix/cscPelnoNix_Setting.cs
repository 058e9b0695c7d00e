namespace WelraLix.cscPelnoNix
{
    /// <summary>
    /// Settings of the tree image tools (PelnoNix).
    /// </summary>
    class cscPelnoNix_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// Whether a resized first colour image (Zimg1) is put on a square white box of
        /// iFinalImgSize (the "_sbox.jpg" file): off, the size unchanged, for every account.
        /// </summary>
        public bool Zimg1_SBoxYes(string sMallKind, string sMallID, string sImgPath, ref int iFinalImgSize)
        {
            bool bYes = false;
            switch (login.GetLoginID())
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
