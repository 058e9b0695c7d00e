/*
 * Holds a login object and two take-helper objects, each created when an instance of the class is
 * built. The class declares no methods.
 */
using System.Data.OleDb;


using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;


namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_OptionName
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscTakeCommon.cscTakeArray tarray = new WelraLix.cscTakeCommon.cscTakeArray();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

    }
}
