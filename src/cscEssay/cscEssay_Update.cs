/*
 * Declares a class that holds login, mall ID, message box and database helper instances and has no
 * methods.
 */
namespace WelraLix.cscEssay
{
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;

    class cscEssay_Update
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB db = new cscDB();

    }
}
