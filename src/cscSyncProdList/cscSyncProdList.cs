/*
 * Declares an empty internal class with no fields or methods.
 */
using System.Windows.Forms;


namespace WelraLix.cscSyncProdList
{
    class cscSyncProdList
    {
    }
}
