using System.Text.RegularExpressions;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// The mall key of the web collection (GetWeb): the settings and page checks of a mall are
    /// found under it.
    /// </summary>
    class cscGetWebMallIDX
    {
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();

        /// <summary>
        /// Kind in capitals and the bare mall ID without the number of a copy of the mall:
        /// "gap_gw_003 (2)" of "us" gives "gap_gw" and "US".
        /// </summary>
        public void GetMallIDX(ref string sMallKind, ref string sMallID)
        {
            sMallKind = (sMallKind ?? string.Empty).Trim().ToUpper();
            sMallID = (sMallID ?? string.Empty).Trim();
            mallid.GetMallIDOnly(ref sMallID);
            sMallID = Regex.Replace(sMallID, "_[0-9]{3}$", string.Empty);
        }
    }
}
