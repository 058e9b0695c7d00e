/*
 * Declares cscReplace_Result, whose fields are a login helper, a cscTakeCommon instance and a
 * cscVersion instance, with no methods.
 */
using WelraLix.cpy0Version;
using WelraLix.cscCommon;
using WelraLix.cscGlobal;
using WelraLix.cscTakeCommon;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;

namespace WelraLix.cscReplace
{
    class cscReplace_Result
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVersion version = new cscVersion();
    }
}
