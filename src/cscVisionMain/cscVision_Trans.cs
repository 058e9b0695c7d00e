/*
 * Copies measured text sizes from one list view into matching rows of another. The first pass
 * turns each row of the result list into a delimited record: source text, a width derived as half
 * the average height, arranged text, font family, font size and average height. The second pass
 * walks the translation list. For each row marked "0" or "X" in column 18, it copies values from
 * every record with the same source text.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscVisionMain
{
    class cscVision_Trans
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// 폰트사이즈 표시
        /// </summary>
        /// <param name="lvwVisionResult">lvwVisionResult</param>
        /// <param name="lvwVisionTrans">lvwVisionTrans</param>
        public void DisplayFontSize(ListView lvwVisionResult, ListView lvwVisionTrans)
        {
            ArrayList al = new ArrayList();

            foreach (ListViewItem li in lvwVisionResult.Items)
            {
                string sTransSrc = li.SubItems[1].Text.ToString().Trim();
                string sArrangeTxt = li.SubItems[2].Text.ToString().Trim();
                string sFontFamily = li.SubItems[3].Text.ToString().Trim();
                string sFontSize = li.SubItems[4].Text.ToString().Trim();
                string sAvgH = li.SubItems[5].Text.ToString().Trim();
                // Starts as the height text, so a non-numeric height passes through unchanged as
                // the width.
                string sAvgW = sAvgH;

                if (common.IsNumeric(sAvgH))
                {
                    // Halves the height and rounds with Math.Round's default round-to-even rule:
                    // "25" gives 12.5 and then 12, while "27" gives 13.5 and then 14.
                    double dAvgH = Double.Parse(sAvgH) / 2;
                    dAvgH = Math.Round(dAvgH, 0);
                    int iAvg = int.Parse(dAvgH.ToString());
                    sAvgW = iAvg.ToString();
                }
                // Fields are in the order source, width, arranged text, family, size, height, and
                // the second pass reads them by these positions.
                string sAdd = sTransSrc + "▦"
                    + sAvgW + "▦"
                    + sArrangeTxt + "▦"
                    + sFontFamily + "▦"
                    + sFontSize + "▦"
                    + sAvgH;

                // 전체
                al.Add(sAdd);
            }

            // (상세)
            foreach (ListViewItem li in lvwVisionTrans.Items)
            {
                string sTransSrc = li.SubItems[1].Text.ToString().Trim();
                // Column 18 decides whether a row may be filled; any value other than "0" or "X"
                // leaves the row untouched.
                string sApply = li.SubItems[18].Text.ToString().Trim();

                if (sApply.Equals("0") || sApply.Equals("X"))
                {
                    // There is no break after a match, so with duplicate source texts the later
                    // record's values end up in the columns that are always overwritten.
                    foreach (object o in al)
                    {
                        string[] sAdd = ((string)o).Split('▦');
                        if (sAdd.Length >= 5)
                        {
                            string sATransSrc = sAdd[0].Trim();
                            if (sTransSrc.Equals(sATransSrc))
                            {
                                string sAvgW = sAdd[1].Trim();
                                string sArrangeTxt = sAdd[2].Trim();
                                string sFontFamily = sAdd[3].Trim();
                                string sFontSize = sAdd[4].Trim();
                                string sAvgH = sAdd[5].Trim();

                                // 원래있던거
                                string sWFontFamily = li.SubItems[5].Text;
                                string sOriginalWidth = li.SubItems[10].Text;
                                string sOriginalAvgW = li.SubItems[11].Text;
                                string sOriginalAvgH = li.SubItems[12].Text;
                                string sHFontSize = li.SubItems[13].Text;

                                // Columns 5 and 10 to 13 are filled only while they still read
                                // "0", so values already there are kept. They take width, arranged
                                // text, family, size and height, in that order.
                                if (sWFontFamily.Equals("0"))
                                {
                                    li.SubItems[5].Text = sAvgW;
                                }
                                if (sOriginalWidth.Equals("0"))
                                {
                                    li.SubItems[10].Text = sArrangeTxt;
                                }
                                if (sOriginalAvgW.Equals("0"))
                                {
                                    li.SubItems[11].Text = sFontFamily;
                                }
                                if (sOriginalAvgH.Equals("0"))
                                {
                                    li.SubItems[12].Text = sFontSize;
                                }
                                if (sHFontSize.Equals("0"))
                                {
                                    li.SubItems[13].Text = sAvgH;
                                }

                                // Columns 6 and 14 to 17 take the same five values on every match,
                                // whatever they held before.
                                li.SubItems[6].Text = sAvgW;
                                li.SubItems[14].Text = sArrangeTxt;
                                li.SubItems[15].Text = sFontFamily;
                                li.SubItems[16].Text = sFontSize;
                                li.SubItems[17].Text = sAvgH;
                            }
                        }
                    }
                }
            }
        }
    }
}
