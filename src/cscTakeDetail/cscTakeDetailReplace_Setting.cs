/*
 * Gives a yes/no flag for whether detail replacement runs for a given mall kind and ID.
 */
namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailReplace_Setting
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool TakeDetailReplaceYes(string sMallKind, string sMallID)
        {
            bool bReplace = false;

            return bReplace;
        }
    }
}
