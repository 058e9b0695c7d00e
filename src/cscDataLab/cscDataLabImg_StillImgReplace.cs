using System;
using System.Data.SqlClient;
using System.Text;
using System.Net;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [이미지리버스6] 단독컷 대체하기: lists each mall's still cuts (cgStillMain_ID_KIND) and keeps
    /// the image typed in to replace one in cgImgReplace (ReplaceKind "STILL", ImgKind "Still",
    /// keyed by the still cut's Sinc).
    /// </summary>
    class cscDataLabImg_StillImgReplace
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls whose still-cut table holds rows: 순서, 국가, 쇼핑몰, 경로수 (still cuts). A
        /// two-letter kind and the keyword narrow the list.
        /// </summary>
        public void DisplayStillImgReplaceMall(string mallkind, TextBox txtImgReplaceStillMallKeyword, ListView lvwImgReplaceStillMall)
        {
            lvwImgReplaceStillMall.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtImgReplaceStillMallKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select Tname = o.name, CntP = i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like 'cgStillMain%'");
                sb.AppendLine(" and o.name not like '%Backup%' and i.rows > 0");
                if (mallkind.Length == 2) { sb.AppendLine(" and o.name like '%' + @MallKind"); }
                if (sKeyword.Length > 0) { sb.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by o.name");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    string sMallKind;
                    string sMallID;
                    mallid.GetMallInfoFromTname(rdr["Tname"].ToString().Trim(), out sMallKind, out sMallID);
                    if (sMallKind.Length < 2)
                    {
                        continue;
                    }
                    iCnt++;
                    ListViewItem lvi = lvwImgReplaceStillMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(rdr["CntP"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the mall's still cuts to the list, numbering on from rowCount (a list started at 0
        /// is cleared first): 순서, 코드 (Sinc), 상품코드, 스틸컷, 삭제여부, 생성일자. The code range and
        /// the chosen categories of the product narrow the rows.
        /// </summary>
        public void DisplayStillImgReplaceM(string mallkind, string mallid, TextBox txtImgReplaceStillProdIncS, TextBox txtImgReplaceStillProdIncE, ComboBox cboImgReplaceStillCcode1, ComboBox cboImgReplaceStillCcode2, ComboBox cboImgReplaceStillCcode3, ComboBox cboImgReplaceStillCcode4, ref int rowCount, ListView lvwImgReplaceStill)
        {
            if (rowCount == 0)
            {
                lvwImgReplaceStill.Items.Clear();
            }
            string sqlString = string.Empty;
            string sMallKindID = this.mallid.GetMallKindID(mallkind, mallid);
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select s.Sinc, s.ProdInc, s.Still, s.DeleteYes, s.CreateDate8");
                sb.AppendLine(" from [" + sDBO + "].cgStillMain" + sMallKindID + " s inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on p.ProdInc = s.ProdInc");
                sb.AppendLine(" where 1 = 1");
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtImgReplaceStillProdIncS, txtImgReplaceStillProdIncE, cboImgReplaceStillCcode1, cboImgReplaceStillCcode2, cboImgReplaceStillCcode3, cboImgReplaceStillCcode4);
                sb.AppendLine(" order by s.ProdInc desc, s.Sinc");
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    rowCount++;
                    ListViewItem lvi = lvwImgReplaceStill.Items.Add(rowCount.ToString());
                    lvi.SubItems.Add(rdr["Sinc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Still"].ToString().Trim());
                    lvi.SubItems.Add(common.ChangeO1ToXO(rdr["DeleteYes"].ToString().Trim()));
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Shows the picked still cut: its code, mall, product and image, the saved replacement
        /// image when there is one, and that image in the browser.
        /// </summary>
        public void SelectedImgReplace(string sinc, string mallkind, string mallid, Label lblImgReplaceStillSinc, Label lblImgReplaceStillMallKindD, Label lblImgReplaceStillMallIDD, TextBox txtImgReplaceStillProdInc, TextBox txtImgReplaceStillStill, WebBrowser webbtImgReplaceStillStill)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select s.ProdInc, Still = isnull(r.ImgTxt, s.Still)");
                sb.AppendLine(" from [" + sDBO + "].cgStillMain" + this.mallid.GetMallKindID(mallkind, mallid) + " s left outer join [" + sDBO + "].cgImgReplace r");
                sb.AppendLine(" on r.ReplaceKind = 'STILL' and r.MallKind = @MallKind and r.MallID = @MallID and r.Sinc = s.Sinc");
                sb.AppendLine(" where s.Sinc = @Sinc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                sCmd.Parameters.AddWithValue("@Sinc", sinc);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    lblImgReplaceStillSinc.Text = sinc;
                    lblImgReplaceStillMallKindD.Text = mallkind;
                    lblImgReplaceStillMallIDD.Text = mallid;
                    txtImgReplaceStillProdInc.Text = rdr["ProdInc"].ToString().Trim();
                    txtImgReplaceStillStill.Text = rdr["Still"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);

                webbtImgReplaceStillStill.DocumentText = "<html><body><img src=\"" + WebUtility.HtmlEncode(txtImgReplaceStillStill.Text) + "\" style=\"max-width:100%\"></body></html>";
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 선택:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Keeps stillimg as the replacement of the still cut sinc (added or changed); an empty
        /// image drops its replacement.
        /// </summary>
        public void SaveStillImgReplace(string sinc, string prodinc, string stillimg, string malkind, string mallid)
        {
            if (!common.IsNumeric(sinc))
            {
                msgbox.Infomation("저장하실 단독컷을 선택해주세요.", "선택안됨");
                return;
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                string sWhere = " where ReplaceKind = 'STILL' and MallKind = @MallKind and MallID = @MallID and Sinc = @Sinc";
                StringBuilder sb = new StringBuilder();
                if (stillimg.Length < 1)
                {
                    sb.AppendLine("delete from [" + sDBO + "].cgImgReplace" + sWhere);
                }
                else
                {
                    sb.AppendLine("if not exists (select Rinc from [" + sDBO + "].cgImgReplace" + sWhere + ")");
                    sb.AppendLine(" begin");
                    sb.AppendLine(" insert [" + sDBO + "].cgImgReplace (CustID, ReplaceKind, MallKind, MallID, ProdInc, ColorTxt, Sinc, ImgKind, ImgTxt,");
                    sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    sb.AppendLine(" values (@CustID, 'STILL', @MallKind, @MallID, @ProdInc, '', @Sinc, 'Still', @ImgTxt,");
                    sb.AppendLine(" convert(varchar, getdate(), 112), getdate(), @CustID, convert(varchar, getdate(), 112), getdate(), @CustID)");
                    sb.AppendLine(" end");
                    sb.AppendLine(" else");
                    sb.AppendLine(" begin");
                    sb.AppendLine(" update [" + sDBO + "].cgImgReplace set ProdInc = @ProdInc, ImgTxt = @ImgTxt,");
                    sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID" + sWhere);
                    sb.AppendLine(" end");
                }
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@MallKind", malkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                sCmd.Parameters.AddWithValue("@ProdInc", common.IsNumeric(prodinc) ? prodinc : "0");
                sCmd.Parameters.AddWithValue("@Sinc", sinc);
                sCmd.Parameters.AddWithValue("@ImgTxt", stillimg);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 저장하기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The saved still-cut replacements of the mall: 순서, 국가, 쇼핑몰, 상품코드, 스틸컷코드,
        /// 이미지텍스트, 생성일자, 변경일자. The code range and the chosen categories of the product
        /// narrow the rows.
        /// </summary>
        public void DisplayImgReplaceStillMain(string mallKind, string mallID, TextBox txtImgReplaceStillMainProdIncS, TextBox txtImgReplaceStillMainProdIncE, ComboBox cboImgReplaceStillMainCcode1, ComboBox cboImgReplaceStillMainCcode2, ComboBox cboImgReplaceStillMainCcode3, ComboBox cboImgReplaceStillMainCcode4, ListView lvwImgReplaceStillMain)
        {
            lvwImgReplaceStillMain.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select r.ProdInc, r.Sinc, r.ImgTxt, r.CreateDate8, r.ModifyDate8");
                sb.AppendLine(" from [" + sDBO + "].cgImgReplace r inner join [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(mallKind, mallID) + " p");
                sb.AppendLine(" on p.ProdInc = r.ProdInc");
                sb.AppendLine(" where r.ReplaceKind = 'STILL' and r.MallKind = @MallKind and r.MallID = @MallID");
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtImgReplaceStillMainProdIncS, txtImgReplaceStillMainProdIncE, cboImgReplaceStillMainCcode1, cboImgReplaceStillMainCcode2, cboImgReplaceStillMainCcode3, cboImgReplaceStillMainCcode4);
                sb.AppendLine(" order by r.ProdInc desc, r.Sinc");
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@MallKind", mallKind);
                sCmd.Parameters.AddWithValue("@MallID", mallID);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwImgReplaceStillMain.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(mallKind);
                    lvi.SubItems.Add(mallID);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Sinc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ImgTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 저장목록:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Drops the saved replacements of the checked rows of the saved list.
        /// </summary>
        public void DeleteStillImgReplace(ListView lvwImgReplaceStillMain)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "delete from [" + sDBO + "].cgImgReplace where ReplaceKind = 'STILL' and MallKind = @MallKind and MallID = @MallID and Sinc = @Sinc";
                foreach (ListViewItem lvi in lvwImgReplaceStillMain.CheckedItems)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@MallKind", lvi.SubItems[1].Text.Trim());
                    sCmd.Parameters.AddWithValue("@MallID", lvi.SubItems[2].Text.Trim());
                    sCmd.Parameters.AddWithValue("@Sinc", lvi.SubItems[4].Text.Trim());
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 삭제하기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the code range (numeric ends only) and the chosen categories (not the caption row:
        /// "all" of cscSelect, "0" of the mall's lists of cscQueryMall_ComboBox) of the product
        /// table p to the where clause.
        /// </summary>
        private void AddFilter(StringBuilder sb, SqlCommand sCmd, TextBox txtProdIncS, TextBox txtProdIncE, ComboBox cboCcode1, ComboBox cboCcode2, ComboBox cboCcode3, ComboBox cboCcode4)
        {
            string sProdIncS = txtProdIncS.Text.Trim();
            string sProdIncE = txtProdIncE.Text.Trim();
            if (common.IsNumeric(sProdIncS)) { sb.AppendLine(" and p.ProdInc >= @ProdIncS"); sCmd.Parameters.AddWithValue("@ProdIncS", sProdIncS); }
            if (common.IsNumeric(sProdIncE)) { sb.AppendLine(" and p.ProdInc <= @ProdIncE"); sCmd.Parameters.AddWithValue("@ProdIncE", sProdIncE); }

            ComboBox[] acboCcode = { cboCcode1, cboCcode2, cboCcode3, cboCcode4 };
            for (int i = 0; i < acboCcode.Length; i++)
            {
                string sCcode = acboCcode[i].SelectedValue == null ? "all" : acboCcode[i].SelectedValue.ToString().Trim();
                if (sCcode.Length > 0 && !sCcode.Equals("all") && !sCcode.Equals("0"))
                {
                    sb.AppendLine(" and p.Ccode" + (i + 1) + " = @Ccode" + (i + 1));
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1), sCcode);
                }
            }
        }
    }
}
