/*
 * Reads the current login ID into a local and returns without writing sProductMappingCode, so the
 * caller's value stays unchanged as passed.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProductMappingCode
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_ProductMappingCode(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sProductMappingCode)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
