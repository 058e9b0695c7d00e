/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
using WelraLix.cscCommon;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Print_Main
    {
        //생성자
        public cscVision_Print_Main()
        {
        }

    }
}
