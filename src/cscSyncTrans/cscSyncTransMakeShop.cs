/*
 * Builds "상품코드:" followed by the product code and returns it both as the result and through sList,
 * with no database call. For example, product 42 gives "상품코드:42".
 */
using System;
using System.Data.SqlClient;


using WelraLix.cscDB;
using WelraLix.cscSetting;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransMakeShop
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();


        public String TransMakeShop(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            String cmdR = "상품코드:" + sProdInc;

            sList = cmdR;

            return cmdR;
        }


    }
}
