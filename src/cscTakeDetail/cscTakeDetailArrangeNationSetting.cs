/*
 * Caps the nation string, passed by reference, at 200 characters and trims it only when it had to
 * be cut.
 */
using System;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailArrangeNationSetting
    {

        public void ArrangeNation(string sMallKind, string sMallID, ref string sNation)
        {
            string sTemp = sNation;

            if (sNation.Length > 200) { sNation = sNation.Substring(0, 200).Trim(); }
        }
    }
}
