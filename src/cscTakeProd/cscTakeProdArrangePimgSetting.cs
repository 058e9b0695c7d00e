/*
 * Declares an empty class that holds no fields or methods.
 */
using System.Windows.Forms;

using WelraLix.cscCommon;


namespace WelraLix.cscTakeProd
{
    class cscTakeProdArrangePimgSetting
    {
    }
}
