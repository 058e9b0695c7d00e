/*
 * Works out how many units to bundle so that a low sale price, multiplied by the count, reaches a
 * price limit. GetSpricePackLimt_BySpriceYes returns the limit (12, or 20 for one login prefix)
 * and reports true only for three hard-coded login prefixes. GetSetCnt_BySprice divides that limit
 * by the sale price and rounds up to get the set count.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using common = WelraLix.cscCommon.cscCommon;
using St = WelraLix.cscTakeCommon.cscTakeCommon;

using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Pack_Setting
    {
        cscLogin login = new cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public bool GetSpricePackLimt_BySpriceYes(string sMallKind, string sMallID, out double dSpricePackLimit)
        {
            bool bResult = false;
            dSpricePackLimit = 12;

            string sID = login.GetLoginID();
            //***> 특별설정이 필요할 경우 이곳에 넣어주면 됨
            if (sID.StartsWith("miritec"))
            {
                dSpricePackLimit = 12;
                bResult = true;
            }
            else if(sID.StartsWith("zendenor"))
            {
                dSpricePackLimit = 12;
                bResult = true;
            }
            else if (sID.StartsWith("fenmerel"))
            {
                dSpricePackLimit = 20;
                bResult = true;
            }


            return bResult;
        }

        public bool GetSetCnt_BySprice(string sMallKind, string sMallID, string sSprice, out int iSetCnt)
        {
            // iSetCnt stays 1 on every false return.
            iSetCnt = 1;
            double dSpricePackLimit = 12;
            bool bResult = GetSpricePackLimt_BySpriceYes(sMallKind, sMallID, out dSpricePackLimit);
            if(!bResult)
            {
                return false;
            }
            if(dSpricePackLimit<0.01)
            {
                return false;
            }
            // sSprice must parse as a double; nothing here catches the exception for a non-numeric
            // string.
            double dSprice = double.Parse(sSprice);
            if(dSprice<0.01)
            {
                return false;
            }
            // With a limit of 12 and a price of 5, 12 / 5 = 2.4, which rounds up to 3. A price of
            // 12 or more gives 1, which the check below rejects, so false is returned.
            double dCalCul1 = Math.Ceiling(dSpricePackLimit / dSprice);
            if(dCalCul1<1.000001)
            {
                return false;
            }
            string sSetCnt = dCalCul1.ToString();
            if(sSetCnt.IndexOf(".")>-1)
            {
                sSetCnt = tcommon.StartEnd(sSetCnt, "(^^*)", ".");
            }
            iSetCnt = int.Parse(sSetCnt);

            return bResult;
        }
    }
}
