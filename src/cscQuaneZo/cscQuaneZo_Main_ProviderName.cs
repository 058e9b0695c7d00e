/*
 * Reads the current login ID into a local and returns without writing sProviderName, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProviderName
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_ProviderName(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sProviderName)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
