namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Which malls are collected through the web browser (GetWeb).
    /// </summary>
    class cscGetWebSetting
    {
        cscGetWebMallIDX getwebmallidx = new cscGetWebMallIDX();

        /// <summary>
        /// True for a GetWeb mall: its key has "_gw" ("gap_gw") or cscGetWebDoneMain_Setting has
        /// a page check for it (GetWebDoneMain_Mall_ + key + _ + kind). sSubPath is that key,
        /// "gap_gw_US".
        /// </summary>
        public bool GetWebYes(string sMallKind, string sMallID, string sPurl, out string sSubPath)
        {
            string sKind = sMallKind;
            string sIDX = sMallID;
            getwebmallidx.GetMallIDX(ref sKind, ref sIDX);
            sSubPath = sIDX + "_" + sKind;

            if (sIDX.IndexOf("_gw") > -1)
            {
                return true;
            }
            return typeof(cscGetWebDoneMain_Setting).GetMethod("GetWebDoneMain_Mall_" + sSubPath) != null;
        }
    }
}
