/*
 * Declares a set-parser class that has no members.
 */
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeSet
{
    class cscTakeSet_A
    {

    }
}
