/*
 * Resolves an add amount and a rate from four code levels. Get_KaddKrate passes the codes to
 * Get_KaddKrate_Main, which reports through bDataExist whether it found data. As written, it sets
 * that flag to false and returns sKadd and sKrate exactly as the caller passed them.
 */
using System;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddRate_Setting
    {
        public void Get_KaddKrate(String sAddNum, String sMallKind, String sMallID, String sCcode1, String sCcode2, String sCcode3, String sCcode4, ref String sKadd, ref String sKrate)
        {
            bool bDataExist = false;
            Get_KaddKrate_Main(sCcode1, sCcode2, sCcode3, sCcode4, ref sKadd, ref sKrate, out bDataExist);
            if (bDataExist)
                return;
        }

        private void Get_KaddKrate_Main(String sCcode1, String sCcode2, String sCcode3, String sCcode4, ref String sKadd, ref String sKrate, out bool bDataExist)
        {
            // 준비
            bDataExist = false;
        }
    }
}
