/*
 * Fills a mall ListView with twenty fixed key-stock mall rows, each stamped with today's date.
 */
using System;

namespace WelraLix.cscBestProd
{
    class cscBestProdStock
    {
        #region 중점물류 중점쇼핑몰
        public void DisplyBestStockMall(System.Windows.Forms.ListView lvwMall)
        {
            // Existing rows are removed, so calling this again yields exactly twenty rows.
            lvwMall.Items.Clear();
            int iRow = 0;
            for (int i = 0; i < 20; i++)
            {
                iRow++;
                string sRowIndex = iRow.ToString();
                // The ID is padded to three digits. Row 1 gives best001, row 9 gives best009, row
                // 10 gives best010 and row 20 gives best020.
                string sMallID = "best00" + sRowIndex;
                if (iRow > 9)
                {
                    sMallID = "best0" + sRowIndex;
                }
                string sKind = "BS"; //중점 물류
                string sSetting1 = "about:blank";
                string sSetting2 = "O";
                string sSetting3 = string.Empty;
                string sSetting4 = string.Empty;
                // The date is written as eight digits: year, month, day.
                string sSetting5 = DateTime.Today.ToString("yyyyMMdd");

                System.Windows.Forms.ListViewItem li = lvwMall.Items.Add(iRow.ToString());
                li.SubItems.Add(sMallID);
                li.SubItems.Add(sKind);
                li.SubItems.Add(sSetting1);
                li.SubItems.Add(sSetting2);
                li.SubItems.Add(sSetting3);
                li.SubItems.Add(sSetting4);
                li.SubItems.Add(sSetting5);
            }
        }
        #endregion

    }
}
