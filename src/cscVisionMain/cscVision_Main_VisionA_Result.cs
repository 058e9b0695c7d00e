/*
 * Converts combined rows into final result rows of text, x, y, width and height, renumbered from
 * 1. Only rows whose cleaned text fails the IszEngNumeric_Char check are kept.
 */
using WelraLix.cscCommon;
using System;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_VisionA_Result
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscText text = new cscCommon.cscText();

        #region ==[비전]최종 리스트뷰 표시하기==
        public void DisplayVisionA_Result(ListView lvwCombine, ListView lvwResult)
        {
            lvwResult.Items.Clear();

            int intRow = 0;

            foreach (ListViewItem item in lvwCombine.Items)
            {
                // Column order from the combine step: 1 text, 2 min X, 3 max X, 4 min Y, 5 max Y.
                string Text = item.SubItems[1].Text.ToString().Trim();
                string sX = item.SubItems[2].Text.ToString().Trim();
                string sWidth = item.SubItems[3].Text.ToString().Trim();
                string sY = item.SubItems[4].Text.ToString().Trim();
                string sHeight = item.SubItems[5].Text.ToString().Trim();

                // Non-numeric values count as 0.
                int intX = 0, intWidth = 0, intY = 0, intHeight = 0;

                if (common.IsNumeric(sX))
                    intX = int.Parse(sX);
                if (common.IsNumeric(sWidth))
                    intWidth = int.Parse(sWidth);
                if (common.IsNumeric(sY))
                    intY = int.Parse(sY);
                if (common.IsNumeric(sHeight))
                    intHeight = int.Parse(sHeight);

                // The combine step stored the maxima in the width and height columns, so size is
                // max minus min: X 10 and max X 60 give width 50.
                int width = intWidth - intX;
                int height = intHeight - intY;

                string suWidth = width.ToString();
                string suHeight = height.ToString();

                // Cleaning works on a copy, so the result row keeps the original text.
                string sText = Text;
                text.SpecialCharClear_CN(ref sText);
                if (!common.IszEngNumeric_Char(sText))
                {
                    intRow++;
                    ListViewItem item2 = lvwResult.Items.Add(intRow.ToString());
                    item2.SubItems.Add(Text);
                    item2.SubItems.Add(sX);
                    item2.SubItems.Add(sY);
                    item2.SubItems.Add(suWidth);
                    item2.SubItems.Add(suHeight);
                }
            }
        }
        #endregion
    }
}
