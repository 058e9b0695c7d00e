/*
 * Loads a comma-separated text file, read as EUC-KR, into a WinForms ListView in one of two
 * layouts that share the same reading and error handling. Each method clears the list and buffers
 * every line. It drops lines holding either of two Korean keywords, strips double quotes and
 * backslashes, then splits on commas and adds one row per line, numbered from 1. Rows missing
 * required fields stay unchecked and are painted orange, while complete rows are checked. Any
 * exception, including one from a short row, is shown through the shared message helper instead of
 * being thrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    class cscCSV_Data
    {
        cscCommon common = new cscCommon();

        cscMsgBox msgbox = new cscMsgBox();

        public void CSVToListView_OptCate(string sMallKindS, string sMallIDS, string sFpath,  ListView lvwMain, bool bChecked,out string sMsg)
        {

            sMsg = string.Empty;
            lvwMain.Items.Clear();
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("euc-kr");
                System.IO.StreamReader sr = new System.IO.StreamReader(sFpath, enc);

                string rs = string.Empty;
                ArrayList AL = new ArrayList();
                while (rs != null)
                {
                    rs = sr.ReadLine();
                    if (rs != null)
                    {
                        // A line is kept only when both keywords are absent, so a header row
                        // holding either one is dropped, and so is any data row that contains
                        // them.
                        if (rs.IndexOf("순서") <= -1 && rs.IndexOf("국가") <= -1)
                        {
                            string linebuff = rs;
                            // Quotes are removed before splitting, so a quoted field that contains
                            // a comma is still split into two fields.
                            linebuff = linebuff.Replace("\"", string.Empty);
                            linebuff = linebuff.Replace("\\", string.Empty);

                            AL.Add(linebuff);
                        }
                    }
                }
                sr.Close();

                int int1 = 0;
                foreach (var fi in AL)
                {
                    string line = (string)fi;

                    string[] ar = line.Split(new char[] { ',' });

                    // A line with fewer than two fields stops the whole load and keeps only the
                    // rows already added; a blank line does this too, since it splits into one
                    // field.
                    if (ar.Length < 2)
                    {
                        return;
                    }
                    int1++;
                    // Field 0 is never read; the view's first column shows the running counter
                    // instead. This layout needs at least 16 fields, and a line with 2 to 15
                    // raises IndexOutOfRangeException, which ends the load in the catch.
                    string label0 = ar[1].Trim();
                    string label1 = ar[2].Trim();
                    string label2 = ar[3].Trim();
                    string label3 = ar[4].Trim();
                    string label4 = ar[5].Trim();

                    string label5 = ar[6].Trim();
                    string label6 = ar[7].Trim();
                    string label7 = ar[8].Trim();
                    string label8 = ar[9].Trim();
                    string label9 = ar[10].Trim();
                    string label10 = ar[11].Trim();
                    // Fields 12 and 13 are not read; their view columns get the two length values
                    // computed below.
                    string label13 = ar[14].Trim();
                    string label14 = ar[15].Trim();
                    bool bColor = true;
                    // A blank or non-numeric first value falls back to "0" without marking the row
                    // incomplete.
                    if (label0.Length < 1 || !common.IsNumeric(label0))
                    {
                        label0 = "0";
                    }
                    // label1, label2, label3 and label7 are the required fields; if any one is
                    // empty, the row is flagged.
                    if (label1.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label2.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label3.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label7.Length < 1)
                    {
                        bColor = false;
                    }
                    // Empty label8 to label10 default to "0", and empty label5 and label6 take the
                    // mall kind and mall ID passed in; none of these defaults flags the row.
                    if (label8.Length < 1)
                    {
                        label8 = "0";
                    }
                    if (label9.Length < 1)
                    {
                        label9 = "0";
                    }
                    if (label10.Length < 1)
                    {
                        label10 = "0";
                    }
                    if (label5.Length < 1)
                    {
                        label5 = sMallKindS;
                    }
                    if (label6.Length < 1)
                    {
                        label6 = sMallIDS;
                    }

                    // These columns hold character counts, not text: a label3 of "Blue Shirt"
                    // shows as 10.
                    string strNam = label3.Length.ToString();
                    string strEdescLen = label4.Length.ToString();
                    // Subitems map to columns by index, so this order must match the ListView's
                    // columns: counter, label0 to label10, the two lengths, then label13 and
                    // label14.
                    ListViewItem itm1 = lvwMain.Items.Add(int1.ToString());
                    itm1.SubItems.Add(label0);
                    itm1.SubItems.Add(label1);
                    itm1.SubItems.Add(label2);
                    itm1.SubItems.Add(label3);
                    itm1.SubItems.Add(label4);
                    itm1.SubItems.Add(label5);
                    itm1.SubItems.Add(label6);
                    itm1.SubItems.Add(label7);
                    itm1.SubItems.Add(label8);
                    itm1.SubItems.Add(label9);
                    itm1.SubItems.Add(label10);
                    itm1.SubItems.Add(strNam);
                    itm1.SubItems.Add(strEdescLen);
                    itm1.SubItems.Add(label13);
                    itm1.SubItems.Add(label14);
                    // Complete rows are pre-checked; incomplete ones keep the default unchecked
                    // state and are highlighted orange.
                    if (bColor == true)
                    {
                        itm1.Checked = true;
                    }
                    else
                    {
                        itm1.BackColor = System.Drawing.Color.Orange;
                    }

                }

            }
            catch (Exception ex)
            {
                string sMsgbuff = ex.ToString();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // When the exception text contains the Korean phrase for "in use", a banner asking
                // the user to close the open document and retry is placed above the full exception
                // text.
                if (sMsgbuff.IndexOf("사용 중") > -1)
                {
                    sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sb.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }                
                sb.AppendLine(sMsgbuff);
                string sMsg2 = sb.ToString();
                // sMsg stays empty even on error; the failure reaches the user only through this
                // box.
                msgbox.Infomation("오류가 발생하였습니다.:" + sMsg2, "오류발생");
            }
        }


        /// <summary>
        /// Uses the same reading, filtering and error handling as the method above, with a shorter
        /// layout of seven fields after the unread first one.
        /// </summary>
        public void CSVToListView_PnameAdd(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {

            sMsg = string.Empty;
            lvwMain.Items.Clear();
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("euc-kr");
                System.IO.StreamReader sr = new System.IO.StreamReader(sFpath, enc);

                string rs = string.Empty;
                ArrayList AL = new ArrayList();
                while (rs != null)
                {
                    rs = sr.ReadLine();
                    if (rs != null)
                    {
                        if (rs.IndexOf("순서") <= -1 && rs.IndexOf("국가") <= -1)
                        {
                            string linebuff = rs;
                            linebuff = linebuff.Replace("\"", string.Empty);
                            linebuff = linebuff.Replace("\\", string.Empty);

                            AL.Add(linebuff);
                        }
                    }
                }
                sr.Close();

                int int1 = 0;
                foreach (var fi in AL)
                {
                    string line = (string)fi;

                    string[] ar = line.Split(new char[] { ',' });

                    // As above, fewer than two fields ends the whole load; this layout needs at
                    // least 8 fields, and a line with 2 to 7 throws into the catch.
                    if (ar.Length < 2)
                    {
                        return;
                    }
                    int1++;
                    string label0 = ar[1].Trim();
                    string label1 = ar[2].Trim();
                    string label2 = ar[3].Trim();
                    string label3 = ar[4].Trim();
                    string label4 = ar[5].Trim();

                    string label5 = ar[6].Trim();
                    string label6 = ar[7].Trim();

                    bool bColor = true;
                    // The required fields here are label0 to label3 and label5, while label4 and
                    // label6 may be empty; label0 gets no numeric default in this layout.
                    if (label0.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label1.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label2.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label3.Length < 1)
                    {
                        bColor = false;
                    }
                    if (label5.Length < 1)
                    {                        
                        bColor = false;
                    }
                    
                    ListViewItem itm1 = lvwMain.Items.Add(int1.ToString());
                    itm1.SubItems.Add(label0);
                    itm1.SubItems.Add(label1);
                    itm1.SubItems.Add(label2);
                    itm1.SubItems.Add(label3);
                    itm1.SubItems.Add(label4);
                    itm1.SubItems.Add(label5);
                    itm1.SubItems.Add(label6);

                    // Six empty subitems fill the trailing columns, giving each row 14 subitems
                    // including the counter, against 16 in the other layout.
                    itm1.SubItems.Add(string.Empty);
                    itm1.SubItems.Add(string.Empty);
                    itm1.SubItems.Add(string.Empty);
                    itm1.SubItems.Add(string.Empty);
                    itm1.SubItems.Add(string.Empty);
                    itm1.SubItems.Add(string.Empty);
                    if (bColor == true)
                    {
                        itm1.Checked = true;
                    }
                    else
                    {
                        itm1.BackColor = System.Drawing.Color.Orange;
                    }

                }

            }
            catch (Exception ex)
            {
                string sMsgbuff = ex.ToString();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // This adds the same in-use banner as the other method.
                if (sMsgbuff.IndexOf("사용 중") > -1)
                {
                    sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sb.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }
                sb.AppendLine(sMsgbuff);
                string sMsg2 = sb.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + sMsg2, "오류발생");
            }
        }




    }
}
