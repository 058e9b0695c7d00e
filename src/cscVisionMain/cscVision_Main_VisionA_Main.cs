/*
 * Fills lvwMain with one row per ▦-separated line of the main OCR text, numbered from 1, skipping
 * empty lines. Every space is removed so that the combine step can compare each line with its
 * joined fragments.
 */
using System;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_VisionA_Main
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #region ==VisonA Main==
        public void DisplayVisionA_Main(string sValue, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            int IntRow = 0;

            var strSplit = sValue.Split('▦');

            foreach (var strLine2 in strSplit)
            {
                if (strLine2 != null && strLine2.Length >= 1)
                {
                    string valueNew2 = strLine2.Replace(" ", string.Empty);
                    IntRow++;
                    ListViewItem item = lvwMain.Items.Add(IntRow.ToString());
                    item.SubItems.Add(valueNew2);
                }
            }
        }
        #endregion


    }
}
