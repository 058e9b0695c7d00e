/*
 * Per-customer switches for the nation string. ArrangeNation cuts it to 200 characters except for
 * IDs starting with "mohd". BrandSrcYes is on for logins starting with "hola". NationBlankYes is
 * on for "renrevik" logins with IDs from "aweboneus_317" to "aweboneus_600" in string order.
 */
using System;

using WelraLix.cscCommon;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailNation_Setting
    {
        cscLogin login = new cscLogin();

        // 국가 길면 조정
        public void ArrangeNation(String sMallKind, String sMallID, ref String sNation)
        {
            if (sMallID.StartsWith("mohd"))
                return;

            // 200 자로 줄임
            if (sNation.Length > 200)
            {
                // Trimming after the cut can leave fewer than 200 characters when the cut ends in
                // spaces.
                sNation = sNation.Substring(0, 200).Trim();
            }
        }

        public bool BrandSrcYes(String sMallKind, String sMallID)
        {
            bool bSet = false;

            // 지정 고객사일 때
            if (login.GetLoginID().StartsWith("hola"))
            {
                bSet = true;
            }

            return bSet;
        }

        public bool NationBlankYes(String sMallKind, String sMallID)
        {
            bool bSet = false;

            // 지정 고객사의 일부 사이트만 적용
            if (login.GetLoginID().StartsWith("renrevik") && sMallID.CompareTo("aweboneus_317") >= 0 && sMallID.CompareTo("aweboneus_600") <= 0)
                bSet = true;

            return bSet;
        }
    }
}
