/*
 * Reads the current login ID into a local and returns without writing sNotificationName, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_NotificationName
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_NotificationName(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sNotificationName)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
