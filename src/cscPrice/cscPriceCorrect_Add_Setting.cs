/*
 * Decides whether a mall uses separate add-value and rate-value pricing.
 * AddPrice_AddValueRateValueYes returns false for every login, including IDs starting with
 * "zendavik_xx".
 */
using System;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Add_Setting
    {
        cscLogin login = new cscLogin();

        //--------------------------
        // 추가 가격과 요율 구분 처
        //--------------------------
        public bool AddPrice_AddValueRateValueYes(String sMallKind, String sMallID)
        {
            bool bSet = false;

            if(login.GetLoginID().StartsWith("zendavik_xx"))
            {
                bSet = false;
            }

            return bSet;
        }

    }
}
