using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Excel (.xlsx) files of the lists: a list saved as a sheet, a sheet read back as a table.
    /// </summary>
    class cscExcel
    {
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Asks where to save and writes the list to a sheet named sSheetName: a header row of the
        /// column texts, then one row per list row (only the checked rows when bCheckedYes),
        /// columns 0 to iColCnt-1.
        /// </summary>
        public void ExcelListViewMain(ListView lvw, string sFileName, string sSheetName, bool bCheckedYes, int iColCnt)
        {
            ExcelListViewSave(lvw, sFileName, sSheetName, bCheckedYes, 0, iColCnt);
        }

        /// <summary>
        /// As ExcelListViewMain, without column 0 (the row number).
        /// </summary>
        public void ExcelListViewMain_NoNum(ListView lvw, string sFileName, string sSheetName, bool bCheckedYes, int iColCnt)
        {
            ExcelListViewSave(lvw, sFileName, sSheetName, bCheckedYes, 1, iColCnt);
        }

        private void ExcelListViewSave(ListView lvw, string sFileName, string sSheetName, bool bCheckedYes, int iColStart, int iColCnt)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 파일 (*.xlsx)|*.xlsx";
            sfd.FileName = sFileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string sPath = sfd.FileName;
            try
            {
                int iColEnd = Math.Min(iColCnt, lvw.Columns.Count);
                using (XLWorkbook wb = new XLWorkbook())
                {
                    IXLWorksheet ws = wb.Worksheets.Add(sSheetName);
                    int iRow = 1;
                    for (int i = iColStart; i < iColEnd; i++)
                    {
                        ws.Cell(iRow, i - iColStart + 1).Value = lvw.Columns[i].Text;
                    }
                    foreach (ListViewItem lvi in lvw.Items)
                    {
                        if (bCheckedYes && lvi.Checked == false) continue;
                        iRow++;
                        for (int i = iColStart; i < iColEnd; i++)
                        {
                            string sText = i < lvi.SubItems.Count ? lvi.SubItems[i].Text : string.Empty;
                            ws.Cell(iRow, i - iColStart + 1).Value = sText;
                        }
                    }
                    wb.SaveAs(sPath);
                    msgbox.Infomation((iRow - 1).ToString() + "건을 저장했습니다.\n" + sPath, "엑셀저장");
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("엑셀저장:" + sPath, ex, true);
            }
        }

        /// <summary>
        /// Reads the sheet sSheetName: its first used row gives the column names, every further
        /// row a table row of texts. A missing file or sheet leaves the table empty and says why
        /// in dberrchk (empty when all went well).
        /// </summary>
        public DataTable ExcelReadWithSheetName(string fileName, string sSheetName, out string dberrchk)
        {
            dberrchk = string.Empty;
            DataTable dt = new DataTable(sSheetName);
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (XLWorkbook wb = new XLWorkbook(fs))
                {
                    IXLWorksheet ws;
                    if (wb.Worksheets.TryGetWorksheet(sSheetName, out ws) == false)
                    {
                        dberrchk = "엑셀파일에 [" + sSheetName + "] 시트가 없습니다.";
                        return dt;
                    }
                    IXLRange rng = ws.RangeUsed();
                    if (rng == null)
                    {
                        return dt;
                    }
                    int iColCnt = rng.ColumnCount();
                    IXLRangeRow rowHead = rng.FirstRow();
                    for (int i = 1; i <= iColCnt; i++)
                    {
                        string sName = rowHead.Cell(i).GetFormattedString().Trim();
                        if (sName.Length < 1 || dt.Columns.Contains(sName))
                        {
                            sName = "Column" + i;
                        }
                        dt.Columns.Add(sName, typeof(string));
                    }
                    foreach (IXLRangeRow row in rng.Rows().Skip(1))
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 1; i <= iColCnt; i++)
                        {
                            dr[i - 1] = row.Cell(i).GetFormattedString();
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                dberrchk = "엑셀파일 읽기 오류 : " + ex.Message;
            }
            return dt;
        }
    }
}
