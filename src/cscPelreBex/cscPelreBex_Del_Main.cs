/*
 * Declares cscPelreBex_Del_Main as a class with no members.
 */
using WelraLix.cscDB;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Del_Main
    {
    }
}
