using System;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Shared steps of the page-complete checks of cscGetWebDoneMain_Setting.
    /// </summary>
    class cscGetWebDoneMain_Common
    {
        /// <summary>
        /// The address key in one form, so the asked and the shown address of one product compare
        /// equal: decoded, lower case, without "#..." and the closing "/" ("Abc%20X/#top" gives
        /// "abc x"). Arranging a key twice gives the same key.
        /// </summary>
        public void GetArrangeUrlX(string sMallKind, string sMallIDX, ref string sUrlX)
        {
            string sKey = Uri.UnescapeDataString((sUrlX ?? string.Empty).Trim());
            int iHash = sKey.IndexOf('#');
            if (iHash > -1)
            {
                sKey = sKey.Substring(0, iHash);
            }
            sUrlX = sKey.TrimEnd('/').Trim().ToLower();
        }
    }
}
