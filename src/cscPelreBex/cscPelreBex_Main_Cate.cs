/*
 * Fills category names for a product from an add-target mapping. UpdateCate copies mapped category
 * codes and names into the product's row in a cgNHMain table chosen by the target name part from
 * sAddNum and the mall code. It does this by joining cgProdMain, cgAddMapping and the target's
 * category view. GetCname calls UpdateCate first, then reads Cname1–4 for four category codes. It
 * reads from vwcgPriceCate when sAddNum is "0" and from the target's category view otherwise.
 * Errors in either method are shown through msgbox.Infomation along with the SQL text.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_Cate
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();

        public void UpdateCate(string sAddNum, string sMallKind, string sMallID, string sProdInc)
        {
            string sTnameX = addcommon.GetAddTnameX(sAddNum);

            string sCommon = string.Empty;

            // Mall란
            string sMallCode = mallid.GetMallKindID(sMallKind, sMallID);

            // sAddNum "0" means no update. The method returns before any database work, and
            // GetCname then reads vwcgPriceCate instead.
            if (sAddNum.Equals("0")) return;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                
                SqlConnection conn = db.Open(sLoginID);

                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSql = new StringBuilder();
                if (sAddNum.Equals("0")) return;

                // The target table name joins cgNHMain, sTnameX and the mall code, while the
                // source product table (cgProdMain plus the mall code) leaves out sTnameX. For
                // example, sTnameX "X" and code "M1" give cgNHMainXM1 and cgProdMainM1.
                sbSql.AppendLine("update [" + sDBO + "].cgNHMain" + sTnameX + sMallCode);
                sbSql.AppendLine(" set ProdCateName1 = x.Cname1,");
                sbSql.AppendLine(" ProdCateName2 = x.Cname2,");
                sbSql.AppendLine(" ProdCateName3 = x.Cname3,");
                sbSql.AppendLine(" ProdCateName4 = x.Cname4,");
                sbSql.AppendLine(" ProdCateCode1 = x.Ccode1A,");
                sbSql.AppendLine(" ProdCateCode2 = x.Ccode2A,");
                sbSql.AppendLine(" ProdCateCode3 = x.Ccode3A,");
                sbSql.AppendLine(" ProdCateCode4 = x.Ccode4A");
                sbSql.AppendLine(" from  [" + sDBO + "].cgNHMain" + sTnameX + sMallCode + " a,");
                // The product's four codes must all match a mapping row, and the mapped codes
                // Ccode1A–4A must all match a row of the category view. If either join finds
                // nothing, no row is updated and the existing category values stay.
                sbSql.AppendLine(" (select p.ProdInc,p.Ccode1,p.Ccode2,p.Ccode3,p.Ccode4,");
                sbSql.AppendLine(" m.Ccode1A,m.Ccode2A,m.Ccode3A,m.Ccode4A,");
		        sbSql.AppendLine(" c.Cname1,c.Cname2,c.Cname3,c.Cname4");
                sbSql.AppendLine(" from  [" + sDBO + "].cgProdMain" + sMallCode + " p");
		        sbSql.AppendLine(" inner join  [" + sDBO + "].cgAddMapping m");
			    sbSql.AppendLine(" on p.Ccode1 = m.Ccode1");
			    sbSql.AppendLine(" and p.Ccode2 = m.Ccode2");
			    sbSql.AppendLine(" and p.Ccode3 = m.Ccode3");
			    sbSql.AppendLine(" and p.Ccode4 = m.Ccode4");
		        sbSql.AppendLine(" inner join  [" + sDBO + "].vwcg" + sTnameX + "Cate c");
			    sbSql.AppendLine(" on m.Ccode1A = c.Ccode1");
			    sbSql.AppendLine(" and m.Ccode2A = c.Ccode2");
			    sbSql.AppendLine(" and m.Ccode3A = c.Ccode3");
			    sbSql.AppendLine(" and m.Ccode4A = c.Ccode4");
                // The one @ProdInc parameter supplies both uses, in the subquery and in the outer
                // where clause.
                sbSql.AppendLine(" where p.ProdInc = @ProdInc) x");
                sbSql.AppendLine(" where a.ProdInc = x.ProdInc");
                sbSql.AppendLine(" and a.ProdInc = @ProdInc");

                sCommon = sbSql.ToString().Trim();


                sCommon = sbSql.ToString().Trim();
                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sCommon
                };
                // AddWithValue sends sProdInc as a string parameter, so no quoting is built into
                // the SQL text.
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                cmd.ExecuteNonQuery();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Infomation("vwcg" + sTnameX + "Cate 값 검색하기:" + sCommon + ":" + ex.ToString(), "실행오류");
            }
        }

        public void GetCname(string sAddNum, string sMallKind, string sMallID, string sProdInc,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            out string sCname1, out string sCname2, out string sCname3, out string sCname4)
        {
            // 이거 있어야 * 비왜성카테고리찿기
            UpdateCate(sAddNum, sMallKind, sMallID, sProdInc);


            // 출력
            sCname1 = string.Empty;
            // All four outputs start empty, so they stay empty when no row matches or the query
            // fails.
            sCname2 = string.Empty;
            sCname3 = string.Empty;
            sCname4 = string.Empty;
            // Empty codes are sent as "0", so an unused level matches rows whose code is "0", not
            // rows with an empty code.
            if (sCcode1.Length < 1) sCcode1 = "0";
            if (sCcode2.Length < 1) sCcode2 = "0";
            if (sCcode3.Length < 1) sCcode3 = "0";
            if (sCcode4.Length < 1) sCcode4 = "0";
            //================
            string sTnameX = addcommon.GetAddTnameX(sAddNum);

            string sCommon = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection conn = db.Open(sLoginID);

                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSql = new StringBuilder();
                // sAddNum "0" reads from the price category view; any other value reads from the
                // view named by GetAddTnameX.
                if (sAddNum.Equals("0"))
                {
                    sbSql.AppendLine("select Cname1,Cname2,Cname3,Cname4");
                    sbSql.AppendLine(" from [" + sDBO + "].[vwcgPriceCate]");
                    sbSql.AppendLine(" where Ccode1=@Ccode1 and Ccode2=@Ccode2");
                    sbSql.AppendLine(" and Ccode3=@Ccode3 and Ccode4=@Ccode4");
                }
                else
                {
                    sbSql.AppendLine("select Cname1,Cname2,Cname3,Cname4");
                    sbSql.AppendLine(" from [" + sDBO + "].[vwcg" + sTnameX + "Cate]");
                    sbSql.AppendLine(" where Ccode1=@Ccode1 and Ccode2=@Ccode2");
                    sbSql.AppendLine(" and Ccode3=@Ccode3 and Ccode4=@Ccode4");
                }

                sCommon = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sCommon
                };
                cmd.Parameters.AddWithValue("@Ccode1", sCcode1);
                cmd.Parameters.AddWithValue("@Ccode2", sCcode2);
                cmd.Parameters.AddWithValue("@Ccode3", sCcode3);
                cmd.Parameters.AddWithValue("@Ccode4", sCcode4);

                SqlDataReader rs = cmd.ExecuteReader();

                // If several rows match, the loop keeps the last one read. The query has no ORDER
                // BY, so which row comes last is not fixed.
                while (rs.Read())
                {
                    sCname1 = rs["Cname1"].ToString().Trim();
                    sCname2 = rs["Cname2"].ToString().Trim();
                    sCname3 = rs["Cname3"].ToString().Trim();
                    sCname4 = rs["Cname4"].ToString().Trim();
                }
                rs.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                // On failure the message shows the SQL text and the exception. Outputs assigned
                // before the failure keep their values.
                msgbox.Infomation("vwcg" + sTnameX + "Cate 값 검색하기:" + sCommon + ":" + ex.ToString(), "실행오류");
            }
        }
    }
}
