/*
 * Reports the option-code switch: OptCodeYes returns true in every case.
 */
using WelraLix.cscCommon;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscOptCode
{
    class cscOptCodeSetting
    {
        cscLogin login = new cscLogin();
        cscSyncTransSetting synctransetting = new cscSyncTransSetting();

        public bool OptCodeYes()
        {
            bool b_Return = true;
            return b_Return;
        }
    }
}
