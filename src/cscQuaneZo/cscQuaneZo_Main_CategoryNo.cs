/*
 * Picks the deepest usable category code from four levels. GetLG_CategoryNo tries level 4, then 3,
 * 2 and 1, and returns the first code that is longer than one character and not "0". If none
 * qualifies, the result stays empty, and a one-character code such as "7" never qualifies. With
 * codes "12", "345", "0", "" it yields "345".
 */
using System;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_CategoryNo
    {
        cscCommon.cscCustID custid = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        

        public void GetLG_CategoryNo(string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            out string sCategoryNo)
        {
            sCategoryNo = string.Empty;
            if (sCcode4.Length > 1 && !sCcode4.Equals(@"0"))
            {
                sCategoryNo = sCcode4;
                return;
            }
            if (sCcode3.Length > 1 && !sCcode3.Equals(@"0"))
            {
                sCategoryNo = sCcode3;
                return;
            }
            if (sCcode2.Length > 1 && !sCcode2.Equals(@"0"))
            {
                sCategoryNo = sCcode2;
                return;
            }
            if (sCcode1.Length > 1 && !sCcode1.Equals(@"0"))
            {
                sCategoryNo = sCcode1;
                return;
            }

        }
    }
}
