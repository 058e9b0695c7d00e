/*
 * Shows freshly saved layout values in a list view. DisplaySaveValue finds the first row whose
 * trimmed column 1 equals the source text, compared exactly and case-sensitively. It writes the
 * result, font and position values into columns 3 to 10, paints the row Honeydew and stops.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Trans_Save
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscMallID mallid = new cscMallID();
        cscCommon.cscMsgBox msgbox = new cscMsgBox();

        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 저장값 표시하기
        /// </summary>
        /// <param name="lvwMain">lvwMain</param>
        /// <param name="sTransSrc">sTransSrc</param>
        /// <param name="sTransTxt">sTransTxt</param>
        /// <param name="sTransResult">sTransResult</param>
        /// <param name="sFontFamily">sFontFamily</param>
        /// <param name="sFontSize">sFontSize</param>
        /// <param name="sFontBold">sFontBold</param>
        /// <param name="sFontItalic">sFontItalic</param>
        /// <param name="sFontUnder">sFontUnder</param>
        /// <param name="sPosX">sPosX</param>
        /// <param name="sPosY">sPosY</param>
        public void DisplaySaveValue(ListView lvwMain,
            string sTransSrc, string sTransTxt, string sTransResult,
            string sFontFamily, string sFontSize,
            string sFontBold, string sFontItalic, string sFontUnder,
            string sPosX, string sPosY)
        {
            // Columns 3 to 10 follow the same layout that SaveVisonTxt reads back, with PosX and
            // PosY in columns 9 and 10; column 2 is left as it was. When no row matches, nothing
            // changes.
            foreach (ListViewItem li in lvwMain.Items)
            {
                string sTransSrcList = li.SubItems[1].Text.ToString().Trim();
                if (sTransSrc.Equals(sTransSrcList))
                {
                    li.SubItems[3].Text = sTransResult;
                    li.SubItems[4].Text = sFontFamily;
                    li.SubItems[5].Text = sFontSize;
                    li.SubItems[6].Text = sFontBold;
                    li.SubItems[7].Text = sFontItalic;
                    li.SubItems[8].Text = sFontUnder;
                    li.SubItems[9].Text = sPosX;
                    li.SubItems[10].Text = sPosY;
                    li.BackColor = Color.Honeydew;
                    break;
                }
            }
        }
    }
}
