/*
 * Carries a cscTakeCommon helper and defines no methods of its own.
 */
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeOption
{
    class cscTakeOptionArrangeMall_Setting
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
    }
}
