/*
 * Supplies the key file name only for logins starting with "demouser"; every other login gets an
 * empty string, so the download step returns early.
 */
using WelraLix.garvanexCommon;

namespace WelraLix.garvanexVision
{
    class garvanexVision_Step4_JsonKey_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetFname_JsonKey(out string sJsonKeyFname)
        {
            sJsonKeyFname = string.Empty;

            string sLoginerID = login.GetLoginID();
            if (sLoginerID.StartsWith("demouser"))
            {
                sJsonKeyFname = "xxxxxxxxxxxxxxx";
            }
        }
    }
}
