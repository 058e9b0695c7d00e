/*
 * Loads comma-separated text files into WinForms ListView controls, and writes the checked
 * ListView rows back out as comma-separated text. Each CSVToListView_* method clears the target
 * list and reads the whole file as EUC-KR into an ArrayList. It may drop header lines by searching
 * for a marker word, then splits each line on plain commas with no quote handling. For each row it
 * adds one ListViewItem whose first cell is a 1-based running counter and whose sub-items are the
 * chosen fields, sometimes cleaned or filled from parameters. Exceptions raised while loading are
 * caught and shown through the msgbox helper, so the caller is left with whatever rows were added
 * before the failure. ArrangeTxt_CSV and ArrangeListView clean cell text for some loaders, and the
 * two ListViewToCSV methods join the checked rows with commas and pass the text, with a
 * timestamped title, to the notepad helper.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace WelraLix.garvanexCommon
{
    class garvanexCSV
    {
        /// <summary>
        /// Helper instance used here only for its IsNumeric checks, in the brand-code, main-data,
        /// short-name and price-update loaders.
        /// </summary>
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        /// <summary>
        /// Used only through GetMallIDOnly, which rewrites the mall ID argument in place before the
        /// two main-data loaders read their files.
        /// </summary>
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        /// <summary>
        /// Every loader reports caught exceptions through its Infomation method, and
        /// CSVToListView_CateUp also uses it for its format warning.
        /// </summary>
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        /// <summary>
        /// Receives the finished comma-separated text and its title from both ListViewToCSV
        /// methods.
        /// </summary>
        private cscCommon.cscNotepad notepad = new cscCommon.cscNotepad();

        /// <summary>
        /// Strips every comma from the value in place, so the cell cannot split into extra fields
        /// when the row is later joined with commas; for example "1,200" becomes "1200". Only
        /// CSVToListView_OnlyMain calls it.
        /// </summary>
        public void ArrangeTxt_CSV(ref string sValue)
        {
            sValue = sValue.Replace(",", string.Empty);
        }

        /// <summary>
        /// Loads rows into lvwMain and drops any line that contains the order-column header word.
        /// Field 0 of each row is ignored; fields 1 to 11 are trimmed and added after the counter
        /// cell, and every row is checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_00Copy(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            // Clearing comes before the try block, so after any failure the list holds only rows
            // from this load that were added before the failure, never leftovers from an earlier
            // load.
            lvwMain.Items.Clear();

            try
            {
                // The file is decoded as EUC-KR, so Korean text in a file saved in another
                // encoding, such as UTF-8, comes through garbled instead of raising an error.
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                // Each pass reads one line, and the loop ends on the null that ReadLine returns at
                // end of file; all lines are buffered and the reader is closed before any ListView
                // work starts.
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    // A line is skipped if it contains the header word anywhere, not only at its
                    // start, so a data line whose text includes that word is dropped as well.
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    // Split is a plain comma split with no quote handling: a quoted value such as
                    // "a,b" becomes two fields and shifts every later field one position to the
                    // right.
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // A row with fewer than 7 fields ends the whole load through return. The rows
                    // already added stay, and no later row is read even if it is valid.
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Indices up to 11 are read, so a row needs at least 12 fields; with fewer,
                    // the indexer throws and control passes to the catch block, which keeps the
                    // earlier rows in the list.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    // cnt counts only the rows actually added, so the first cell is a 1-based
                    // display number, not the line number in the file.
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;

                }
            }
            catch (Exception ex)
            {
                // The whole exception text, stack trace included, goes into the message shown to
                // the user.
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                // If the exception text contains the Korean in-use phrase, a banner asking the
                // user to close the open document and try again is placed above the exception
                // text.
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Uses the same header rule and row handling as CSVToListView_00Copy but takes thirteen
        /// value fields: fields 1 to 13 are trimmed into sub-items, and every row is checked and
        /// tinted Honeydew.
        /// </summary>
        public void CSVToListView_AutoCatePurl(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // As in the other fixed-column loaders, the first short row stops the load and
                    // keeps the rows added before it.
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Fields up to index 13 are read, so each row needs at least 14 fields; a
                    // shorter row throws here and the catch block reports it.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    string sValue12 = arrData[12].Trim();
                    string sValue13 = arrData[13].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.SubItems.Add(sValue12);
                    lv1.SubItems.Add(sValue13);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                // The catch block is the same as in every other loader: the user sees one message
                // box, and the list keeps whatever was added.
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Reads the same thirteen-field layout as CSVToListView_AutoCatePurl, in the same way:
        /// header-word lines are skipped, fields 1 to 13 become trimmed sub-items, and rows are
        /// checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_AutoCateUrl(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Like its sibling loader, this needs at least 14 fields per row, because
                    // index 13 is read unconditionally.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    string sValue12 = arrData[12].Trim();
                    string sValue13 = arrData[13].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.SubItems.Add(sValue12);
                    lv1.SubItems.Add(sValue13);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads brand-code rows whose field 1 is a record number, field 2 a mall kind, field 3 a
        /// mall ID, fields 4 and 5 two values, and fields 6 and 7 optional extras. Display text
        /// replaces codes that mean all and marks rows without a usable number as new.
        /// </summary>
        public void CSVToListView_MyCafe_BrandCode(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // Rows with fewer than 5 fields stop the load. Field 5 is still read without a
                    // check, so each row needs at least 6 fields to avoid the catch path.
                    if (nCount < 5)
                    {
                        return;
                    }

                    string sNo = arrData[1].Trim();
                    string sMallKind = arrData[2].Trim();
                    string sMallID = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    // Fields 6 and 7 default to empty and are read only when present; for example,
                    // a 7-field row fills sValue6 and leaves sValue7 empty.
                    string sValue6 = string.Empty;
                    string sValue7 = string.Empty;
                    if (nCount > 6)
                    {
                        sValue6 = arrData[6].Trim();
                    }
                    if (nCount > 7)
                    {
                        sValue7 = arrData[7].Trim();
                    }

                    // The mall kind code "00", and any mall ID that ends in "00all", are shown as
                    // the Korean word for all instead of the raw code.
                    if (sMallKind.Equals("00"))
                    {
                        sMallKind = "전체";
                    }
                    if (sMallID.EndsWith("00all"))
                    {
                        sMallID = "전체";
                    }

                    string sNoView = sNo;
                    // A record number that is not numeric, or that is exactly "0", is displayed as
                    // the Korean word for new. For example, "12" stays "12", while "", "abc" or
                    // "0" all show the same new label, because only sNoView is placed in the list.
                    if (!common.IsNumeric(sNo) || sNo.Equals("0"))
                    {
                        sNoView = "신규";
                    }

                    // Apostrophes in fields 4 and 5 become carets, the same substitution
                    // ArrangeListView applies for the main-data and mall-name loaders.
                    sValue4 = sValue4.Replace("'", "^");
                    sValue5 = sValue5.Replace("'", "^");

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sNoView);
                    lv1.SubItems.Add(sMallKind);
                    lv1.SubItems.Add(sMallID);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads ten value fields per row after dropping header-word lines: fields 1 to 10 are
        /// trimmed, and each row is checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_GoogleTransBCS(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Index 10 is read unconditionally, so each row needs at least 11 fields even
                    // though the guard above only requires 7.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Has the eleven-field layout of CSVToListView_00Copy: header-word lines are skipped,
        /// fields 1 to 11 become trimmed sub-items, and rows are checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_GoogleTransProd(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Each row needs at least 12 fields for these reads; a shorter row throws and
                    // ends the load through the catch block.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads six trimmed value fields per row. It differs from most loaders in two ways: the
        /// header test matches only lines that begin with the order word, and the check state comes
        /// from bChecked with no background colour set.
        /// </summary>
        public void CSVToListView_CafeV2_Maker(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    // StartsWith keeps a data line that merely contains the header word somewhere
                    // in its text, which the IndexOf test in other loaders would drop.
                    if (sLine != null && !sLine.StartsWith("순서"))
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // Fields 1 to 6 are read, so the 7-field minimum here exactly covers the
                    // highest index used.
                    if (nCount < 7)
                    {
                        return;
                    }

                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    // Rows take their check state from the caller instead of always being checked.
                    lv1.Checked = bChecked;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads seven trimmed value fields per row. It uses the same StartsWith header rule and
        /// caller-chosen check state as CSVToListView_CafeV2_Maker, and it also sets no background
        /// colour.
        /// </summary>
        public void CSVToListView_Replace_Main(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && !sLine.StartsWith("순서"))
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    // Index 7 is read, so a row needs at least 8 fields for all seven values.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.Checked = bChecked;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Generic loader with no header filtering, so a header line also becomes a row. Every
        /// field, including field 0, is added untrimmed after the counter, and each row gets as
        /// many cells as it has fields; for example, "a,b,c" gives cells "1", "a", "b", "c".
        /// </summary>
        public void CSVToListView(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    // Every line read is kept, blank lines included.
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // A line with no comma, a blank line included, splits into one field and ends
                    // the load here. The rows before it stay in the list and everything after it
                    // is ignored.
                    if (nCount < 2)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    for (int i = 0; i < nCount; i++)
                    {
                        string sValue = arrData[i].ToString();
                        lv1.SubItems.Add(sValue);
                        // Setting Checked inside the field loop gives the same result as setting
                        // it once, because every pass assigns the same bChecked.
                        lv1.Checked = bChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads category rows that have at least 8 fields, meaning seven commas, and silently
        /// drops shorter lines before any ListView work. The blank-placeholder word is removed from
        /// kept lines, so a category slot filled with that word keeps its position but shows as
        /// empty.
        /// </summary>
        public void CSVToListView_CateUp(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                int nValidCount = 0;
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    // Lines are filtered by field count while reading, so a header line with fewer
                    // than 8 fields never reaches the list, while a header with 8 or more fields
                    // is loaded like data.
                    if (sLine != null && sLine.Split(',').Length >= 8)
                    {
                        nValidCount++;
                        // The replacement runs on the whole line, so the placeholder word is
                        // removed wherever it appears, not only in the category fields.
                        string sLineData = sLine.Replace("빈칸", string.Empty);
                        alList.Add(sLineData);
                    }
                }

                objReader.Close();

                // If no line has the required commas, the user is warned about the seven-comma
                // format and told to type the placeholder word when the fourth category is
                // missing; the list is left empty.
                if (nValidCount < 1)
                {
                    msgbox.Infomation("등록 포맷이 맞는 상품이 존재하지 않습니다.\n컴마의 갯수(7개)를 확인해 주세요.\n분류가 3분류까지 밖에 없는 경우에는 4 분류명에 한글로 빈칸 이라고 입력해 주세요.", "형식확인");
                    return;
                }

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 2)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    // All fields of a kept row, including field 0, are added untrimmed, so each
                    // row has at least nine cells counting the counter.
                    for (int i = 0; i < nCount; i++)
                    {
                        string sValue = arrData[i].ToString();
                        lv1.SubItems.Add(sValue);
                        lv1.Checked = bChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Generic loader in which the caller chooses the header filter and whether to strip the
        /// square mark. Field 0 of each row is dropped and the remaining fields are added
        /// untrimmed.
        /// </summary>
        public void CSVToListView_V001(string sFpath, ListView lvwMain, bool bChecked, string sHeaderTxt, bool bRectRemove, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string sLineData = sData;
                    // When sHeaderTxt is empty, no line is skipped; otherwise any line that
                    // contains sHeaderTxt anywhere is skipped and does not use a counter number.
                    if (sHeaderTxt.Length <= 0 || sData.IndexOf(sHeaderTxt) <= -1)
                    {
                        // When bRectRemove is set, every square mark is removed before splitting.
                        // This is the same mark that CSVToListView_OptCode and
                        // CSVToListView_Goods_CafeV2 put in front of values that begin with zero.
                        if (bRectRemove)
                        {
                            sLineData = sLineData.Replace("■", string.Empty);
                        }

                        string[] arrData = sLineData.Split(',');
                        int nCount = arrData.Length;
                        // A kept line with no comma, such as a blank line, ends the load, leaving
                        // the earlier rows in place.
                        if (nCount < 2)
                        {
                            return;
                        }

                        cnt++;
                        ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                        // The loop starts at 1, so field 0 never appears; for example, "x,a,b"
                        // gives cells "1", "a", "b".
                        for (int i = 1; i < nCount; i++)
                        {
                            string sValue = arrData[i].ToString();
                            lv1.SubItems.Add(sValue);
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads price rows and skips empty lines and lines that contain the order or country
        /// header words. All fields after field 0 are added untrimmed, and rows use bChecked and a
        /// Honeydew tint.
        /// </summary>
        public void CSVToListView_PriceProfit(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    // Blank lines are skipped here rather than stopping the load, unlike the
                    // generic loaders that end on a line with no comma.
                    if (sData.Length >= 1 && sData.IndexOf("순서") <= -1 && sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        int nCount = arrData.Length;
                        if (nCount < 2)
                        {
                            return;
                        }

                        cnt++;
                        ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                        int nIdx = 0;
                        // nIdx runs one ahead of i, so the loop reads fields 1 to nCount - 1; with
                        // 5 fields it runs for i = 0 to 3 and adds fields 1, 2, 3 and 4.
                        for (int i = 0; i < nCount - 1; i++)
                        {
                            nIdx++;
                            string sValue = arrData[nIdx].ToString();
                            lv1.SubItems.Add(sValue);
                        }
                        lv1.Checked = bChecked;
                        lv1.BackColor = Color.Honeydew;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads wide detail rows, dropping header-word lines: fields 1 to 30 are trimmed into
        /// sub-items, and each row is checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_PriceMallDetail(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Index 30 is read unconditionally, so each row needs at least 31 fields; a
                    // shorter row throws and ends the load through the catch block.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    string sValue12 = arrData[12].Trim();
                    string sValue13 = arrData[13].Trim();
                    string sValue14 = arrData[14].Trim();
                    string sValue15 = arrData[15].Trim();
                    string sValue16 = arrData[16].Trim();
                    string sValue17 = arrData[17].Trim();
                    string sValue18 = arrData[18].Trim();
                    string sValue19 = arrData[19].Trim();
                    string sValue20 = arrData[20].Trim();
                    string sValue21 = arrData[21].Trim();
                    string sValue22 = arrData[22].Trim();
                    string sValue23 = arrData[23].Trim();
                    string sValue24 = arrData[24].Trim();
                    string sValue25 = arrData[25].Trim();
                    string sValue26 = arrData[26].Trim();
                    string sValue27 = arrData[27].Trim();
                    string sValue28 = arrData[28].Trim();
                    string sValue29 = arrData[29].Trim();
                    string sValue30 = arrData[30].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.SubItems.Add(sValue12);
                    lv1.SubItems.Add(sValue13);
                    lv1.SubItems.Add(sValue14);
                    lv1.SubItems.Add(sValue15);
                    lv1.SubItems.Add(sValue16);
                    lv1.SubItems.Add(sValue17);
                    lv1.SubItems.Add(sValue18);
                    lv1.SubItems.Add(sValue19);
                    lv1.SubItems.Add(sValue20);
                    lv1.SubItems.Add(sValue21);
                    lv1.SubItems.Add(sValue22);
                    lv1.SubItems.Add(sValue23);
                    lv1.SubItems.Add(sValue24);
                    lv1.SubItems.Add(sValue25);
                    lv1.SubItems.Add(sValue26);
                    lv1.SubItems.Add(sValue27);
                    lv1.SubItems.Add(sValue28);
                    lv1.SubItems.Add(sValue29);
                    lv1.SubItems.Add(sValue30);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads brand rows and fills empty record number, mall kind and mall ID cells from
        /// defaults. The mall kind and mall ID defaults come from the parameters, with codes
        /// meaning all shown as the Korean word for all. Rows with an empty brand field are
        /// skipped, and the rest are checked and tinted Honeydew.
        /// </summary>
        public void CSVToListView_BrandFilter(string sMallKindS, string sMallIDS, string sRegistYesS, string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            string sMallKindView = sMallKindS;
            string sMallIDView = sMallIDS;
            string sRegistYes = sRegistYesS;
            // "all" and "00" for the mall kind, and "all" and "00all" for the mall ID, become the
            // display word; any other value is used as passed.
            if (sMallKindS.Equals("all") || sMallKindS.Equals("00"))
            {
                sMallKindView = "전체";
            }
            if (sMallIDS.Equals("all") || sMallIDS.Equals("00all"))
            {
                sMallIDView = "전체";
            }
            // "X", "x" and "0" are all turned into "X"; any other value is kept as given.
            if (sRegistYesS.Equals("X") || sRegistYesS.Equals("x") || sRegistYesS.Equals("0"))
            {
                sRegistYes = "X";
            }

            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // Rows with fewer than 5 fields stop the load, and field 5 is read below, so
                    // each row needs at least 6 fields.
                    if (nCount < 5)
                    {
                        return;
                    }

                    string sNo = arrData[1].Trim();
                    string sMallKind = arrData[2].Trim();
                    string sMallID = arrData[3].Trim();
                    // An empty record number is shown as "0", while empty mall kind and mall ID
                    // cells take the display defaults worked out above.
                    if (sNo.Length < 1)
                    {
                        sNo = "0";
                    }
                    if (sMallKind.Length < 1)
                    {
                        sMallKind = sMallKindView;
                    }
                    if (sMallID.Length < 1)
                    {
                        sMallID = sMallIDView;
                    }

                    // Field 4 is never read; the brand comes from field 5, and a row whose brand
                    // is empty after trimming is skipped without using a counter number.
                    string sBrand = arrData[5].Trim();
                    if (sBrand.Length >= 1)
                    {
                        // The registration flag comes from field 6 when the row has one; an empty
                        // value falls back to the sRegistYesS argument as passed.
                        if (nCount > 6)
                        {
                            sRegistYes = arrData[6].Trim();
                        }
                        if (sRegistYes.Length < 1)
                        {
                            sRegistYes = sRegistYesS;
                        }

                        // Fields 7 and 8 are optional and default to empty; for example, a 7-field
                        // row ends with two empty cells.
                        string sValue7 = string.Empty;
                        if (nCount > 7)
                        {
                            sValue7 = arrData[7].Trim();
                        }
                        string sValue8 = string.Empty;
                        if (nCount > 8)
                        {
                            sValue8 = arrData[8].Trim();
                        }

                        cnt++;
                        ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                        lv1.SubItems.Add(sNo);
                        lv1.SubItems.Add(sMallKind);
                        lv1.SubItems.Add(sMallID);
                        lv1.SubItems.Add(sBrand);
                        lv1.SubItems.Add(sRegistYes);
                        lv1.SubItems.Add(sValue7);
                        lv1.SubItems.Add(sValue8);
                        lv1.Checked = true;
                        lv1.BackColor = Color.Honeydew;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        public void CSVToListView_Copyright(string sCopyKindTxt, string sMallKindS, string sMallIDS, string sUseYesS, string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            string sMallKindView = sMallKindS;
            string sMallIDView = sMallIDS;
            string sUseYes = sUseYesS;
            if (sMallKindS.Equals("all") || sMallKindS.Equals("00"))
            {
                sMallKindView = "전체";
            }
            if (sMallIDS.Equals("all") || sMallIDS.Equals("00all"))
            {
                sMallIDView = "전체";
            }
            if (sUseYesS.Equals("X") || sUseYesS.Equals("x") || sUseYesS.Equals("0"))
            {
                sUseYes = "X";
            }

            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        // Single and double quotes are turned into carets as each line is read, so
                        // no stored field contains either quote character.
                        string sLineData = sLine.Replace("'", "^");
                        sLineData = sLineData.Replace("\"", "^");
                        // Empty lines are dropped here, so a blank line cannot reach the
                        // field-count check and end the load.
                        if (sLineData.Length >= 1)
                        {
                            alList.Add(sLineData);
                        }
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // The first row with fewer than 6 fields ends the load; indices up to 5 are
                    // read unconditionally, and 6 to 8 only when present.
                    if (nCount < 6)
                    {
                        return;
                    }

                    string sNo = arrData[1].Trim();
                    string sCopyKind = arrData[2].Trim();
                    string sMallKind = arrData[3].Trim();
                    string sMallID = arrData[4].Trim();
                    // Empty copy kind, mall kind and mall ID cells take sCopyKindTxt and the
                    // display defaults worked out above.
                    if (sCopyKind.Length < 1)
                    {
                        sCopyKind = sCopyKindTxt;
                    }
                    if (sMallKind.Length < 1)
                    {
                        sMallKind = sMallKindView;
                    }
                    if (sMallID.Length < 1)
                    {
                        sMallID = sMallIDView;
                    }

                    string sValue5 = arrData[5].Trim();
                    // The use flag is read from field 6 when present, and an empty value falls
                    // back to the sUseYesS argument.
                    if (nCount > 6)
                    {
                        sUseYes = arrData[6].Trim();
                    }
                    if (sUseYes.Length < 1)
                    {
                        sUseYes = sUseYesS;
                    }

                    string sValue7 = string.Empty;
                    if (nCount > 7)
                    {
                        sValue7 = arrData[7].Trim();
                    }
                    string sValue8 = string.Empty;
                    if (nCount > 8)
                    {
                        sValue8 = arrData[8].Trim();
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sNo);
                    lv1.SubItems.Add(sCopyKind);
                    lv1.SubItems.Add(sMallKind);
                    lv1.SubItems.Add(sMallID);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sUseYes);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    // Only a use flag exactly one character long gives a checked Honeydew row; "O"
                    // qualifies, but an empty flag or "YES" gives an unchecked Orange row.
                    if (sUseYes.Length != 1)
                    {
                        lv1.Checked = false;
                        lv1.BackColor = Color.Orange;
                    }
                    else
                    {
                        lv1.Checked = true;
                        lv1.BackColor = Color.Honeydew;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Generic loader with no header filter. It marks values in the first nine fields that
        /// begin with zero, and in every field it replaces the detailed-description wording with
        /// the product-description wording.
        /// </summary>
        public void CSVToListView_OptCode(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // A line with no comma, including a blank line, ends the load.
                    if (nCount < 2)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    int nIdx = 0;
                    for (int i = 0; i < nCount; i++)
                    {
                        nIdx++;
                        string sOrg = arrData[i].ToString();
                        string sValue = sOrg;
                        // nIdx is i + 1, so the test covers fields 0 to 8; for example, "007" in
                        // field 2 becomes the square mark followed by "007", while the same value
                        // in field 9 is left unchanged.
                        if (nIdx > 0 && nIdx < 10 && sOrg.StartsWith("0"))
                        {
                            sValue = "■" + sOrg;
                        }
                        // The detailed-description wording is replaced both without and with a
                        // space, and both forms become the same product-description wording.
                        sValue = sValue.Replace("상세설명", "상품설명");
                        sValue = sValue.Replace("상세 설명", "상품설명");
                        lv1.SubItems.Add(sValue);
                        lv1.Checked = bChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads six trimmed value fields after dropping header-word lines. Field 2 gets the same
        /// description-wording replacement as CSVToListView_OptCode, and each row is checked and
        /// tinted Honeydew.
        /// </summary>
        public void CSVToListView_OptReplace(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Indices 1 to 6 are read, which the 7-field minimum above covers exactly.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    sValue2 = sValue2.Replace("상세설명", "상품설명");
                    sValue2 = sValue2.Replace("상세 설명", "상품설명");
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads product option rows: field 1 is the mall kind, field 2 the mall ID, field 3 a
        /// value, field 4 a value, field 5 the option kind, fields 6 to 8 values, and fields 9 to
        /// 11 two dates and a use flag. Empty kind and ID cells are filled from the parameters, and
        /// rows missing a key value are tinted Orange.
        /// </summary>
        public void CSVToListView_OptCode_Prod(string sOkindS, string sMallKindS, string sMallIDS, string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            string sOkindView = sOkindS;
            // The option kind code "C" becomes the Korean word for colour and "S" the Korean word
            // for size; any other code is used as passed, including an empty one.
            if (sOkindS.Equals("C"))
            {
                sOkindView = "색상";
            }
            else if (sOkindS.Equals("S"))
            {
                sOkindView = "사이즈";
            }

            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    // Lines that contain either the order or the country header word are skipped
                    // while reading.
                    if (sLine != null && sLine.IndexOf("순서") <= -1 && sLine.IndexOf("국가") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // Rows with fewer than 6 fields stop the load, but index 8 is read below, so a
                    // row needs at least 9 fields to avoid the catch path.
                    if (nCount < 6)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    string sMallKind = arrData[1].Trim();
                    string sMallID = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    // Apostrophes in field 3 are removed entirely, not turned into carets as in
                    // most other loaders.
                    sValue3 = sValue3.Replace("'", string.Empty);
                    string sValue4 = arrData[4].Trim();
                    string sOkind = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sDate1;
                    // Both date cells default to today's date in yyyyMMdd form, and the use flag
                    // defaults to "X", until the optional fields 9, 10 and 11 replace them.
                    string sDate2 = sDate1 = DateTime.Now.ToString("yyyyMMdd");
                    string sUseYes = "X";
                    if (nCount > 9)
                    {
                        sDate1 = arrData[9].Trim();
                    }
                    if (nCount > 10)
                    {
                        sDate2 = arrData[10].Trim();
                    }
                    if (nCount > 11)
                    {
                        sUseYes = arrData[11].Trim();
                    }

                    if (sOkind.Length < 1)
                    {
                        sOkind = sOkindView;
                    }
                    if (sMallKind.Length < 1)
                    {
                        sMallKind = sMallKindS;
                    }
                    if (sMallID.Length < 1)
                    {
                        sMallID = sMallIDS;
                    }

                    // Only "1" becomes "O"; every other value, "O" itself included, becomes "X".
                    if (sUseYes.Equals("1"))
                    {
                        sUseYes = "O";
                    }
                    else
                    {
                        sUseYes = "X";
                    }

                    // A row missing its option kind, field 3 or field 6 is still added, but tinted
                    // Orange so it stands out.
                    if (sOkind.Length < 1 || sValue3.Length < 1 || sValue6.Length < 1)
                    {
                        lv1.BackColor = Color.Orange;
                    }

                    lv1.SubItems.Add(sMallKind);
                    lv1.SubItems.Add(sMallID);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sOkind);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sDate1);
                    lv1.SubItems.Add(sDate2);
                    lv1.SubItems.Add(sUseYes);
                    lv1.Checked = bChecked;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Generic loader with no header filter that marks values in fields 0 to 8 that begin with
        /// zero, as CSVToListView_OptCode does, without the wording replacement. The check state is
        /// set once per row from bChecked.
        /// </summary>
        public void CSVToListView_Goods_CafeV2(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    // A line with no comma, including a blank line, ends the load.
                    if (nCount < 2)
                    {
                        return;
                    }

                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    int nIdx = 0;
                    for (int i = 0; i < nCount; i++)
                    {
                        nIdx++;
                        string sOrg = arrData[i].ToString();
                        string sValue = sOrg;
                        // For example, "0123" in field 0 becomes the square mark followed by
                        // "0123", while the same text in field 9 or later is left as it is.
                        if (nIdx > 0 && nIdx < 10 && sOrg.StartsWith("0"))
                        {
                            sValue = "■" + sOrg;
                        }
                        lv1.SubItems.Add(sValue);
                    }
                    lv1.Checked = bChecked;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads mall name rows, skipping lines that contain the country header word: fields 1 to 3
        /// are trimmed, cleaned with ArrangeListView and shown on a LightCyan background.
        /// </summary>
        public void CSVToListView_MallName(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    if (sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        // Rows with fewer than 4 fields are skipped silently and do not use a
                        // counter number, so, unlike the generic loaders, a blank line does not
                        // stop the load.
                        if (arrData.Length >= 4)
                        {
                            cnt++;
                            string sValue1 = arrData[1].ToString().Trim();
                            string sValue2 = arrData[2].ToString().Trim();
                            string sValue3 = arrData[3].ToString().Trim();
                            ArrangeListView(ref sValue1);
                            ArrangeListView(ref sValue2);
                            ArrangeListView(ref sValue3);
                            ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                            lv1.SubItems.Add(sValue1);
                            lv1.SubItems.Add(sValue2);
                            lv1.SubItems.Add(sValue3);
                            lv1.BackColor = Color.LightCyan;
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads main product rows into a fixed 24-cell layout. The byte length of field 10 is
        /// compared with a limit taken from sPnameLenLimit, and rows over the limit are tinted
        /// MistyRose. Empty mall kind and mall ID cells fall back to the parameters.
        /// </summary>
        public void CSVToListView_OnlyMain(string sMallKindS, string sMallIDS, string sPnameLenLimit, string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            // The limit defaults to 100 bytes and is replaced only when sPnameLenLimit passes the
            // IsNumeric check; for example, "80" sets it to 80, while "" keeps 100.
            int nLenLimit = 100;
            if (common.IsNumeric(sPnameLenLimit))
            {
                nLenLimit = int.Parse(sPnameLenLimit);
            }

            // The mall ID argument is rewritten before any row is read, so both the default and
            // the fallback mall ID below use the rewritten value.
            mallid.GetMallIDOnly(ref sMallIDS);

            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    if (sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        int nCount = arrData.Length;
                        // Rows with fewer than 4 fields are skipped silently, so blank and short
                        // lines do not stop the load.
                        if (nCount >= 4)
                        {
                            cnt++;
                            string sValue1 = arrData[1].ToString().Trim();
                            string sValue2 = arrData[2].ToString().Trim();
                            string sValue3 = arrData[3].ToString().Trim();
                            // Eight empty strings are appended so indices up to 11 always exist; a
                            // 4-field row becomes 12 entries, with fields 4 to 11 empty. nCount
                            // keeps the original count.
                            arrData = arrData.Concat(Enumerable.Repeat(string.Empty, 8)).ToArray();
                            string sValue4 = arrData[4].ToString().Trim();
                            string sValue5 = arrData[5].ToString().Trim();
                            string sValue6 = arrData[6].ToString().Trim();
                            string sValue7 = arrData[7].ToString().Trim();
                            string sValue8 = arrData[8].ToString().Trim();
                            string sValue9 = arrData[9].ToString().Trim();
                            string sValue10 = arrData[10].ToString().Trim();
                            string sValue11 = arrData[11].ToString().Trim();
                            string sRegDate = DateTime.Today.ToString("yyyyMMdd");
                            string sMallKind = sMallKindS;
                            string sMallID = sMallIDS;
                            if (nCount > 16)
                            {
                                // The registration date, mall kind and mall ID are taken from
                                // columns 16, 17 and 18. A missing column keeps today or the passed
                                // values; an empty mall kind or mall ID falls back through the
                                // checks below.
                                sRegDate = arrData[16].ToString().Trim();
                            }
                            if (nCount > 17)
                            {
                                sMallKind = arrData[17].ToString().Trim();
                            }
                            if (nCount > 18)
                            {
                                sMallID = arrData[18].ToString().Trim();
                            }

                            // A non-numeric field 1 is shown as "0", and a field 2 of exactly "0"
                            // is shown as empty.
                            if (!common.IsNumeric(sValue1))
                            {
                                sValue1 = "0";
                            }
                            if (sValue2.Equals("0"))
                            {
                                sValue2 = string.Empty;
                            }
                            if (sMallKind.Length < 1)
                            {
                                sMallKind = sMallKindS;
                            }
                            if (sMallID.Length < 1)
                            {
                                sMallID = sMallIDS;
                            }

                            string sEmpty1 = string.Empty;
                            string sEmpty2 = string.Empty;
                            string sEmpty3 = string.Empty;
                            string sEmpty4 = string.Empty;
                            string sEmpty5 = string.Empty;
                            string sEmpty6 = string.Empty;
                            string sEmpty7 = string.Empty;
                            string sEmpty8 = string.Empty;

                            // The byte count of field 10 is taken in the system default encoding,
                            // before commas are stripped, so a character that encodes to more than
                            // one byte counts more than once; under a two-byte code page, 40
                            // Korean characters count as 80.
                            int nByteCount = System.Text.Encoding.Default.GetByteCount(sValue10);
                            string sByteCount = nByteCount.ToString();

                            // Commas are removed from fields 5 to 10 and from the byte count, so
                            // these cells cannot add separators if the row is written out again.
                            ArrangeTxt_CSV(ref sValue5);
                            ArrangeTxt_CSV(ref sValue6);
                            ArrangeTxt_CSV(ref sValue7);
                            ArrangeTxt_CSV(ref sValue8);
                            ArrangeTxt_CSV(ref sValue9);
                            ArrangeTxt_CSV(ref sValue10);
                            ArrangeTxt_CSV(ref sByteCount);
                            // Commas in field 11 become slashes instead of being removed; for
                            // example, "a,b" becomes "a/b".
                            sValue11 = sValue11.Replace(",", "/");

                            // The layout is the counter, fields 1 to 11, the byte count, three
                            // empty cells, the registration date, mall kind and mall ID, and five
                            // empty cells: 24 cells in all.
                            ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                            lv1.SubItems.Add(sValue1);
                            lv1.SubItems.Add(sValue2);
                            lv1.SubItems.Add(sValue3);
                            lv1.SubItems.Add(sValue4);
                            lv1.SubItems.Add(sValue5);
                            lv1.SubItems.Add(sValue6);
                            lv1.SubItems.Add(sValue7);
                            lv1.SubItems.Add(sValue8);
                            lv1.SubItems.Add(sValue9);
                            lv1.SubItems.Add(sValue10);
                            lv1.SubItems.Add(sValue11);
                            lv1.SubItems.Add(sByteCount);
                            lv1.SubItems.Add(sEmpty1);
                            lv1.SubItems.Add(sEmpty2);
                            lv1.SubItems.Add(sEmpty3);
                            lv1.SubItems.Add(sRegDate);
                            lv1.SubItems.Add(sMallKind);
                            lv1.SubItems.Add(sMallID);
                            lv1.SubItems.Add(sEmpty4);
                            lv1.SubItems.Add(sEmpty5);
                            lv1.SubItems.Add(sEmpty6);
                            lv1.SubItems.Add(sEmpty7);
                            lv1.SubItems.Add(sEmpty8);
                            // For example, with the default limit of 100, a field 10 of 120 bytes
                            // gives MistyRose, and one of exactly 100 bytes gives LightCyan.
                            if (nByteCount > nLenLimit)
                            {
                                lv1.BackColor = Color.MistyRose;
                            }
                            else
                            {
                                lv1.BackColor = Color.LightCyan;
                            }
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads main product rows into a shorter 17-cell layout: fields 1 to 5, then the
        /// registration date, mall kind and mall ID, which can be given in fields 9, 10 and 11 and
        /// otherwise come from today's date and the parameters. It has no byte-length check; every
        /// row is LightCyan.
        /// </summary>
        public void CSVToListView_OnlyMain_PnameShort(string sMallKindS, string sMallIDS, string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            // The mall ID argument is rewritten before any row is read, so the default and the
            // fallback mall ID both use the rewritten value.
            mallid.GetMallIDOnly(ref sMallIDS);

            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    if (sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        int nCount = arrData.Length;
                        // Rows with fewer than 4 fields are skipped silently instead of ending the
                        // load.
                        if (nCount >= 4)
                        {
                            cnt++;
                            string sValue1 = arrData[1].ToString().Trim();
                            string sValue2 = arrData[2].ToString().Trim();
                            string sValue3 = arrData[3].ToString().Trim();
                            // Two empty strings are appended, so a 4-field row gains indices 4 and
                            // 5 and both read as empty.
                            arrData = arrData.Concat(Enumerable.Repeat(string.Empty, 2)).ToArray();
                            string sValue4 = arrData[4].ToString().Trim();
                            string sValue5 = arrData[5].ToString().Trim();
                            string sRegDate = DateTime.Today.ToString("yyyyMMdd");
                            string sMallKind = sMallKindS;
                            string sMallID = sMallIDS;
                            // The checks use the original nCount, so the date, kind and ID are
                            // taken from fields 9 to 11 only when the row really has them.
                            if (nCount > 9)
                            {
                                sRegDate = arrData[9].ToString().Trim();
                            }
                            if (nCount > 10)
                            {
                                sMallKind = arrData[10].ToString().Trim();
                            }
                            if (nCount > 11)
                            {
                                sMallID = arrData[11].ToString().Trim();
                            }

                            // A non-numeric field 1 is shown as "0", and a field 2 of exactly "0"
                            // is shown as empty.
                            if (!common.IsNumeric(sValue1))
                            {
                                sValue1 = "0";
                            }
                            if (sValue2.Equals("0"))
                            {
                                sValue2 = string.Empty;
                            }
                            if (sMallKind.Length < 1)
                            {
                                sMallKind = sMallKindS;
                            }
                            if (sMallID.Length < 1)
                            {
                                sMallID = sMallIDS;
                            }

                            // Fields 3 to 5 are cleaned with ArrangeListView, which turns commas
                            // into spaces and apostrophes into carets.
                            ArrangeListView(ref sValue3);
                            ArrangeListView(ref sValue4);
                            ArrangeListView(ref sValue5);

                            string sEmpty1 = string.Empty;
                            string sEmpty2 = string.Empty;
                            string sEmpty3 = string.Empty;
                            string sEmpty4 = string.Empty;
                            string sEmpty5 = string.Empty;
                            string sEmpty6 = string.Empty;
                            string sEmpty7 = string.Empty;
                            string sEmpty8 = string.Empty;

                            // The layout is the counter, fields 1 to 5, three empty cells, the
                            // registration date, mall kind and mall ID, and five empty cells: 17
                            // cells in all.
                            ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                            lv1.SubItems.Add(sValue1);
                            lv1.SubItems.Add(sValue2);
                            lv1.SubItems.Add(sValue3);
                            lv1.SubItems.Add(sValue4);
                            lv1.SubItems.Add(sValue5);
                            lv1.SubItems.Add(sEmpty1);
                            lv1.SubItems.Add(sEmpty2);
                            lv1.SubItems.Add(sEmpty3);
                            lv1.SubItems.Add(sRegDate);
                            lv1.SubItems.Add(sMallKind);
                            lv1.SubItems.Add(sMallID);
                            lv1.SubItems.Add(sEmpty4);
                            lv1.SubItems.Add(sEmpty5);
                            lv1.SubItems.Add(sEmpty6);
                            lv1.SubItems.Add(sEmpty7);
                            lv1.SubItems.Add(sEmpty8);
                            lv1.BackColor = Color.LightCyan;
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Cleans a cell in place: commas become spaces and apostrophes become carets, and runs of
        /// spaces are then shortened. Because each Replace works left to right without overlap,
        /// runs of two to four spaces become one space, while five spaces become two.
        /// </summary>
        private void ArrangeListView(ref string sValue)
        {
            sValue = sValue.Replace(",", " ");
            sValue = sValue.Replace("'", "^");
            sValue = sValue.Replace("   ", " ");
            sValue = sValue.Replace("  ", " ");
        }

        /// <summary>
        /// Loads product price rows. Lines that contain the product-code or sale-price header words
        /// are dropped while reading, and lines with the country word are dropped in the loop.
        /// Fields 1 to 4 are kept, then a registration date from field 5 or today, then today's
        /// date.
        /// </summary>
        public void CSVToListView_OpenProdPrice(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("상품코드") <= -1 && sLine.IndexOf("판매가") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    if (sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        int nCount = arrData.Length;
                        // Rows with fewer than 7 fields are skipped silently and do not use a
                        // counter number.
                        if (nCount >= 7)
                        {
                            cnt++;
                            string sValue1 = arrData[1].ToString().Trim();
                            string sValue2 = arrData[2].ToString().Trim();
                            string sValue3 = arrData[3].ToString().Trim();
                            string sValue4 = arrData[4].ToString().Trim();
                            string sDate = DateTime.Today.ToString("yyyyMMdd");
                            string sRegDate = sDate;
                            if (nCount > 5)
                            {
                                sDate = arrData[5].ToString().Trim();
                            }
                            // An empty field 5 leaves the registration date at today's date in
                            // yyyyMMdd form.
                            if (sDate.Length > 0)
                            {
                                sRegDate = sDate;
                            }
                            string sToday = DateTime.Today.ToString("yyyyMMdd");

                            ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                            lv1.SubItems.Add(sValue1);
                            lv1.SubItems.Add(sValue2);
                            lv1.SubItems.Add(sValue3);
                            lv1.SubItems.Add(sValue4);
                            lv1.SubItems.Add(sRegDate);
                            // The last cell is always today's date, whatever the file contains.
                            lv1.SubItems.Add(sToday);
                            lv1.BackColor = Color.LightCyan;
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads price update rows untrimmed, skipping lines that contain the country header word,
        /// and tints OrangeRed any row whose second field is not a two-character non-numeric value.
        /// </summary>
        public void CSVToListView_PriceUpdate(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    if (sData.IndexOf("국가") <= -1)
                    {
                        string[] arrData = sData.Split(',');
                        int nCount = arrData.Length;
                        // A kept line with no comma, such as a blank line, ends the load.
                        if (nCount < 2)
                        {
                            return;
                        }

                        cnt++;
                        ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                        int nIdx = 0;
                        for (int i = 0; i < nCount; i++)
                        {
                            nIdx++;
                            string sValue = arrData[i].ToString();
                            // nIdx is i + 1, so this tests field 1. For example, "KR" passes,
                            // while "12", which is numeric, and "KOR", which is three characters,
                            // both turn the row OrangeRed; the row is still added.
                            if (nIdx == 2)
                            {
                                if (common.IsNumeric(sValue) || sValue.Length != 2)
                                {
                                    lv1.BackColor = Color.OrangeRed;
                                }
                            }
                            lv1.SubItems.Add(sValue);
                            lv1.Checked = bChecked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Loads rows with the same thirteen-field layout as CSVToListView_AutoCatePurl:
        /// header-word lines are skipped, fields 1 to 13 are trimmed, and every row is checked and
        /// tinted Honeydew.
        /// </summary>
        public void CSVToListView_ProdDataPurl(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();

            try
            {
                System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader objReader = new StreamReader(sFpath, Enc);
                string sLine = string.Empty;
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                while (sLine != null)
                {
                    sLine = objReader.ReadLine();
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        alList.Add(sLine);
                    }
                }

                objReader.Close();

                int cnt = 0;

                foreach (string sData in alList)
                {
                    string[] arrData = sData.Split(',');
                    int nCount = arrData.Length;
                    if (nCount < 7)
                    {
                        return;
                    }

                    // Index 13 is read unconditionally, so each row needs at least 14 fields.
                    string sValue1 = arrData[1].Trim();
                    string sValue2 = arrData[2].Trim();
                    string sValue3 = arrData[3].Trim();
                    string sValue4 = arrData[4].Trim();
                    string sValue5 = arrData[5].Trim();
                    string sValue6 = arrData[6].Trim();
                    string sValue7 = arrData[7].Trim();
                    string sValue8 = arrData[8].Trim();
                    string sValue9 = arrData[9].Trim();
                    string sValue10 = arrData[10].Trim();
                    string sValue11 = arrData[11].Trim();
                    string sValue12 = arrData[12].Trim();
                    string sValue13 = arrData[13].Trim();
                    cnt++;
                    ListViewItem lv1 = lvwMain.Items.Add(cnt.ToString());
                    lv1.SubItems.Add(sValue1);
                    lv1.SubItems.Add(sValue2);
                    lv1.SubItems.Add(sValue3);
                    lv1.SubItems.Add(sValue4);
                    lv1.SubItems.Add(sValue5);
                    lv1.SubItems.Add(sValue6);
                    lv1.SubItems.Add(sValue7);
                    lv1.SubItems.Add(sValue8);
                    lv1.SubItems.Add(sValue9);
                    lv1.SubItems.Add(sValue10);
                    lv1.SubItems.Add(sValue11);
                    lv1.SubItems.Add(sValue12);
                    lv1.SubItems.Add(sValue13);
                    lv1.Checked = true;
                    lv1.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                string sTemp = ex.ToString();
                StringBuilder fStr = new StringBuilder();
                if (sTemp.IndexOf("사용 중") > -1)
                {
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    fStr.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    fStr.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }

                fStr.AppendLine(sTemp);
                string sTemp2 = fStr.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sTemp2, "오류발생");
            }
        }

        /// <summary>
        /// Writes the checked items, in list order, as comma-separated lines with no header line,
        /// and opens the text through the notepad helper. Commas inside cells become carets, so
        /// each line keeps its column count.
        /// </summary>
        public void ListViewToCSV(ListView lvwMain)
        {
            StringBuilder sbAll = new StringBuilder();
            string sText, sNow, sTitle;
            foreach (ListViewItem item in lvwMain.CheckedItems)
            {
                int nCol = 0;
                StringBuilder sbLine = new StringBuilder();
                // The loop runs Columns.Count - 1 times, starting at sub-item 0, which holds the
                // counter. With 5 columns it writes sub-items 0 to 3, and the last column is not
                // written.
                for (int i = 0; i < lvwMain.Columns.Count - 1; i++)
                {
                    // Each checked item needs at least Columns.Count - 1 sub-items; otherwise this
                    // indexer throws, and with no catch in this method the exception reaches the
                    // caller.
                    string sCell = item.SubItems[nCol].Text.ToString().Trim();
                    sCell = sCell.Replace(",", "^");
                    if (nCol > 0)
                    {
                        sbLine.Append(",");
                    }
                    sbLine.Append(sCell);
                    nCol++;
                }
                sbAll.AppendLine(sbLine.ToString());
            }

            sText = sbAll.ToString();
            // The timestamp in the title, down to the second, makes each export's title different
            // from the last.
            sNow = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            sTitle = "COSMOS_CSV_" + sNow;
            notepad.NotepadMain(sText, sTitle);
        }

        /// <summary>
        /// Writes the checked items as comma-separated lines, skipping the counter cell, with
        /// commas in cells removed rather than turned into carets, and opens the text through the
        /// notepad helper.
        /// </summary>
        public void ListViewToCSV_V001(ListView lvwMain)
        {
            StringBuilder sbAll = new StringBuilder();
            string sText, sNow, sTitle;
            foreach (ListViewItem item in lvwMain.CheckedItems)
            {
                int nCol = 0;
                StringBuilder sbLine = new StringBuilder();
                for (int i = 0; i < lvwMain.Columns.Count - 1; i++)
                {
                    if (nCol > 0)
                    {
                        sbLine.Append(",");
                    }
                    // nCol is incremented before the read, so the loop writes sub-items 1 to
                    // Columns.Count - 1; with 5 columns it writes sub-items 1 to 4, and the
                    // counter is left out.
                    nCol++;
                    string sCell = item.SubItems[nCol].Text.ToString().Trim();
                    sCell = sCell.Replace(",", string.Empty);
                    sbLine.Append(sCell);
                }
                sbAll.AppendLine(sbLine.ToString());
            }

            sText = sbAll.ToString();
            sNow = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            sTitle = "CafeBrand_" + sNow;
            notepad.NotepadMain(sText, sTitle);
        }
    }
}
