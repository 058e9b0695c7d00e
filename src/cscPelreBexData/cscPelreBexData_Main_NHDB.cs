/*
 * Fills three controls of the 정보확인 tab from the cgNHMain tables of the NH add number: the malls
 * whose table exists, with row counts; the rows of one mall; and every column of one product.
 * Table names are made from "cgNHMain", the add suffix from GetAddTnameX(GetAddNumPostNH()) and
 * the mall kind-ID. The mall list shows IDs after MallIDBarSetting, and the two other methods pass
 * the ID they receive through GetMallIDOnly before naming the table. Each method opens its own
 * connection for the login ID and reports errors through msgbox.Error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// 정보확인 tab: the malls that have an NH table (cgNHMain), their rows, and one row in full.
    /// </summary>
    class cscPelreBexData_Main_NHDB
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The columns of lvwNHDB after its row number, in its column order.
        /// </summary>
        static readonly string[] asNHDBCol = {
            "MallKind", "MallID", "ProdInc", "CMVer", "ProdLinkageCate",
            "ProdCateName1", "ProdCateName2", "ProdCateName3", "ProdCateName4",
            "ProdCateCode1", "ProdCateCode2", "ProdCateCode3", "ProdCateCode4",
            "ProdCode", "ProdName", "ProdCondition", "ProdUrl", "ProdBrand", "ProdOrigin",
            "ProdPriceType", "ProdWeight", "ProdPrice", "ProdPriceOrg", "SupplyPriceOrg", "ProdSupplyPrice", "ProdSupplyPriceOrg",
            "ProdImgLink", "ProdImgOthers", "ProdDealrID", "ProdLinkageID", "ProdID", "ProdContents", "ProdOptType",
            "SiteTransPrice", "ProdOptName", "ProdOptItemName", "UpdateMode", "SyncFlag", "SyncDate", "RegDate",
            "Prepare1", "Prepare2", "Prepare3", "Stock", "TransDate8", "CreateDate8", "ModifyDate8" };

        /// <summary>
        /// Lists each mall whose cgNHMain table (of the NH add number) exists, with its row count,
        /// filtered by the kind of the combo ("all" for every kind) and by an ID prefix.
        /// strRetMsg is the count message, or the error.
        /// </summary>
        public void DisplayNHDBMall(ComboBox cboNHDBMallMallKind, TextBox txtNHDBMallKeyword, ListView lvwNHDBMall, out string strRetMsg)
        {
            // The message and the list are cleared first, so a failed query never leaves the
            // previous search on screen.
            strRetMsg = string.Empty;
            lvwNHDBMall.Items.Clear();
            // The value "all" switches off the kind filter further down.
            string sMallKindS = cboNHDBMallMallKind.SelectedValue.ToString().Trim();
            string sKeyword = txtNHDBMallKeyword.Text.ToString().Trim();
            string sPrefix = "cgNHMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostNH()) + "_";
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            int nRow = 0;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                // Joining sysindexes rows with indid < 2 to user tables (xtype 'U') gives one row
                // per table, either its heap or its clustered index. The rows column is the stored
                // count, so the counts come without scanning each table. The LIKE only narrows the
                // list to cgNHMain names, and the exact prefix check is done in code.
                sqlString = "select Tname=o.name, CntN=i.rows from sysindexes i inner join sysobjects o on i.id = o.id"
                    + " where i.indid < 2 and o.xtype='U' and o.name like 'cgNHMain%' order by o.name";
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sTname = rdr["Tname"].ToString().Trim();
                    string sCntN = rdr["CntN"].ToString().Trim();
                    // cgNHMain_x_US belongs to the main site, cgNHMainAdd2_x_US to add 2: only the
                    // tables of the NH add number are listed.
                    if (!sTname.StartsWith(sPrefix))
                    {
                        continue;
                    }
                    string sMallKind;
                    string sMallID;
                    // Kind and ID are parsed from the table name, and the filters below compare
                    // against this parsed ID before MallIDBarSetting changes how it is shown.
                    mallid.GetMallInfoFromTname(sTname, out sMallKind, out sMallID);
                    if (!sMallKindS.Equals("all") && !sMallKind.Equals(sMallKindS))
                    {
                        continue;
                    }
                    // The keyword is a case-sensitive prefix of the ID, so "ab" matches "abc" but
                    // not "cab".
                    if (sKeyword.Length > 0 && !sMallID.StartsWith(sKeyword))
                    {
                        continue;
                    }
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);
                    // nRow counts only the malls that pass the filters, so the row numbers stay
                    // consecutive and the count message matches the list.
                    nRow++;
                    ListViewItem lvi = lvwNHDBMall.Items.Add(nRow.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sCntN);
                }
                rdr.Close();
                db.Close(sconn);
                strRetMsg = nRow.ToString() + "건의 쇼핑몰이 검색되었습니다.";
            }
            catch (Exception ex)
            {
                // On failure the message carries the error, while the list keeps any malls that
                // were added before it.
                strRetMsg = "NH 정보확인 쇼핑몰보기:Query:" + sqlString + ":" + ex.Message;
                msgbox.Error("NH 정보확인 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Lists the rows of the mall's cgNHMain table, newest product first; the keyword matches
        /// the product number or name.
        /// </summary>
        public void DisplayNHDB(string strMallKind, string strMallID, string strKeyWord, ListView lvwNHDB)
        {
            lvwNHDB.Items.Clear();
            string sMallID = strMallID;
            // The ID from the mall list goes through GetMallIDOnly before the table name is built
            // from it.
            mallid.GetMallIDOnly(ref sMallID);
            string sTname = "cgNHMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostNH()) + mallid.GetMallKindID(strMallKind, sMallID);
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            int nRow = 0;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();
                // Both the column list and the subitems below come from asNHDBCol, so they stay in
                // the same order. A new column must be added to the array and to lvwNHDB's columns
                // together.
                sb.Append("select " + string.Join(",", asNHDBCol) + " from [" + sDBO + "]." + sTname);
                if (strKeyWord.Length > 0)
                {
                    // The keyword is matched against "ProdInc|ProdName". With product 5 named
                    // "ABC", the keywords "5", "ABC" and "5|A" all match.
                    sb.Append(" where convert(varchar,ProdInc)+'|'+ProdName like '%' + @Keyword + '%'");
                }
                sb.Append(" order by ProdInc desc");
                sqlString = sb.ToString();
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                // @Keyword is bound even when there is no where clause, and SQL Server accepts it
                // unused.
                sCmd.Parameters.AddWithValue("@Keyword", strKeyWord);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    nRow++;
                    ListViewItem lvi = lvwNHDB.Items.Add(nRow.ToString());
                    // One subitem is added per array entry, in array order, and NULL values show
                    // as "".
                    foreach (string sCol in asNHDBCol)
                    {
                        lvi.SubItems.Add(rdr[sCol].ToString().Trim());
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("NH 정보확인 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Writes every column of the product's row ("Column : value", one a line) into
        /// richNHDBDataTxt; "" when the row is not there.
        /// </summary>
        public void SelectedNHDBDataTxt(string strMallKind, string strUserID, string strMemNO, RichTextBox richNHDBDataTxt)
        {
            string sMallID = strUserID;
            mallid.GetMallIDOnly(ref sMallID);
            string sTname = "cgNHMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostNH()) + mallid.GetMallKindID(strMallKind, sMallID);
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            StringBuilder sbTxt = new StringBuilder();
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                // select * shows every column of the table, including ones that asNHDBCol leaves
                // out.
                sqlString = "select * from [" + sDBO + "]." + sTname + " where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@ProdInc", strMemNO ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Only the first row is written, even if more than one row shares the ProdInc.
                if (rdr.Read())
                {
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        sbTxt.AppendLine(rdr.GetName(i) + " : " + rdr[i].ToString());
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("NH 정보확인 상세보기:Query:" + sqlString, ex, true);
            }
            // The text box is set after the try block, so it is always overwritten: with "" when
            // no row is found, or with whatever lines were read before an error.
            richNHDBDataTxt.Text = sbTxt.ToString();
        }
    }
}
