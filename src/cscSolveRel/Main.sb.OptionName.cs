/*
 * Declares three empty classes, each with no fields or methods.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
namespace WelraLix.cscSolveRel
{
    class cscSolveRel_Main_GoodsNameEN_Setting
    {
    }

    class cscSolveRel_Main_StockUseYN_Setting
    {
    }

    class cscSolveRel_Main_StatusTxt_Setting
    {
    }
}
