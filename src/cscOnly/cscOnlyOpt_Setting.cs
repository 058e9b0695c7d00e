/*
 * Decides whether the option-save features are available for the current user. Both methods return
 * true when the login ID starts with a fixed prefix or when custID.DDiatMallYes() reports yes, and
 * return false otherwise.
 */
using WelraLix.cscCommon;
using System;

namespace WelraLix.cscOnly
{
    class cscOnlyOpt_Setting
    {
        cscLogin login = new cscLogin();
        cscCustID custID = new cscCustID();

        public bool OnlyOpt_SaveMain_Yes(string sMallKind, string sMallID)
        {
            // 로그인 아이디
            string sLoginID = login.GetLoginID();
            bool bYesDDiat = custID.DDiatMallYes();

            bool bYesView = false;

            // StartsWith(string) compares case-sensitively under the current culture, so a login
            // ID with different casing does not match the prefix.
            if (sLoginID.StartsWith("sampleshop")) bYesView = true;
            else if (bYesDDiat) bYesView = true;

            return bYesView;
        }

        public bool OnlyOpt_SaveRender_Yes(string sMallKind, string sMallID)
        {
            // 로그인 아이디
            string sLoginID = login.GetLoginID();
            bool bYesDDiat = custID.DDiatMallYes();

            bool bYesView = false;

            if (sLoginID.StartsWith("sampleshop")) bYesView = true;
            else if (bYesDDiat) bYesView = true;

            return bYesView;
        }
    }
}
