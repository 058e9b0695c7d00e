namespace WelraLix.cscTree
{
    /// <summary>
    /// Which malls the tree (the account's own image work, cgTreeMain) takes part in.
    /// </summary>
    class cscTreeMain_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscImgDown.cscImgDown_ImgCapture_Setting imgcapture_setting = new cscImgDown.cscImgDown_ImgCapture_Setting();

        /// <summary>
        /// Whether the images of the mall are taken from the tree's downloads: the malls of
        /// cscImgDown_ImgCapture_Setting (autodoc_DE ...).
        /// </summary>
        public bool ImgTreeDownYes(string sMallKind, string sMallID)
        {
            return imgcapture_setting.ImgTreeDownYes(sMallKind, sMallID);
        }

        /// <summary>
        /// Whether the tree keeps a main table for the mall: yes for every mall of the list.
        /// </summary>
        public bool TreeMainMallYes(string sMallKind, string sMallID)
        {
            bool bYes = true;
            switch (login.GetLoginID())
            {
                default:
                    break;
            }
            return bYes;
        }

        /// <summary>
        /// Whether the tree has already done the images of the account's mall, so the transfers
        /// leave them as the tree made them: the malls whose images come from the tree.
        /// </summary>
        public bool TreeMain_CustAndMallYes(string sMallKind, string sMallID)
        {
            return ImgTreeDownYes(sMallKind, sMallID);
        }
    }
}
