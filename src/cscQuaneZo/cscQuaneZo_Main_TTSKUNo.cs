/*
 * Reads the current login ID into a local and returns without writing sTTSKUNo, so the caller's
 * value stays.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_TTSKUNo
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_TTSKUNo(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sTTSKUNo)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
