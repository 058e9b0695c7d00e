using System.Collections;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Look-ups in the lists of strings the screens collect.
    /// </summary>
    class cscArrayList
    {
        /// <summary>
        /// True when the list holds sValue, compared trimmed; bIgnoreCaseYes compares without
        /// regard to case ("Red" and "red" match).
        /// </summary>
        public bool ExistInArrayList(string sValue, ArrayList alList, bool bIgnoreCaseYes)
        {
            string sFind = (sValue ?? string.Empty).Trim();
            foreach (object oItem in alList)
            {
                string sItem = (oItem == null) ? string.Empty : oItem.ToString().Trim();
                if (string.Compare(sItem, sFind, bIgnoreCaseYes) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
