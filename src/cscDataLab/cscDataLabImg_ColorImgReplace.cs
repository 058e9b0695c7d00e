using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [이미지리버스7] 칼라 대체하기: lists each mall's colour rows (cgColorMain_ID_KIND) with their
    /// main and twelve zoom images, and keeps the images typed in to replace them in cgImgReplace
    /// (ReplaceKind "COLOR", one row per image: ImgKind Bimg, Zimg1 ... Zimg12).
    /// </summary>
    class cscDataLabImg_ColorImgReplace
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls whose colour table holds rows: 순서, 국가, 쇼핑몰, 경로수 (colour rows). A
        /// two-letter kind and the keyword narrow the list.
        /// </summary>
        public void DisplayColorImgReplaceMall(string mallkind, TextBox txtImgReplaceColorMallKeyword, ListView lvwImgReplaceColorMall)
        {
            lvwImgReplaceColorMall.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtImgReplaceColorMallKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select Tname = o.name, CntP = i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like 'cgColorMain%'");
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
                    ListViewItem lvi = lvwImgReplaceColorMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(rdr["CntP"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the mall's colour rows to the list, numbering on from rowCount (a list started at
        /// 0 is cleared first): 순서, 코드 (Cinc), 상품코드, 색상, 상세이미지, 줌이미지1-12, 삭제여부,
        /// 생성일자. The code range and the chosen categories of the product narrow the rows.
        /// </summary>
        public void DisplayColorImgReplaceM(string mallkind, string mallid, TextBox txtImgReplaceColorProdProdIncS, TextBox txtImgReplaceColorProdProdIncE, ComboBox cboImgReplaceColorCcode1, ComboBox cboImgReplaceColorCcode2, ComboBox cboImgReplaceColorCcode3, ComboBox cboImgReplaceColorCcode4, ref int rowCount, ListView lvwImgReplaceColor)
        {
            if (rowCount == 0)
            {
                lvwImgReplaceColor.Items.Clear();
            }
            string sqlString = string.Empty;
            string sMallKindID = this.mallid.GetMallKindID(mallkind, mallid);
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select c.Cinc, c.ProdInc, c.ColorTxt, c.Bimg, c.Zimg1, c.Zimg2, c.Zimg3, c.Zimg4, c.Zimg5, c.Zimg6,");
                sb.AppendLine(" c.Zimg7, c.Zimg8, c.Zimg9, c.Zimg10, c.Zimg11, c.Zimg12, c.DeleteYes, c.CreateDate8");
                sb.AppendLine(" from [" + sDBO + "].cgColorMain" + sMallKindID + " c inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on p.ProdInc = c.ProdInc");
                sb.AppendLine(" where 1 = 1");
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtImgReplaceColorProdProdIncS, txtImgReplaceColorProdProdIncE, cboImgReplaceColorCcode1, cboImgReplaceColorCcode2, cboImgReplaceColorCcode3, cboImgReplaceColorCcode4);
                sb.AppendLine(" order by c.ProdInc desc, c.Cinc");
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    rowCount++;
                    ListViewItem lvi = lvwImgReplaceColor.Items.Add(rowCount.ToString());
                    lvi.SubItems.Add(rdr["Cinc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ColorTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Bimg"].ToString().Trim());
                    for (int i = 1; i <= 12; i++)
                    {
                        lvi.SubItems.Add(rdr["Zimg" + i].ToString().Trim());
                    }
                    lvi.SubItems.Add(common.ChangeO1ToXO(rdr["DeleteYes"].ToString().Trim()));
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Fills the main image box and the twelve zoom image boxes from the picked colour row
        /// (Cinc = dBURLNo).
        /// </summary>
        public void SelectedImgReplace(string dBURLNo, string mallKind, string mallID, string prodCode, string color, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };
            foreach (TextBox txt in atxtImg)
            {
                txt.Clear();
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select Bimg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12"
                    + " from [" + sDBO + "].cgColorMain" + mallid.GetMallKindID(mallKind, mallID) + " where Cinc = @Cinc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@Cinc", dBURLNo);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    for (int i = 0; i < atxtImg.Length; i++)
                    {
                        atxtImg[i].Text = rdr[i].ToString().Trim();
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 선택:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Keeps the thirteen boxes as the replacement images of the product's colour: a filled
        /// box is saved (added or changed), an empty one drops that image's replacement.
        /// </summary>
        public void SaveColorImgReplace(string prodinc, string color, string mallkind, string mallid, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                string sWhere = " where ReplaceKind = 'COLOR' and MallKind = @MallKind and MallID = @MallID"
                    + " and ProdInc = @ProdInc and ColorTxt = @ColorTxt and ImgKind = @ImgKind";
                for (int i = 0; i < atxtImg.Length; i++)
                {
                    string sImgKind = i == 0 ? "Bimg" : "Zimg" + i;
                    string sImgTxt = atxtImg[i].Text.Trim();

                    StringBuilder sb = new StringBuilder();
                    if (sImgTxt.Length < 1)
                    {
                        sb.AppendLine("delete from [" + sDBO + "].cgImgReplace" + sWhere);
                    }
                    else
                    {
                        sb.AppendLine("if not exists (select Rinc from [" + sDBO + "].cgImgReplace" + sWhere + ")");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" insert [" + sDBO + "].cgImgReplace (CustID, ReplaceKind, MallKind, MallID, ProdInc, ColorTxt, Sinc, ImgKind, ImgTxt,");
                        sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                        sb.AppendLine(" values (@CustID, 'COLOR', @MallKind, @MallID, @ProdInc, @ColorTxt, 0, @ImgKind, @ImgTxt,");
                        sb.AppendLine(" convert(varchar, getdate(), 112), getdate(), @CustID, convert(varchar, getdate(), 112), getdate(), @CustID)");
                        sb.AppendLine(" end");
                        sb.AppendLine(" else");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" update [" + sDBO + "].cgImgReplace set ImgTxt = @ImgTxt,");
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID" + sWhere);
                        sb.AppendLine(" end");
                    }
                    sqlString = sb.ToString();

                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                    sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                    sCmd.Parameters.AddWithValue("@MallID", mallid);
                    sCmd.Parameters.AddWithValue("@ProdInc", prodinc);
                    sCmd.Parameters.AddWithValue("@ColorTxt", color);
                    sCmd.Parameters.AddWithValue("@ImgKind", sImgKind);
                    sCmd.Parameters.AddWithValue("@ImgTxt", sImgTxt);
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 저장하기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The saved colour replacements of the mall, one row per image: 순서, 국가, 쇼핑몰,
        /// 상품코드, 색상, 이미지구분, 이미지텍스트, 생성일자, 변경일자. The code range and the chosen
        /// categories of the product narrow the rows.
        /// </summary>
        public void DisplayImgReplaceColorMain(string mallkind, string mallid, TextBox txtImgReplaceColorMainProdIncS, TextBox txtImgReplaceColorMainProdIncE, ComboBox cboImgReplaceColorCcode1, ComboBox cboImgReplaceColorCcode2, ComboBox cboImgReplaceColorCcode3, ComboBox cboImgReplaceColorCcode4, ListView lvwImgReplaceColorMain)
        {
            lvwImgReplaceColorMain.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select c.ProdInc, c.ColorTxt, c.ImgKind, c.ImgTxt, c.CreateDate8, c.ModifyDate8");
                sb.AppendLine(" from [" + sDBO + "].cgImgReplace c inner join [" + sDBO + "].cgProdMain" + this.mallid.GetMallKindID(mallkind, mallid) + " p");
                sb.AppendLine(" on p.ProdInc = c.ProdInc");
                sb.AppendLine(" where c.ReplaceKind = 'COLOR' and c.MallKind = @MallKind and c.MallID = @MallID");
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtImgReplaceColorMainProdIncS, txtImgReplaceColorMainProdIncE, cboImgReplaceColorCcode1, cboImgReplaceColorCcode2, cboImgReplaceColorCcode3, cboImgReplaceColorCcode4);
                sb.AppendLine(" order by c.ProdInc desc, c.ColorTxt, c.Rinc");
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwImgReplaceColorMain.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(mallkind);
                    lvi.SubItems.Add(mallid);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ColorTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ImgKind"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ImgTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 저장목록:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Drops the saved replacement images of the checked rows of the saved list.
        /// </summary>
        public void DeleteColorImgReplace(ListView lvwImgReplaceColorMain)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "delete from [" + sDBO + "].cgImgReplace where ReplaceKind = 'COLOR' and MallKind = @MallKind"
                    + " and MallID = @MallID and ProdInc = @ProdInc and ColorTxt = @ColorTxt and ImgKind = @ImgKind";
                foreach (ListViewItem lvi in lvwImgReplaceColorMain.CheckedItems)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@MallKind", lvi.SubItems[1].Text.Trim());
                    sCmd.Parameters.AddWithValue("@MallID", lvi.SubItems[2].Text.Trim());
                    sCmd.Parameters.AddWithValue("@ProdInc", lvi.SubItems[3].Text.Trim());
                    sCmd.Parameters.AddWithValue("@ColorTxt", lvi.SubItems[4].Text.Trim());
                    sCmd.Parameters.AddWithValue("@ImgKind", lvi.SubItems[5].Text.Trim());
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 삭제하기:Query:" + sqlString, ex, true);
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
