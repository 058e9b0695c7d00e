/*
 * Declares an empty internal class with no fields or methods.
 */
using System.Windows.Forms;


namespace WelraLix.cscGetWeb
{
    class cscGetWeb_Mirror_Setting
    {
        //======================================/
    }
}
