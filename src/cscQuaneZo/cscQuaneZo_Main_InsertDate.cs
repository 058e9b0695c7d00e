/*
 * Reads the current login ID into a local and returns without writing sInsertDate, so the caller's
 * value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_InsertDate
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_InsertDate(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sInsertDate)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
