/*
 * Declares an empty class that holds no fields or methods.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscTakeProd
{
    class cscTakeProdArrange_Pimg
    {
    }
}
