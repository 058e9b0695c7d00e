/*
 * Holds a login helper and one method, EchoMsgNoViewYes, which returns true in every case.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Trans_EchoCheck_Setting
    {
        cscLogin login = new cscLogin();
        public bool EchoMsgNoViewYes()
        {
            bool bRet = true;

            return bRet;
        }
    }
}
