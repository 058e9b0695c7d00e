/*
 * Declares cscReplace, which only holds a cscTakeCommon instance and has no methods.
 */
using System.Security.Cryptography;

using WelraLix.cscCommon;
using WelraLix.cscGlobal;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscReplace
{
    class cscReplace
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
    }
}
