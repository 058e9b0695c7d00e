/*
 * Declares the per-mall option arranging step. ArrangeOptionMall receives the mall kind and ID
 * plus three ListView controls, and its body is empty, so a call leaves the controls unchanged.
 */
using WelraLix.cscCommon;
using WelraLix.cscSyncTrans;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeOption
{
    class cscTakeOptionArrangeMall
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        cscSyncTransSetting synctranssetting = new cscSyncTransSetting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cscTakeOptionArrangeMall_Setting toptionarrangemall_setting = new cscTakeOptionArrangeMall_Setting();
        public void ArrangeOptionMall(string sMallKind, string sMallID, ListView lvwColor, ListView lvwSize, ListView lvwStill)
        {
        }
    }
}
