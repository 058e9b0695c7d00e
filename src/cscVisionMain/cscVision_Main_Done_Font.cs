/*
 * Sets a font size passed by ref to 12 when it is below 1 and leaves any other value unchanged.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_Done_Font
    {
        public void GetFontSize(int iH, ref int iFontSize)
        {
            if (iFontSize < 1)
            {
                iFontSize = 12;
            }
        }
    }
}
