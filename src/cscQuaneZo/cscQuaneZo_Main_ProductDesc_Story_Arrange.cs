/*
 * Applies the first story edits GetStory makes: every "■" becomes " - ". For mall IDs starting
 * with "ss_mysellerbn_xx", the text "w height" also becomes "height".
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Main_ProductDesc_Story_Arrange
    {
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void StoryArrange_PostLG(string sMallKind, string sMallID, string sProdInc, ref string sStory)
        {
            string sLoginId = login.GetLoginID();

            sStory = sStory.Replace("■", " - ");

            // The prefix check is case-sensitive, so other spellings of the mall ID skip the extra
            // edit.
            if (sMallID.StartsWith("ss_mysellerbn_xx"))
            {
                StoryArrange_PostLG_Mall_ss_myvalrorex(sMallKind, sMallID, ref sStory);
            }
        }

        private void StoryArrange_PostLG_Mall_ss_myvalrorex(string sMallKind, string sMallID, ref string sStory)
        {
            sStory = sStory.Replace("w height", "height");
            sStory = sStory.Replace("■", " - ");
        }
    }
}
