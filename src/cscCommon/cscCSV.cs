using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Loads CSV sheets into ListView controls. The file is read as EUC-KR (a byte order mark
    /// wins) and split on plain commas with no quote handling.
    /// </summary>
    class cscCSV
    {
        cscCommon common = new cscCommon();

        /// <summary>
        /// [가격업데이트1] Loads a price sheet laid out as the price list saved by [엑셀다운]
        /// (국가, 쇼핑몰, 상품코드, 상품명, 브랜드, 달러정가, 달러판매가, 원화정가, 원화판매가, ...):
        /// one row per line after a running number, so the columns fall under the list's own
        /// headers. The header line (it holds "국가") and lines of fewer than two fields are
        /// skipped. A row whose 국가 is not a two-letter kind is coloured OrangeRed but kept.
        /// A read error is returned in sMsg (empty when all went well).
        /// </summary>
        public void CSVToListView_PriceUpdate(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                List<string> lstLine = new List<string>();
                using (StreamReader rdr = new StreamReader(sFpath, Encoding.GetEncoding("euc-kr"), true))
                {
                    string sLine;
                    while ((sLine = rdr.ReadLine()) != null)
                    {
                        lstLine.Add(sLine);
                    }
                }

                int iCnt = 0;
                foreach (string sData in lstLine)
                {
                    if (sData.IndexOf("국가") > -1)
                    {
                        continue;
                    }

                    string[] arrData = sData.Split(',');
                    if (arrData.Length < 2)
                    {
                        continue;
                    }

                    iCnt++;
                    ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                    for (int i = 0; i < arrData.Length; i++)
                    {
                        string sValue = arrData[i].Trim();
                        if (i == 0 && (common.IsNumeric(sValue) || sValue.Length != 2))
                        {
                            lvi.BackColor = Color.OrangeRed;
                        }
                        lvi.SubItems.Add(sValue);
                    }
                    lvi.Checked = bChecked;
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                if (ex is IOException)
                {
                    sb.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                }
                sb.Append(ex.Message);
                sMsg = sb.ToString();
            }
        }
    }
}
