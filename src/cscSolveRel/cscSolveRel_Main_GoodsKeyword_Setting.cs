using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscEtc;
using Ini;

using WelraLix.cscCommonFile;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// Holds no members in this file.
    /// </summary>
    class cscSolveRel_Main_GoodsKeyword_Setting
    {
    }
}
