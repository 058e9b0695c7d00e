/*
 * QueryPane QuaneZoYes returns true only when the transfer kind from cscSyncTransSetting equals
 * "PostLG" exactly, an ordinal case-sensitive comparison; any other kind gives false.
 */
using WelraLix.cscSyncTrans;
using System;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscSyncTransSetting transsetting = new cscSyncTransSetting();

        public bool QuaneZoYes()
        {
            string sTransKind = transsetting.TransKind();
            string sLoginID = login.GetLoginID();

            bool bSetYes = false;

            if (sTransKind.Equals("PostLG"))
            {
                bSetYes = true;
            }

            return bSetYes;
        }

    }
}
