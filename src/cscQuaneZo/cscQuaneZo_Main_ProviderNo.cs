/*
 * Reads the current login ID into a local and returns without writing sProviderNo, so the caller's
 * value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProviderNo
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_ProviderNo(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sProviderNo)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
