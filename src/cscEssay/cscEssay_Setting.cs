/*
 * Declares an empty class with no members in the essay namespace.
 */
namespace WelraLix.cscEssay
{
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;

    class cscEssay_Setting
    {
    }
}
