/*
 * Reads and writes text-overlay records for a product image: font, position and translation values
 * held in SQL Server tables whose names start with cgVisionMain. GetArrayListVisionMain fetches
 * one matching record and packs its eighteen columns into a single ▧-separated string.
 * SaveVisionMain walks a ListView whose subitems 1 to 18 hold those same columns in the same
 * order, and upserts each row that is not marked as an error. SaveVisionMain_Detail upserts a
 * single record from explicit values into the table named plain cgVisionMain. Each method opens
 * its own connection through db for the logged-in ID, puts the schema from db.GetDBO in front of
 * the table name, binds values through AddParam and reports exceptions through msgbox instead of
 * throwing them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Save_VisionMain
    {
        /// <summary>
        /// login.GetLoginID supplies the ID that picks the connection and the schema; the save
        /// methods also store it as CustID.
        /// </summary>
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscSystemInfo systeminfo = new cscSystemInfo();


        /// <summary>
        /// db.Open gives the connection for a customer ID, db.GetDBO gives the schema name that
        /// goes in brackets before each table name, and db.Close hands the connection back; every
        /// method here uses all three in that order.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// Binds a named parameter from a string and turns null into an empty string, so every
        /// placeholder in the SQL text receives a value; because the value is always a string,
        /// AddWithValue sends it as nvarchar and SQL Server converts it to the column's type.
        /// </summary>
        private static void AddParam(SqlCommand sqlCommand, string sName, string sValue)
        {
            sqlCommand.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        /// <summary>
        /// Appends the record for this mall kind, mall ID, product, CSInc, image kind and source
        /// text to alVisionTxt as one string. The list is not cleared first, so earlier entries
        /// stay in it. Because the query uses top 1, the method adds at most one string, and it
        /// adds none when nothing matches.
        /// </summary>
        public void GetArrayListVisionMain(string sMallKind, string sMallID, string sProdInc, string sCSInc, string sImgKind,
                                            string sTransSrc,
                                            ref ArrayList alVisionTxt)
        {
            string sQuery = string.Empty;
            int i = 0;
            try
            {
                string cust_id = login.GetLoginID();
                // The suffix returned for the mall kind and ID is appended to cgVisionMain to form
                // the table name, so a different suffix means a different table.
                string malldbid = mallid.GetMallKindID(sMallKind, sMallID);
                SqlConnection sqlcon = db.Open(cust_id);
                string dbo = db.GetDBO(cust_id);
                StringBuilder stb = new StringBuilder();
                stb.Append("select top 1 TransSrc, TransTxt, TransResult,");
                stb.Append(" FontFamilyTxt, FontSize, FontSizeV, FontBold, FontItalic,FontUnder,");
                stb.Append(" PosX, PosY, PosW, PosH, PosVX, PosVY, PosVW, PosVH, SaveDone");
                // The schema and the table suffix are identifiers, so they are concatenated into
                // the text; the six filter values below are bound as parameters instead.
                stb.Append(" from [" + dbo + "].cgVisionMain" + malldbid);
                stb.Append(" where MallKind = @MallKind");
                stb.Append(" and MallID = @MallID");
                stb.Append(" and ProdInc = @ProdInc");
                stb.Append(" and CSInc = @CSInc");
                stb.Append(" and ImgKind = @ImgKind");
                stb.Append(" and TransSrc = @TransSrc");
                sQuery = stb.ToString().Trim();
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlcon,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                AddParam(sqlCommand, "@MallKind", sMallKind);
                AddParam(sqlCommand, "@MallID", sMallID);
                AddParam(sqlCommand, "@ProdInc", sProdInc);
                AddParam(sqlCommand, "@CSInc", sCSInc);
                AddParam(sqlCommand, "@ImgKind", sImgKind);
                AddParam(sqlCommand, "@TransSrc", sTransSrc);
                // The loop runs at most once, because top 1 limits the result to a single row.
                SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    i++;
                    // ToString on a NULL column gives an empty string, so a missing value becomes
                    // an empty field rather than an exception; every value is also trimmed.
                    string TransSrc = sqlReader["TransSrc"].ToString().Trim();
                    string TransTxt = sqlReader["TransTxt"].ToString().Trim();
                    string TransResult = sqlReader["TransResult"].ToString().Trim();
                    string FontFamilyTxt = sqlReader["FontFamilyTxt"].ToString().Trim();
                    string FontSize = sqlReader["FontSize"].ToString().Trim();
                    string FontSizeV = sqlReader["FontSizeV"].ToString().Trim();
                    string FontBold = sqlReader["FontBold"].ToString().Trim();
                    string FontItalic = sqlReader["FontItalic"].ToString().Trim();
                    string FontUnder = sqlReader["FontUnder"].ToString().Trim();
                    string PosX = sqlReader["PosX"].ToString().Trim();
                    string PosY = sqlReader["PosY"].ToString().Trim();
                    string PosW = sqlReader["PosW"].ToString().Trim();
                    string PosH = sqlReader["PosH"].ToString().Trim();
                    string PosVX = sqlReader["PosVX"].ToString().Trim();
                    string PosVY = sqlReader["PosVY"].ToString().Trim();
                    string PosVW = sqlReader["PosVW"].ToString().Trim();
                    string PosVH = sqlReader["PosVH"].ToString().Trim();
                    string SaveDone = sqlReader["SaveDone"].ToString().Trim();

                    // Joins the eighteen values in SELECT order with 17 ▧ separators. Splitting on
                    // ▧ gives TransSrc at index 0 through SaveDone at index 17, which is the same
                    // order as ListView subitems 1 to 18 in SaveVisionMain.
                    StringBuilder stbItem = new StringBuilder();
                    stbItem.Append(TransSrc);
                    stbItem.Append("▧");
                    stbItem.Append(TransTxt);
                    stbItem.Append("▧");
                    stbItem.Append(TransResult);
                    stbItem.Append("▧");
                    stbItem.Append(FontFamilyTxt);
                    stbItem.Append("▧");
                    stbItem.Append(FontSize);
                    stbItem.Append("▧");
                    stbItem.Append(FontSizeV);
                    stbItem.Append("▧");
                    stbItem.Append(FontBold);
                    stbItem.Append("▧");
                    stbItem.Append(FontItalic);
                    stbItem.Append("▧");
                    stbItem.Append(FontUnder);
                    stbItem.Append("▧");
                    stbItem.Append(PosX);
                    stbItem.Append("▧");
                    stbItem.Append(PosY);
                    stbItem.Append("▧");
                    stbItem.Append(PosW);
                    stbItem.Append("▧");
                    stbItem.Append(PosH);
                    stbItem.Append("▧");
                    stbItem.Append(PosVX);
                    stbItem.Append("▧");
                    stbItem.Append(PosVY);
                    stbItem.Append("▧");
                    stbItem.Append(PosVW);
                    stbItem.Append("▧");
                    stbItem.Append(PosVH);
                    stbItem.Append("▧");
                    stbItem.Append(SaveDone);
                    string sItem = stbItem.ToString();

                    alVisionTxt.Add(sItem);
                }
                // The reader is closed before the connection is handed back to db.Close.
                sqlReader.Close();
                db.Close(sqlcon);
            }
            catch (Exception ex)
            {
                // The error is shown together with the query text, and the exception is not
                // rethrown, so the caller sees only the dialog and an unchanged list when the
                // lookup fails early.
                msgbox.Error("비전 저장 정보 가져오기:" + sQuery, ex, true);
            }
        }


        /// <summary>
        /// 비전 정보 저장하기
        /// </summary>
        public void SaveVisionMain(string sMallKind, string sMallID, string sProdInc, string sCSInc, string sImgKind, ListView lvwMain)
        {
            //ListView의 건수가 없으면
            //그대로 리턴하기
            if (lvwMain.Items.Count < 1)
            {
                // An empty ListView returns before any connection is opened.
                return;
            }

            string cust_id = login.GetLoginID();
            // reg_oper is written to CreateOper and ModifyOper as a literal inside the SQL text,
            // not as a parameter.
            string reg_oper = "treeview";
            string malldbid = mallid.GetMallKindID(sMallKind, sMallID);
            string sQuery = string.Empty;
            try
            {
                SqlConnection sqlcon = db.Open(cust_id);
                string dbo = db.GetDBO(cust_id);
                StringBuilder stb = new StringBuilder();
                // Each qualifying row runs as its own batch on one open connection, with no
                // transaction around them. If a row throws, the rows already written stay saved
                // and the remaining rows are skipped, because control jumps to the catch block.
                foreach (ListViewItem li in lvwMain.Items)
                {
                    //ListView항목 변수에 저장하기
                    string tSource = li.SubItems[1].Text.ToString().Trim();
                    // Subitem 0 is never read. Each row must have subitems up to index 18,
                    // otherwise the SubItems indexer throws and the save stops in the catch block.
                    string tTxt = li.SubItems[2].Text.ToString().Trim();
                    string tResult = li.SubItems[3].Text.ToString().Trim();
                    string tFontFamily = li.SubItems[4].Text.ToString().Trim();
                    string tFontSize = li.SubItems[5].Text.ToString().Trim();
                    string tFontSizeV = li.SubItems[6].Text.ToString().Trim();
                    string tFontBold = li.SubItems[7].Text.ToString().Trim();
                    string tFontItalic = li.SubItems[8].Text.ToString().Trim();
                    string tFontUnder = li.SubItems[9].Text.ToString().Trim();
                    string tPosX = li.SubItems[10].Text.ToString().Trim();
                    string tPosY = li.SubItems[11].Text.ToString().Trim();
                    string tPosW = li.SubItems[12].Text.ToString().Trim();
                    string tPosH = li.SubItems[13].Text.ToString().Trim();
                    string tPosVX = li.SubItems[14].Text.ToString().Trim();
                    string tPosVY = li.SubItems[15].Text.ToString().Trim();
                    string tPosVW = li.SubItems[16].Text.ToString().Trim();
                    string tPosVH = li.SubItems[17].Text.ToString().Trim();
                    string tSaveDone = li.SubItems[18].Text.ToString().Trim();
                    //오류가 아닐때만 저장해라
                    if (tResult.IndexOf("오류") <= -1 && tResult.IndexOf("[ERR]") <= -1)
                    {
                        // The builder is cleared for each row, but the SQL text is the same every
                        // time and only the bound values change. The batch checks whether a row
                        // exists and then writes: the key is ProdInc, CSInc, ImgKind, TransSrc,
                        // PosX and PosY, while MallKind and MallID are not part of the key and
                        // only affect which table is used.
                        stb.Clear();
                        stb.AppendLine("if not exists (select Cinc from [" + dbo + "].cgVisionMain" + malldbid);
                        stb.AppendLine(" where ProdInc = @ProdInc");
                        stb.AppendLine(" and CSInc = @CSInc and ImgKind = @ImgKind");
                        stb.AppendLine(" and TransSrc = @TransSrc");
                        stb.AppendLine(" and PosX = @PosX and PosY = @PosY)");
                        stb.AppendLine(" begin");
                        stb.AppendLine(" insert  [" + dbo + "].cgVisionMain" + malldbid);
                        stb.AppendLine(" (CustID, MallKind, MallID, ProdInc, CSInc, ImgKind,");
                        stb.AppendLine(" TransSrc, TransTxt, TransResult,");
                        stb.AppendLine(" FontFamilyTxt, FontSize, FontSizeV, FontBold, FontItalic, FontUnder,");
                        stb.AppendLine(" PosX, PosY, PosW, PosH,");
                        stb.AppendLine(" PosVX, PosVY, PosVW, PosVH,");
                        stb.AppendLine(" SaveDone,");
                        stb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                        stb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                        stb.AppendLine(" values");
                        stb.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @CSInc, @ImgKind,");
                        stb.AppendLine(" @TransSrc, @TransTxt, @TransResult,");
                        stb.AppendLine(" @FontFamily, @FontSize, @FontSizeV, @FontBold, @FontItalic, @FontUnder,");
                        stb.AppendLine(" @PosX, @PosY, @PosW, @PosH, ");
                        stb.AppendLine(" @PosVX, @PosVY, @PosVW, @PosVH, ");
                        stb.AppendLine(" @SaveDone, ");
                        // convert with style 112 produces an eight-digit yyyymmdd string for the
                        // *Date8 columns, while CreateDate and ModifyDate get the full getdate()
                        // value.
                        stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "',");
                        stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "')");
                        stb.AppendLine(" end");
                        stb.AppendLine(" else");
                        stb.AppendLine(" begin");
                        // The update branch rewrites every text, font, position and SaveDone
                        // column but only the Modify* audit fields, so CreateDate8, CreateDate and
                        // CreateOper keep the values from the first insert.
                        stb.AppendLine(" update  [" + dbo + "].cgVisionMain" + malldbid);
                        stb.AppendLine(" set TransSrc=@TransSrc, TransTxt = @TransTxt, TransResult = @TransResult,");
                        stb.AppendLine(" FontFamilyTxt = @FontFamily,");
                        stb.AppendLine(" FontSize = @FontSize,");
                        stb.AppendLine(" FontSizeV = @FontSizeV,");
                        stb.AppendLine(" FontBold = @FontBold,");
                        stb.AppendLine(" FontItalic = @FontItalic,");
                        stb.AppendLine(" FontUnder = @FontUnder,");
                        // PosX and PosY are both part of the key and set to the values they were
                        // matched on, so an update never moves a row. Example: a row saved at PosX
                        // 10 and then sent with PosX 12, everything else equal, finds no match at
                        // 12 and is inserted as a new row, and the row at 10 stays.
                        stb.AppendLine(" PosX = @PosX,");
                        stb.AppendLine(" PosY = @PosY,");
                        stb.AppendLine(" PosW = @PosW,");
                        stb.AppendLine(" PosH = @PosH,");
                        stb.AppendLine(" PosVX = @PosVX,");
                        stb.AppendLine(" PosVY = @PosVY,");
                        stb.AppendLine(" PosVW = @PosVW,");
                        stb.AppendLine(" PosVH = @PosVH,");
                        stb.AppendLine(" SaveDone = @SaveDone,");
                        stb.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + reg_oper + "'");
                        stb.AppendLine(" where ProdInc = @ProdInc");
                        stb.AppendLine(" and CSInc = @CSInc and ImgKind = @ImgKind");
                        stb.AppendLine(" and TransSrc = @TransSrc");
                        stb.AppendLine(" and PosX = @PosX and PosY = @PosY");
                        stb.AppendLine(" end");
                        sQuery = stb.ToString().Trim();
                        SqlCommand sqlCommand = new SqlCommand
                        {
                            Connection = sqlcon,
                            CommandType = CommandType.Text,
                            CommandText = sQuery
                        };
                        // CustID, MallKind, MallID, ProdInc, CSInc and ImgKind come from the login
                        // and the method arguments and are the same for every row; the remaining
                        // eighteen values come from the current ListView row.
                        AddParam(sqlCommand, "@CustID", cust_id);
                        AddParam(sqlCommand, "@MallKind", sMallKind);
                        AddParam(sqlCommand, "@MallID", sMallID);
                        AddParam(sqlCommand, "@ProdInc", sProdInc);
                        AddParam(sqlCommand, "@CSInc", sCSInc);
                        AddParam(sqlCommand, "@ImgKind", sImgKind);
                        AddParam(sqlCommand, "@TransSrc", tSource);
                        AddParam(sqlCommand, "@TransTxt", tTxt);
                        AddParam(sqlCommand, "@TransResult", tResult);
                        AddParam(sqlCommand, "@FontFamily", tFontFamily);
                        AddParam(sqlCommand, "@FontSize", tFontSize);
                        AddParam(sqlCommand, "@FontSizeV", tFontSizeV);
                        AddParam(sqlCommand, "@FontBold", tFontBold);
                        AddParam(sqlCommand, "@FontItalic", tFontItalic);
                        AddParam(sqlCommand, "@FontUnder", tFontUnder);
                        AddParam(sqlCommand, "@PosX", tPosX);
                        AddParam(sqlCommand, "@PosY", tPosY);
                        AddParam(sqlCommand, "@PosW", tPosW);
                        AddParam(sqlCommand, "@PosH", tPosH);
                        AddParam(sqlCommand, "@PosVX", tPosVX);
                        AddParam(sqlCommand, "@PosVY", tPosVY);
                        AddParam(sqlCommand, "@PosVW", tPosVW);
                        AddParam(sqlCommand, "@PosVH", tPosVH);
                        AddParam(sqlCommand, "@SaveDone", tSaveDone);
                        // Runs the whole if/insert/else/update batch in one round trip per row.
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                // Reached only when every row got through without an exception.
                db.Close(sqlcon);
            }
            catch (Exception ex)
            {
                // This method reports through msgbox.Infomation with the full exception text and
                // the last query built. It still returns normally, so the caller cannot tell from
                // the call how many rows were written.
                msgbox.Infomation("비전정보 저장하기:오류:" + ex.ToString() + "/Query:" + sQuery, "");
            }
        }


        /// <summary>
        /// Upserts one record from explicit values into the table named plain cgVisionMain, which
        /// has no mall suffix. An inserted row gets MallID 'all', FontSizeV equal to FontSize,
        /// PosVX to PosVH equal to PosX to PosH, and SaveDone '1'.
        /// </summary>
        public string SaveVisionMain_Detail(string sMallKind, string sMallID, string sProdInc, string sCSInc, string sImgKind, 
                                            string sTransSrc, string sTransTxt, string sTransResult,
                                            string sFontFamily, string sFontSize, string sFontBold, string sFontItalic, string sFontUnder,
                                            string sPosX, string sPosY, string sPosW, string sPosH)
        {
          
            //DB Connection ID
            string cust_id = login.GetLoginID();
            //등록ID(Treeview 에서 저장시)
            string reg_oper = "treeview";
            //Query문
            string sQuery = string.Empty;
            //DB에러 메세지
            string sErrMsg = string.Empty;

            try
            {
                
                //String Builder로 UpdateQuery 만들기
                SqlConnection sqlcon = db.Open(cust_id);
                // The schema still comes from the login ID, but the table name below gets no
                // suffix from mallid.
                string dbo = db.GetDBO(cust_id);
                StringBuilder stb = new StringBuilder();
                
                        // The key here is only ProdInc, CSInc and ImgKind. Every call for the same
                        // product, CSInc and image kind therefore updates every row that has that
                        // key, whatever TransSrc or position is passed.
                        stb.AppendLine("if not exists (select Cinc from [" + dbo + "].cgVisionMain");
                        stb.AppendLine(" where ProdInc = @ProdInc");
                        stb.AppendLine(" and CSInc = @CSInc and ImgKind = @ImgKind)");
                        stb.AppendLine(" begin");
                        stb.AppendLine(" insert  [" + dbo + "].cgVisionMain");
                        stb.AppendLine(" (CustID, MallKind, MallID, ProdInc, CSInc, ImgKind,");
                        stb.AppendLine(" TransSrc, TransTxt, TransResult,");
                        stb.AppendLine(" FontFamilyTxt, FontSize, FontSizeV, FontBold, FontItalic, FontUnder,");
                        stb.AppendLine(" PosX, PosY, PosW, PosH,");
                        stb.AppendLine(" PosVX, PosVY, PosVW, PosVH,");
                        stb.AppendLine(" SaveDone,");
                        stb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                        stb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                        stb.AppendLine(" values");
                        stb.AppendLine(" (@CustID, @MallKind, 'all', @ProdInc, @CSInc, @ImgKind,");
                        stb.AppendLine(" @TransSrc, @TransTxt, @TransResult,");
                        // @FontSize and @PosX to @PosH are each bound once and used twice, so on
                        // insert the normal columns and the V columns get the same values.
                        stb.AppendLine(" @FontFamily, @FontSize, @FontSize, @FontBold, @FontItalic, @FontUnder,");
                        stb.AppendLine(" @PosX, @PosY, @PosW, @PosH, ");
                        stb.AppendLine(" @PosX, @PosY, @PosW, @PosH, ");
                        // SaveDone is the literal '1' on insert, and the update branch does not
                        // change it.
                        stb.AppendLine(" '" + "1" + "', ");
                        stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "',");
                        stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "')");
                        stb.AppendLine(" end");
                        stb.AppendLine(" else");
                        stb.AppendLine(" begin");
                        stb.AppendLine(" update  [" + dbo + "].cgVisionMain");
                        // The update leaves TransSrc, FontSizeV and the PosV columns unchanged.
                        stb.AppendLine(" set TransTxt = @TransTxt, TransResult = @TransResult,");
                        stb.AppendLine(" FontFamilyTxt = @FontFamily,");
                        stb.AppendLine(" FontSize = @FontSize,");
                        stb.AppendLine(" FontBold = @FontBold,");
                        stb.AppendLine(" FontItalic = @FontItalic,");
                        stb.AppendLine(" FontUnder = @FontUnder,");
                        stb.AppendLine(" PosX = @PosX,");
                        stb.AppendLine(" PosY = @PosY,");
                        stb.AppendLine(" PosW = @PosW,");
                        stb.AppendLine(" PosH = @PosH,");
                        stb.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + reg_oper + "'");
                        stb.AppendLine(" where ProdInc = @ProdInc");
                        stb.AppendLine(" and CSInc = @CSInc and ImgKind = @ImgKind");
                        stb.AppendLine(" end");

                sQuery = stb.ToString().Trim();

                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlcon,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // Only the placeholders named in this SQL are bound; the parameters are matched by
                // name, so their order does not matter.
                AddParam(sqlCommand, "@CustID", cust_id);
                AddParam(sqlCommand, "@MallKind", sMallKind);
                AddParam(sqlCommand, "@ProdInc", sProdInc);
                AddParam(sqlCommand, "@CSInc", sCSInc);
                AddParam(sqlCommand, "@ImgKind", sImgKind);
                AddParam(sqlCommand, "@TransSrc", sTransSrc);
                AddParam(sqlCommand, "@TransTxt", sTransTxt);
                AddParam(sqlCommand, "@TransResult", sTransResult);
                AddParam(sqlCommand, "@FontFamily", sFontFamily);
                AddParam(sqlCommand, "@FontSize", sFontSize);
                AddParam(sqlCommand, "@FontBold", sFontBold);
                AddParam(sqlCommand, "@FontItalic", sFontItalic);
                AddParam(sqlCommand, "@FontUnder", sFontUnder);
                AddParam(sqlCommand, "@PosX", sPosX);
                AddParam(sqlCommand, "@PosY", sPosY);
                AddParam(sqlCommand, "@PosW", sPosW);
                AddParam(sqlCommand, "@PosH", sPosH);
                sqlCommand.ExecuteNonQuery();
                db.Close(sqlcon);
            }
            catch (Exception ex)
            {
                // The exception is shown with the query text and not rethrown.
                msgbox.Error("비전정보 저장하기(상세):Query:" + sQuery, ex, true);

            }
            return sErrMsg;
        }

    }
}
