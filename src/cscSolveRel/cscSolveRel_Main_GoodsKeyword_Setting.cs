/*
 * Declares an empty internal class with no fields, methods or behaviour.
 */
using System.Windows.Forms;
using WelraLix.cscCommon;


namespace WelraLix.cscSolveRel
{
    class cscSolveRel_Main_GoodsKeyword_Setting
    {
    }
}
