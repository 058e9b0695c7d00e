/*
 * Parses the detail part of the OCR response into one lvwDetail row per word. Each row holds the
 * description text, its four corner coordinates x1,y1 to x4,y4, and an "X" flag that the combine
 * step later changes to "O".
 */
using WelraLix.cscTakeCommon;
using System;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_VisionA_Detail
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #region ==VisonA Detail==
        public void DisplayVisionA_Detail(string sValue, ListView lvwDetail)
        {
            lvwDetail.Items.Clear();
            int IntRow = 0;
            // A ▦ is put before every description marker and the text is split there. The piece
            // before the first marker lacks the prefix and is skipped, as is any piece cut at a ▦
            // already present in the text.
            var strSplit = sValue.Replace("'description':", "▦'description':").Split('▦');
            foreach (var strLine2 in strSplit)
            {
                if (strLine2 != null && strLine2.Length >= 1 && strLine2.StartsWith("'description':"))
                {
                    var strVisionMain = tcommon.StartEnd(strLine2, "'description': '", "'");
                    // Stripping spaces, braces, quotes, colons and the letters x and y turns "{
                    // 'x': 10, 'y': 20 }, { 'x': 30, 'y': 20 }" into "10,20,30,20".
                    string[] LineItems = tcommon.StartEnd(strLine2, "'vertices': [", "]")
                                                .Replace(" ", string.Empty)
                                                .Replace("{", string.Empty)
                                                .Replace("}", string.Empty)
                                                .Replace("'", string.Empty)
                                                .Replace(":", string.Empty)
                                                .Replace("x", string.Empty)
                                                .Replace("y", string.Empty)
                                                .Split(',');

                    // A polygon yielding fewer than eight values adds no row, and values past the
                    // eighth are ignored.
                    if (LineItems.Length >= 8)
                    {
                        string x1 = LineItems[0].Trim();
                        string y1 = LineItems[1].Trim();
                        string x2 = LineItems[2].Trim();
                        string y2 = LineItems[3].Trim();
                        string x3 = LineItems[4].Trim();
                        string y3 = LineItems[5].Trim();
                        string x4 = LineItems[6].Trim();
                        string y4 = LineItems[7].Trim();

                        // Row numbers count only the rows added, starting at 1.
                        IntRow++;
                        ListViewItem item5 = lvwDetail.Items.Add(IntRow.ToString());
                        item5.SubItems.Add(strVisionMain);
                        item5.SubItems.Add(x1);
                        item5.SubItems.Add(y1);
                        item5.SubItems.Add(x2);
                        item5.SubItems.Add(y2);
                        item5.SubItems.Add(x3);
                        item5.SubItems.Add(y3);
                        item5.SubItems.Add(x4);
                        item5.SubItems.Add(y4);
                        item5.SubItems.Add("X");
                    }
                }
            }
        }
        #endregion
    }
}
