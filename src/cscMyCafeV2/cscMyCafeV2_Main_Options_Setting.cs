/*
 * Holds option-related switches and helpers, mostly keyed on login ID prefixes. OptName relies on
 * OneColorYes_ByArrayList, which scans the option strings for distinct colors. When there is at
 * most one color and the per-mall setting agrees, OptName sets the option name to the word for
 * "size".
 */
using System;
using System.Linq;

namespace WelraLix.cscMyCafeV2
{
    class cscMyCafeV2_Main_Options_Setting
    {
        private cscCommon.cscArrayList arrayList = new cscCommon.cscArrayList();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscMyCafeV2_Main_Options_JsonData_OptTxt_Setting  myCafeV2_Main_Options_JsonData_OptTxt_Setting = new cscMyCafeV2_Main_Options_JsonData_OptTxt_Setting();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// Returns true for logins starting with "seller05" or "seller06".
        /// </summary>
        public bool OptionDeleteCreateYes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller05"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller06"))
            {
                bYes = true;
            }
            return bYes;
        }
        /// <summary>
        /// Logins starting with seller07 through seller09 turn this on. The seller10 branch sets
        /// false, the same as the default.
        /// </summary>
        public bool OutSizeOptTransYes(string sMallKind, string sMallID)
        {
            bool bOutSizeOptTransYes = false;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller07"))
            {
                bOutSizeOptTransYes = true;
            }
            else if (sLoginID.StartsWith("seller08"))
            {
                bOutSizeOptTransYes = true;
            }
            else if (sLoginID.StartsWith("seller09"))
            {
                bOutSizeOptTransYes = true;
            }
            else if (sLoginID.StartsWith("seller10"))
            {
                bOutSizeOptTransYes = false;
            }
            return bOutSizeOptTransYes;
        }
        /// <summary>
        /// sOptName changes only when both checks hold; otherwise the caller's value is kept.
        /// </summary>
        public void OptName(string sMallKind, string sMallID, System.Collections.ArrayList alOption, ref string sOptName)
        {
            bool bOneColorYes = OneColorYes_ByArrayList(alOption);
            bool bChk = myCafeV2_Main_Options_JsonData_OptTxt_Setting.OptTxt_IfOnlyColor_SizeOnlyYes(sMallKind, sMallID);
            if (bOneColorYes && bChk)
            {
                sOptName = "사이즈";
            }
        }
        /// <summary>
        /// Only entries containing "/" are examined. Each one's color is the text StartEnd returns
        /// for the markers "(^^*)" and "/". Non-empty colors are collected once each, using
        /// ExistInArrayList as the duplicate test.
        /// </summary>
        public bool OneColorYes_ByArrayList(System.Collections.ArrayList alOption)
        {
            bool bOneColorYes = false;
            System.Collections.ArrayList alColor = new System.Collections.ArrayList();
            foreach (string sOption in alOption)
            {
                if (sOption.IndexOf("/") >= 0)
                {
                    string sColor = tcommon.StartEnd(sOption, "(^^*)", "/");
                    if (sColor.Length >= 1)
                    {
                        if (!arrayList.ExistInArrayList(sColor, alColor, false))
                        {
                            alColor.Add(sColor);
                        }
                    }
                }
            }
            // A count of zero also gives true, so an empty list or a list with no "/" entries
            // counts as one color.
            if (alColor.Count < 2)
            {
                //one
                bOneColorYes = true;
            }
            return bOneColorYes;
        }
        /// <summary>
        /// Starts at 1 and becomes 2 for the listed login prefixes. One of those prefixes also
        /// requires a particular mall ID prefix.
        /// </summary>
        public void GetSelectBoxCnt(string sMallKind, string sMallID, out int iSelectBoxCnt)
        {
            iSelectBoxCnt = 1;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller11_xx"))
            {
                iSelectBoxCnt = 2;
            }
            else if (sLoginID.StartsWith("seller12_xx") && sMallID.StartsWith("finishline"))
            {
                iSelectBoxCnt = 2;
            }
            else if (sLoginID.StartsWith("seller13_xx"))
            {
                iSelectBoxCnt = 2;
            }
            else if (sLoginID.StartsWith("seller14_xx"))
            {
                iSelectBoxCnt = 2;
            }
        }
        public bool OneColorOneSizeHasOptionFYes(string sMallKind, string sMallID)
        {
            bool bYes = true;
            string sLoginID = login.GetLoginID();

            return bYes;
        }
    }
}
