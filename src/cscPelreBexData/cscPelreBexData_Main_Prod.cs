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
    /// The products of the checked malls that the mall files are made from (cgNHMain).
    /// </summary>
    class cscPelreBexData_Main_Prod
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Fills lstMainProd with one row per product of each checked mall of lvwMainMall, as
        /// "No : MallKind : MallID : ProdInc : Ccode1 : Ccode2 : Ccode3 : Ccode4" (the NH category
        /// codes), which is what 몰별생성 reads back. Without bSrcImgTrans (원본이미지전송) only
        /// products whose main image is already hosted (ImgYesP = 1) are listed. The keyword
        /// matches the product number or name. Returns the number of rows.
        /// </summary>
        public string DisplayProd(ListView lvwMainMall, ListBox lstMainProd, TextBox txtMainProdKeyword, bool bSrcImgTrans)
        {
            lstMainProd.Items.Clear();
            string sKeyword = txtMainProdKeyword.Text.ToString().Trim();
            string sAddNum = addnum.GetAddNumPostNH();
            string sTnameX = addcommon.GetAddTnameX(sAddNum);
            string sLoginID = login.GetLoginID();
            int iCnt = 0;
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                foreach (ListViewItem lvi in lvwMainMall.CheckedItems)
                {
                    string sMallKind = lvi.SubItems[1].Text.ToString().Trim();
                    string sMallID = lvi.SubItems[2].Text.ToString().Trim();
                    mallid.GetMallIDOnly(ref sMallID);
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                    StringBuilder sb = new StringBuilder();
                    sb.Append("select ProdInc, ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4");
                    sb.Append(" from [" + sDBO + "].cgNHMain" + sTnameX + sMallKindID);
                    sb.Append(" where DeleteYes = 0");
                    if (!bSrcImgTrans)
                    {
                        sb.Append(" and ImgYesP = 1");
                    }
                    if (sKeyword.Length > 0)
                    {
                        sb.Append(" and convert(varchar,ProdInc)+'|'+ProdName like '%' + @Keyword + '%'");
                    }
                    sb.Append(" order by ProdInc");
                    sqlString = sb.ToString();

                    SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                    sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                    SqlDataReader rdr = sCmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        iCnt++;
                        string sProdInc = rdr["ProdInc"].ToString().Trim();
                        string sCcode1 = rdr["ProdCateCode1"].ToString().Trim();
                        string sCcode2 = rdr["ProdCateCode2"].ToString().Trim();
                        string sCcode3 = rdr["ProdCateCode3"].ToString().Trim();
                        string sCcode4 = rdr["ProdCateCode4"].ToString().Trim();
                        lstMainProd.Items.Add(iCnt.ToString() + " : " + sMallKind + " : " + sMallID + " : " + sProdInc
                            + " : " + sCcode1 + " : " + sCcode2 + " : " + sCcode3 + " : " + sCcode4);
                    }
                    rdr.Close();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("NH 상품목록보기:Query:" + sqlString, ex, true);
            }
            return iCnt.ToString();
        }
    }
}
