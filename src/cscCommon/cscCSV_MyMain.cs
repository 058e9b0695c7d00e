/*
 * Loads an EUC-KR encoded comma-separated file into a WinForms ListView, adding one checked,
 * Honeydew-colored row per data line. Both methods run the same steps. They clear the list, read
 * every line into memory while dropping lines that contain 순서, split each line on commas, and copy
 * the fields from index 1 onward as sub-items after a running row number; field 0 is never read.
 * They differ only in the required field count, 12 or 16, and so in how many sub-items each row
 * gets. Read and parse failures are caught and shown through the shared msgbox field rather than
 * thrown, and sMsg is always left empty.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using WelraLix.cscDB;

namespace WelraLix.cscCommon
{
    class cscCSV_MyMain
    {
        cscCommon common = new cscCommon();
        /// <summary>
        /// Both loaders use this to show the error text when reading or parsing fails.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();
        cscMallID mallid = new cscMallID();
        cscNotepad notepad = new cscNotepad();

        #region CSV > ListView로 변환하기
        /// <summary>
        /// Each data line needs at least 12 comma-separated fields; fields 1 to 11 become sub-items
        /// 1 to 11 in file order.
        /// </summary>
        public void CSVToListView_00Copy(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            // The list is cleared before the file is opened, so a file that cannot be read leaves
            // the list empty.
            lvwMain.Items.Clear();
            try
            {
                Encoding euckrKR = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader sr = new StreamReader(sFpath, euckrKR);
                string sLine = string.Empty;
                ArrayList arrText = new ArrayList();
                // The whole file is read into memory first; the loop ends when ReadLine returns
                // null at end of file.
                while (sLine != null)
                {
                    sLine = sr.ReadLine(); //CSV 한 줄씩 읽기
                    // Any line containing 순서 anywhere is skipped, not only a first header line.
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        arrText.Add(sLine); //배열에 한 줄씩 넣기                  
                    }
                }
                sr.Close();
                foreach (string sItem in arrText) //배열을 한 줄씩 검색하기
                {
                    // This is a plain comma split: quotes get no special meaning, so a field
                    // holding a comma becomes two fields and shifts the rest.
                    string[] arrUser = sItem.Split(',');
                    // A short line returns from the whole method, so that line and every later
                    // line are not loaded, while rows added before it stay in the list.
                    if (arrUser.Length < 12) { return; }
                    string sMall = arrUser[1].Trim();
                    string sImgName = arrUser[2].Trim();
                    string sColorKind = arrUser[3].Trim();
                    string sColorText = arrUser[4].Trim();
                    string sFpath2 = arrUser[5].Trim();
                    string sFname2 = arrUser[6].Trim();
                    string sImgDegr = arrUser[7].Trim();
                    string sProductPriceM = arrUser[8].Trim();
                    string sSquare = arrUser[9].Trim();
                    string sNSpace = arrUser[10].Trim();
                    string sBrightness = arrUser[11].Trim();
                    // Count plus one numbers rows from 1. With 3 rows already listed, the new
                    // row's first column is "4".
                    int iCnt = int.Parse(lvwMain.Items.Count.ToString());
                    iCnt++;

                    ListViewItem lvi = lvwMain.Items.Add((iCnt).ToString());
                    lvi.SubItems.Add(sMall);
                    lvi.SubItems.Add(sImgName);                 

                    lvi.SubItems.Add(sColorKind);
                    lvi.SubItems.Add(sColorText);

                    lvi.SubItems.Add(sFpath2);
                    lvi.SubItems.Add(sFname2);

                    lvi.SubItems.Add(sImgDegr);
                    lvi.SubItems.Add(sProductPriceM);
                    lvi.SubItems.Add(sSquare);
                    lvi.SubItems.Add(sNSpace);
                    lvi.SubItems.Add(sBrightness);
                    lvi.Checked = true;
                    lvi.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                #region Excel 오류
                string Msg = ex.ToString();
                StringBuilder sbMsg = new StringBuilder();
                // The banner asking to close the open document is added only when the exception
                // text contains 사용 중. The full exception text follows in every case.
                if (Msg.IndexOf("사용 중") > -1)
                {
                    sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sbMsg.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

                }
                sbMsg.AppendLine(Msg);
                string Msg1 = sbMsg.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + Msg1, "오류발생");
                #endregion
            }
        }
        #endregion          

        #region CSV > ListView로 변환하기 : 마이쇼핑몰 수정하기
        /// <summary>
        /// This runs the same flow as CSVToListView_00Copy, but each line needs at least 16 fields,
        /// and fields 12 to 15 become four extra sub-items after the brightness column.
        /// </summary>
        public void CSVToListView_ProdProt_MyShop(string sFpath, ListView lvwMain, bool bChecked, out string sMsg)
        {
            sMsg = string.Empty;
            lvwMain.Items.Clear();
            try
            {
                Encoding euckrKR = System.Text.Encoding.GetEncoding("euc-kr");
                StreamReader sr = new StreamReader(sFpath, euckrKR);
                string sLine = string.Empty;
                ArrayList arrText = new ArrayList();
                while (sLine != null)
                {
                    sLine = sr.ReadLine(); //CSV 한줄씩 읽기
                    if (sLine != null && sLine.IndexOf("순서") <= -1)
                    {
                        arrText.Add(sLine); //배열에 한줄씩 넣기                   
                    }
                }
                sr.Close();
                foreach (string sItem in arrText) //배열을 한줄씩 검색하기
                {
                    string[] arrUser = sItem.Split(',');
                    // Lines with 12 to 15 fields, which CSVToListView_00Copy accepts, end this
                    // load at that line.
                    if (arrUser.Length<16) { return; }                  

                    string sMall = arrUser[1].Trim();
                    string sImgName = arrUser[2].Trim();
                    string sColorKind = arrUser[3].Trim();
                    string sColorText = arrUser[4].Trim();
                    string sFpath2 = arrUser[5].Trim();
                    string sFname2 = arrUser[6].Trim();
                    string sImgDegr = arrUser[7].Trim();
                    string sProductPriceM = arrUser[8].Trim();
                    string sSquare = arrUser[9].Trim();
                    string sNSpace = arrUser[10].Trim();
                    string sBrightness = arrUser[11].Trim();

                    string sFolder = arrUser[12].Trim();
                    string sRenameProtName = arrUser[13].Trim();
                    string sUrlName = arrUser[14].Trim();
                    string sUrl = arrUser[15].Trim();

                    int iCnt = int.Parse(lvwMain.Items.Count.ToString());
                    iCnt++;

                    ListViewItem lvi = lvwMain.Items.Add((iCnt).ToString());
                    lvi.SubItems.Add(sMall);
                    lvi.SubItems.Add(sImgName);
                    lvi.SubItems.Add(sColorKind);
                    lvi.SubItems.Add(sColorText);
                    lvi.SubItems.Add(sFpath2);
                    lvi.SubItems.Add(sFname2);
                    lvi.SubItems.Add(sImgDegr);
                    lvi.SubItems.Add(sProductPriceM);
                    lvi.SubItems.Add(sSquare);
                    lvi.SubItems.Add(sNSpace);
                    lvi.SubItems.Add(sBrightness);

                    lvi.SubItems.Add(sFolder);
                    lvi.SubItems.Add(sRenameProtName);
                    lvi.SubItems.Add(sUrlName);
                    lvi.SubItems.Add(sUrl);

                    lvi.Checked = true;
                    lvi.BackColor = Color.Honeydew;
                }
            }
            catch (Exception ex)
            {
                #region Excel 오류
                string Msg = ex.ToString();
                StringBuilder sbMsg = new StringBuilder();
                if (Msg.IndexOf("사용 중") > -1)
                {
                    sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sbMsg.AppendLine("문서가 열려 있으면 닫으신 후에 다시 진행해 주세요.(^^*)");
                    sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

                }
                sbMsg.AppendLine(Msg);
                string Msg1 = sbMsg.ToString();
                msgbox.Infomation("오류가 발생하였습니다.:" + Msg1, "오류발생");
                #endregion
            }
        }
        #endregion

    }
}
