using WelraLix.cscCommon;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// Has no members. Protection for this mall goes through cscQuaneZo_Trans_ProtMall.
    /// </summary>
    class cscQuaneZo_Trans_ProtMain
    {
    }
}
