/*
 * Decides whether the LorvaTra path is used: true when the sync transfer kind is "PostCBT" or the
 * login is the one listed, otherwise false.
 */
using System;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Setting
    {
        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool LorvaTraYes()
        {
            string sTransKind = transsetting.TransKind();
            string sLoginID = login.GetLoginID();
            bool hq = false;

            //설정넣기
            if (sTransKind.Equals("PostCBT"))
            {
                hq = true;
            }

            // The login case can only turn the result on, never off.
            switch (sLoginID)
            {
                case "cust_juliet":
                    hq = true;
                    break;
            }
            return hq;
        }
    }
}
