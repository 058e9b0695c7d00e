/*
 * Builds an option-name string from two labels and the given color and size value lists.
 */
using System;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscMySolteDexMain.cscArrange
{
    class cscArrangeOptionName
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public string GetOptionName(string[] asItemInfoFM,string sItemInfoFM,string sItemOptionNameFM, string sOptionName, string sColorList, string sSizeList)
        {
            // An empty option name yields an empty string before anything else runs.
            if (sOptionName.Length < 1) { return string.Empty; }

            string sColor = string.Empty;
            string sSize = string.Empty;

            string sColorName = string.Empty;
            string sSizeName = string.Empty;


            string[] arr = sOptionName.Replace("],^","▦").Split('▦'); //$간혹 다른 부분이 들어가면 색상이나 사이즈 자르는 곳이 2개 토막냄 2019-04

            if (arr.Length == 2) {

                string sColorList_bak = arr[0].Trim();
                string sSizeList_bak = arr[1].Trim();

                sColor = tcommon.StartEnd(sColorList_bak, "{^", "^");
                sSize = tcommon.StartEnd(sSizeList_bak, "{^", "^");
            }

            sColor = "색상";
            sSize = "사이즈";

            // When the format string contains "','", the two labels are taken from the parts
            // StartEnd finds around that separator, replacing the defaults.
            if (sItemOptionNameFM.IndexOf("','") > -1)
            {

                sColor = tcommon.StartEnd(sItemOptionNameFM, "'", "','");
                sSize = tcommon.StartEnd(sItemOptionNameFM, "','", "'");
            }


            // With default labels and lists "a,b" and "S,M", the result is
            // {^색상^:[a,b],^사이즈^:[S,M]}.
            return "{^" + sColor + "^:[" + sColorList + "],^" + sSize + "^:[" + sSizeList + "]}";
        }

    }
}
