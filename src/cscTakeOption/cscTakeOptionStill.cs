/*
 * Merges color-option images into the still-image list view when cscTakeOptionStillSetting allows
 * it for the current login. ColorImgToStill collects image URLs from twelve columns of each color
 * row and copies out the current still URLs. It then clears the still list and refills it with
 * color images first and stills second. CheckNew drops repeats, and rows are renumbered from 1.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;


namespace WelraLix.cscTakeOption
{
    class cscTakeOptionStill
    {
        private cscTakeOptionStillSetting toptionstillsetting = new cscTakeOptionStillSetting();

        public void ColorImgToStill(string sMallKind, string sMallID, ListView lvwColor, ListView lvwStill)
        {
            if (!toptionstillsetting.ColorImgToStillYes(sMallKind, sMallID)) return;

            // Sized for the worst case of twelve images per color row; slots that are never filled
            // stay null.
            string[] saColor = new string[lvwColor.Items.Count * 12];
            int iCountColor = 0;

            foreach (ListViewItem LviColor in lvwColor.Items)
            {
                //1부터 12까지 이미지
                int iColor = 3;
                // Reads subitems 3 to 14, so every color row needs at least 15 subitems.
                for (int j = 0; j < 12; j++)
                {
                    string sColorImg = LviColor.SubItems[iColor].Text.ToString();
                    iColor++;

                    // Only text containing "ttp" counts as an image URL, so blank or plain cells
                    // are skipped.
                    if (sColorImg.IndexOf("ttp") > -1)
                    {
                        saColor[iCountColor] = sColorImg;
                        iCountColor++;
                    }
                }
            }

            // The stills are copied out here because the list is cleared next, and the rebuilt
            // list must still contain them.
            string[] saStill = new string[lvwStill.Items.Count];
            int iCountStill = 0;
            foreach (ListViewItem LviStill in lvwStill.Items)
            {
                string sStillImg = LviStill.SubItems[1].Text.ToString();
                saStill[iCountStill] = sStillImg;

                iCountStill++;
            }

            //밀어넣기 초기화
            lvwStill.Items.Clear();

            int inCount = iCountColor + iCountStill;
            int j2 = 0;
            string[] saResult = new string[inCount];

            foreach (string sImg in saColor)
            {
                // Color URLs are packed from index 0, so the first null marks the end of the
                // collected data.
                if (sImg == null || sImg.Length <= 0) break;

                // Color images are added before stills, so a URL found in both places takes its
                // position from the color rows.
                if (CheckNew(sImg, saResult))
                {
                    saResult[j2] = sImg;
                    j2++;
                }
            }

            foreach (string sImg in saStill)
            {
                if (sImg == null || sImg.Length <= 0) break;

                if (CheckNew(sImg, saResult))
                {
                    saResult[j2] = sImg;
                    j2++;
                }
            }

            int iDisplay = 0;
            // saResult is sized before duplicates are removed, so the loop stops at the first
            // unused null slot after the filled part.
            foreach (string sImg in saResult)
            {
                if (sImg == null) break;
                iDisplay = iDisplay + 1;
                lvwStill.Items.Add(iDisplay.ToString()).SubItems.Add(sImg);
            }

        }

        /// <summary>
        /// Scans asResult from the start and stops at the first null or empty slot, because results
        /// are packed from index 0. It returns false as soon as an equal string appears. For
        /// example, with ["a","b",null], "b" gives false and "c" gives true.
        /// </summary>
        private bool CheckNew(string sImg, string[] asResult)
        {
            bool result = true;

            foreach (string So1 in asResult)
            {
                if (So1 == null || So1.Length <= 0) break;

                if (sImg.Equals(So1))
                {
                    result = false;
                    return result;
                }
            }

            return result;
        }




    }
}
