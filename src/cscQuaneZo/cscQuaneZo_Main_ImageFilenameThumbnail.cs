/*
 * Reads the current login ID into a local and returns without writing sImageFilenameThumbnail, so
 * the caller's value stays unchanged as passed.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ImageFilenameThumbnail
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_ImageFilenameThumbnail(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sImageFilenameThumbnail)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
