/*
 * Gives a yes/no answer for a product-name view: true when the login ID starts with a fixed prefix
 * or custID.DDiatMallYes() is true. The login and custID fields it uses are declared after the
 * method.
 */
using WelraLix.cscCommon;
using WelraLix.cscPelreBex;
using System;

namespace WelraLix.cscOnly
{
    class cscOnlySetting
    {
        public bool PnameD_OnlyPname_ViewYes(string sMallKind, string sMallID)
        {
            // 로그인 아이디
            string sLoginID = login.GetLoginID();
            bool bYesDDiat = custID.DDiatMallYes();

            bool bYesView = false;

            if (sLoginID.StartsWith("aacust_xx")) bYesView = true;
            else if (bYesDDiat) bYesView = true;

            return bYesView;
        }


        cscLogin login = new cscLogin();
        cscCustID custID = new cscCustID();
    }
}
