/*
 * Builds the main vision list from translation results, then marks rows already saved in the
 * database. VisionTrans_Display must run first: it clears the main list and gives each row a fixed
 * 19-column layout that VisionTrans_DisplayDB later reads and overwrites by index.
 * VisionTrans_DisplayDB reads stored records filtered by five key values, packs each into a
 * ▧-separated string, and matches them to main rows by source text and original X position.
 * Matched rows take the stored font size and position and are flagged O.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscVisionMain
{

    class cscVision_Main_Done_Display
    {

        #region <함수 - 멤버 변수>

        /// <summary>
        /// These helpers serve VisionTrans_DisplayDB: login gives the ID for the database calls,
        /// mallid the table suffix, msgbox the error report.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscSystemInfo systeminfo = new cscSystemInfo();
        private WelraLix.cscDB.cscDB
            db = new WelraLix.cscDB.cscDB();

        #endregion


        #region <함수 - 화면>


        //========================================================
        // 왼쪽에 번역결과에서 Display
        //========================================================
        public void VisionTrans_Display(ListView lvwResult, ListView lvwMain)
        {
            // Clearing first means each call rebuilds the list, so rows never pile up across
            // calls.
            lvwMain.Items.Clear();

            int iC = 0;

            foreach (ListViewItem lvwResultItem in lvwResult.Items)
            {
                iC += 1;

                // 번역결과 Source 정보
                string sSrc = lvwResultItem.SubItems[1].Text.ToString().Trim();
                // Columns 2 to 5 of the result list hold X, Y, W and H, so each result row needs
                // at least six subitems or the indexing throws.
                string sPosX = lvwResultItem.SubItems[2].Text.ToString().Trim();
                string sPosY = lvwResultItem.SubItems[3].Text.ToString().Trim();
                string sPosW = lvwResultItem.SubItems[4].Text.ToString().Trim();
                string sPosH = lvwResultItem.SubItems[5].Text.ToString().Trim();

                // 화면에 표시
                ListViewItem lvwmItem = lvwMain.Items.Add(iC.ToString());
                lvwmItem.SubItems.Add(sSrc);
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add("");
                lvwmItem.SubItems.Add(sPosX);
                lvwmItem.SubItems.Add(sPosY);
                lvwmItem.SubItems.Add(sPosW);
                lvwmItem.SubItems.Add(sPosH);
                // Columns 14 to 17 repeat the same position, and column 14 stays as the original X
                // that VisionTrans_DisplayDB uses as its match key.
                lvwmItem.SubItems.Add(sPosX);
                lvwmItem.SubItems.Add(sPosY);
                lvwmItem.SubItems.Add(sPosW);
                lvwmItem.SubItems.Add(sPosH);
                // Column 18 is the saved flag: X here, changed to O when a stored record matches.
                lvwmItem.SubItems.Add("X");
            }
        }


        //========================================================
        // DB 정보를 넣음
        //========================================================

        public void VisionTrans_DisplayDB(
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sCSInc,
            string sImgKind,
            ListView lvwMain
            )
        {
            ArrayList arlRst = new ArrayList();
            string strSqlCmd = string.Empty;
            int iL = 0;

            try
            {
                // The login ID is passed to both db.Open and db.GetDBO, so the connection and the
                // schema name come from the same login.
                string sPos = login.GetLoginID();

                #region <인터넷으로 쇼핑몰번호>

                // The returned value is appended to the table name; for a result of 7 the query
                // reads cgVisionMain7 in the schema from GetDBO.
                string sMallsysno = mallid.GetMallKindID(sMallKind, sMallID);

                #endregion

                SqlConnection Conn = db.Open(sPos);
                string sDboName = db.GetDBO(sPos);

                #region <비전 Item 정보 가져옴>

                StringBuilder SbSql = new StringBuilder();
                SbSql.Append("select TransSrc, TransTxt, TransResult,");
                SbSql.Append(" FontFamilyTxt, FontSize, FontSizeV, FontBold, FontItalic,FontUnder,");
                SbSql.Append(" PosX, PosY, PosW, PosH, PosVX, PosVY, PosVW, PosVH, SaveDone");
                // Schema and table suffix are joined into the text, while the five filter values
                // go through the parameters below.
                SbSql.Append(" from [" + sDboName + "].cgVisionMain" + sMallsysno);
                SbSql.Append(" where MallKind = @MallKind");
                SbSql.Append(" and MallID = @MallID");
                SbSql.Append(" and ProdInc = @ProdInc");
                SbSql.Append(" and CSInc = @CSInc");
                SbSql.Append(" and ImgKind = @ImgKind");

                strSqlCmd = SbSql.ToString().Trim();

                #endregion

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.Text;

                Cmd.CommandText = strSqlCmd;
                // A null argument is sent as an empty string, so it matches only rows whose value
                // is an empty string.
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                Cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                Cmd.Parameters.AddWithValue("@CSInc", sCSInc ?? string.Empty);
                Cmd.Parameters.AddWithValue("@ImgKind", sImgKind ?? string.Empty);
                SqlDataReader Dr = Cmd.ExecuteReader();

                // All matching rows are collected before the list is touched; with no rows arlRst
                // stays empty and no main row changes.
                while (Dr.Read())
                {
                    iL += 1;

                    string sSrcTxt = Dr["TransSrc"].ToString().Trim(); // 0
                    string sTxtTxt = Dr["TransTxt"].ToString().Trim(); // 1
                    string sRstTxt = Dr["TransResult"].ToString().Trim(); // 2

                    string sFontTxt = Dr["FontFamilyTxt"].ToString().Trim(); // 3
                    string sFontSize = Dr["FontSize"].ToString().Trim(); // 4
                    string sFontSizeV = Dr["FontSizeV"].ToString().Trim(); // 5
                    string sFontBold = Dr["FontBold"].ToString().Trim(); // 6
                    string sFontItalic = Dr["FontItalic"].ToString().Trim(); // 7
                    string sFontUnder = Dr["FontUnder"].ToString().Trim(); // 8

                    string sPosX = Dr["PosX"].ToString().Trim(); // 9
                    string sPosY = Dr["PosY"].ToString().Trim(); // 10
                    string sPosW = Dr["PosW"].ToString().Trim(); // 11
                    string sPosH = Dr["PosH"].ToString().Trim(); // 12

                    string sPosVX = Dr["PosVX"].ToString().Trim(); // 13
                    string sPosVY = Dr["PosVY"].ToString().Trim(); // 14
                    string sPosVW = Dr["PosVW"].ToString().Trim(); // 15
                    string sPosVH = Dr["PosVH"].ToString().Trim(); // 16

                    string sSaveInc = Dr["SaveDone"].ToString().Trim(); // 17

                    // Fields are joined in query order, giving 18 fields at indexes 0 to 17
                    // (TransSrc 0, FontSize 4, PosX to PosH 9 to 12, PosVX 13); a value containing
                    // ▧ would add fields and shift every later index.
                    StringBuilder SbAdd = new StringBuilder();
                    SbAdd.Append(sSrcTxt);
                    SbAdd.Append("▧");
                    SbAdd.Append(sTxtTxt);
                    SbAdd.Append("▧");
                    SbAdd.Append(sRstTxt);
                    SbAdd.Append("▧");

                    SbAdd.Append(sFontTxt);
                    SbAdd.Append("▧");
                    SbAdd.Append(sFontSize);
                    SbAdd.Append("▧");
                    SbAdd.Append(sFontSizeV);
                    SbAdd.Append("▧");
                    SbAdd.Append(sFontBold);
                    SbAdd.Append("▧");
                    SbAdd.Append(sFontItalic);
                    SbAdd.Append("▧");
                    SbAdd.Append(sFontUnder);
                    SbAdd.Append("▧");

                    SbAdd.Append(sPosX);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosY);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosW);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosH);
                    SbAdd.Append("▧");

                    SbAdd.Append(sPosVX);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosVY);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosVW);
                    SbAdd.Append("▧");
                    SbAdd.Append(sPosVH);
                    SbAdd.Append("▧");

                    SbAdd.Append(sSaveInc);

                    string sAdd = SbAdd.ToString();
                    arlRst.Add(sAdd);
                }

                Dr.Close();
                db.Close(Conn);

                // display
                foreach (ListViewItem lvwitemM in lvwMain.Items)
                {
                    // Source text was trimmed when VisionTrans_Display added it, so it compares
                    // directly with the trimmed stored TransSrc.
                    string sSrc = lvwitemM.SubItems[1].Text.ToString();
                    // Subitem 14 belongs to the second position block that VisionTrans_Display
                    // copies from the result list.
                    string sPosX = lvwitemM.SubItems[14].Text.ToString();

                    // Each main row is checked against every stored record, and when several
                    // records match, the last one in reader order sets the final values.
                    foreach (string sData in arlRst)
                    {
                        string[] sValues = sData.Split(new char[] { '▧' });

                        // Shorter strings are skipped; a record with all 18 fields always passes
                        // this check.
                        if (sValues.Length >= 10)
                        {
                            string sSrcV = sValues[0].Trim();
                            // Index 13 is the stored PosVX, compared as text with column 14, so 10
                            // and 10.0 would not match.
                            string sSaveVV = sValues[13].Trim();

                            // Index 4 is the stored FontSize value, which goes into column 5 of
                            // the main row.
                            string sFontSizeV = sValues[4].Trim();

                            string sPnPosX = sValues[9].Trim();
                            string sPnPosY = sValues[10].Trim();
                            string sPnPosW = sValues[11].Trim();
                            string sPnPosH = sValues[12].Trim();

                            if (sSrcV.Equals(sSrc) && sSaveVV.Equals(sPosX))
                            {
                                // Only columns 5, 10 to 13 and 18 change; columns 14 to 17 keep
                                // the original position, so a repeated call still matches on it.
                                lvwitemM.SubItems[5].Text = sFontSizeV;

                                lvwitemM.SubItems[10].Text = sPnPosX;
                                lvwitemM.SubItems[11].Text = sPnPosY;
                                lvwitemM.SubItems[12].Text = sPnPosW;
                                lvwitemM.SubItems[13].Text = sPnPosH;

                                lvwitemM.SubItems[18].Text = "O";
                                lvwitemM.BackColor = Color.YellowGreen;
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The SQL text is part of the report and is empty if the failure comes before the
                // query is built, such as in the login or mall lookup.
                msgbox.Error("비전 저장 정보 가져오기:" + strSqlCmd, e, true);
            }
        }

        #endregion
    }
}
