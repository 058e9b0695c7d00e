/*
 * Aligns OCR word fragments with whole text lines. DisplayVisionA_Result walks the detail rows in
 * order, appends each fragment's text to a running string and widens a running bounding box. It
 * compares the string with the main line at index intA. An exact match emits one combined row and
 * moves to the next line, and a partial match keeps accumulating. Anything else abandons the line,
 * drops the gathered text and box, and moves on. Handled detail rows are flagged "O" and colored
 * in lvwDetail.
 */
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_VisionA_Combine
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #region ==최종 리스트뷰 결합==
        public void DisplayVisionA_Result(ListView lvwMain, ListView lvwDetail, ListView lvwCombine)
        {
            lvwCombine.Items.Clear();
            ArrayList listMain = new ArrayList();
            ArrayList listDetail = new ArrayList();
            // Main lines, already stripped of spaces, in list order; intA indexes into them.
            foreach (ListViewItem item in lvwMain.Items)
            {
                string sColumn = item.SubItems[1].Text.ToString().Trim();
                listMain.Add(sColumn);
            }

            // intMin/intMax track X and intSMin/intSMax track Y for the current group. 9999999 and
            // 0 are start values that any real coordinate replaces.
            int intA = 0;
            int intMax = 0;
            int intMin = 9999999;
            int intSMax = 0;
            int intSMin = 9999999;
            StringBuilder stbText = new StringBuilder();
            foreach (ListViewItem item in lvwDetail.Items)
            {
                string Description = item.SubItems[1].Text.ToString().Trim();
                string sX1 = item.SubItems[2].Text.ToString().Trim();
                string sY1 = item.SubItems[3].Text.ToString().Trim();
                string sX2 = item.SubItems[4].Text.ToString().Trim();
                string sY2 = item.SubItems[5].Text.ToString().Trim();
                string sX3 = item.SubItems[6].Text.ToString().Trim();
                string sY3 = item.SubItems[7].Text.ToString().Trim();
                string sX4 = item.SubItems[8].Text.ToString().Trim();
                string sY4 = item.SubItems[9].Text.ToString().Trim();
                string Ones = item.SubItems[10].Text.ToString().Trim();

                // Rows already flagged "O" are skipped. DisplayVisionA_Detail writes "X", so on a
                // fresh list every row is examined.
                if (!Ones.Equals("O"))
                {
                    int X1 = 0, Y1 = 0, X2 = 0, Y2 = 0, X3 = 0, Y3 = 0, X4 = 0, Y4 = 0;
                    // A non-numeric coordinate counts as 0, so it can pull the box minimum down to
                    // 0.
                    if (common.IsNumeric(sX1))
                        X1 = int.Parse(sX1);
                    if (common.IsNumeric(sY1))
                        Y1 = int.Parse(sY1);
                    if (common.IsNumeric(sX2))
                        X2 = int.Parse(sX2);
                    if (common.IsNumeric(sY2))
                        Y2 = int.Parse(sY2);
                    if (common.IsNumeric(sX3))
                        X3 = int.Parse(sX3);
                    if (common.IsNumeric(sY3))
                        Y3 = int.Parse(sY3);
                    if (common.IsNumeric(sX4))
                        X4 = int.Parse(sX4);
                    if (common.IsNumeric(sY4))
                        Y4 = int.Parse(sY4);

                    if (intMax < X1)
                        intMax = X1;
                    if (intMax < X2)
                        intMax = X2;
                    if (intMax < X3)
                        intMax = X3;
                    if (intMax < X4)
                        intMax = X4;

                    if (intMin > X1)
                        intMin = X1;
                    if (intMin > X2)
                        intMin = X2;
                    if (intMin > X3)
                        intMin = X3;
                    if (intMin > X4)
                        intMin = X4;

                    if (intSMax < Y1)
                        intSMax = Y1;
                    if (intSMax < Y2)
                        intSMax = Y2;
                    if (intSMax < Y3)
                        intSMax = Y3;
                    if (intSMax < Y4)
                        intSMax = Y4;

                    if (intSMin > Y1)
                        intSMin = Y1;
                    if (intSMin > Y2)
                        intSMin = Y2;
                    if (intSMin > Y3)
                        intSMin = Y3;
                    if (intSMin > Y4)
                        intSMin = Y4;

                    string sX = intMin.ToString();
                    string sY = intSMin.ToString();
                    string sWidth = intMax.ToString();
                    string sHeight = intSMax.ToString();

                    // The running text joins fragments with no separator, which is why the main
                    // lines have their spaces removed.
                    stbText.Append(Description);
                    string sText = stbText.ToString();

                    int intValue = 0;
                    // Only the entry where intValue equals intA is compared. Once intA has passed
                    // the last main line nothing matches, and the remaining rows stay unflagged.
                    foreach (string t in listMain)
                    {
                        if (intValue == intA)
                        {
                            // Example with main lines "AB","C" and fragments "A","B","C": "A" is
                            // contained in "AB" and turns Honeydew. "A"+"B" then equals "AB" and
                            // emits row 1, and "C" matches the second line and emits row 2.
                            if (t.Equals(sText))
                            {
                                intA++;
                                stbText = new StringBuilder();

                                item.SubItems[10].Text = "O";
                                item.BackColor = System.Drawing.Color.YellowGreen;

                                intValue++;
                                // intValue was just advanced past the matched index, so the row
                                // number is the line's 1-based position. The columns are text, min
                                // X, max X, min Y and max Y, which the result step turns into
                                // width and height.
                                ListViewItem item2 = lvwCombine.Items.Add(intValue.ToString());
                                item2.SubItems.Add(sText);
                                item2.SubItems.Add(sX);
                                item2.SubItems.Add(sWidth);
                                item2.SubItems.Add(sY);
                                item2.SubItems.Add(sHeight);
                                intMax = 0; intMin = 9999999; intSMax = 0; intSMin = 9999999;
                                break;
                            }
                            else
                            {
                                if (t.IndexOf(sText) > -1)
                                {
                                    item.SubItems[10].Text = "O";
                                    item.BackColor = System.Drawing.Color.Honeydew;
                                }
                                else
                                {
                                    // Neither equal nor contained: the line is given up, and the
                                    // current fragment's text and box are dropped. The next
                                    // fragment starts against the following line.
                                    intA++;
                                    stbText = new StringBuilder();

                                    item.SubItems[10].Text = "O";
                                    item.BackColor = System.Drawing.Color.LightPink;
                                    intMax = 0; intMin = 9999999; intSMax = 0; intSMin = 9999999;
                                    break;
                                }
                            }
                        }
                        intValue++;
                    }
                }
            }
        }
        #endregion
    }
}
