/*
 * Switches the override in cscQuaneZo_Trans_Main_Fervor on only when the logged-in ID starts with
 * a fixed prefix; the mall arguments are not read.
 */
using System;
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_Main_Fervor_Setting
    {
        cscLogin login = new cscLogin();

        public bool QuaneZoFervorYes(string sMallKind, string sMallID)
        {
            bool bReturn = false;
            if (login.GetLoginID().StartsWith("telnetix_xxx"))
            {
                bReturn = true;
            }

            return bReturn;
        }
    }

}
