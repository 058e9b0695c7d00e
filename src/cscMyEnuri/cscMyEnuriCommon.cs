/*
 * Checks products from the comparison-shopping mall list against the lowest price in their image
 * group, and looks up category names. GetMinPriceYes opens a database connection for the current
 * login and reads the product's image group (PimgP) from a per-mall product table. It then joins
 * the product and price tables to find the cheapest product in that group, and reports whether the
 * given product is that one. MallYes matches a mall ID and kind against a pipe-separated list held
 * by cscVari. GetCname maps four category codes to their names through a category view. Each
 * database method catches its own errors and shows them through cscMsgBox.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMyEnuri
{
    class cscMyEnuriCommon
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 에누리 최저가가 맞는지 확인한다. 해당 조건에서 진행해야함..
        /// 사안이라서 가격에 따른 정보...
        /// </summary>
        public bool GetMinPriceYes(string sMallKind, string sMallID, string sProdInc, string sPimgP, out string sProdIncMinPrice)
        {
            // Returns true only when sProdInc is itself the lowest-priced product of its image
            // group. sProdIncMinPrice receives that product's ID, or stays empty when the group
            // has no priced product.
            bool bResult = false;
            sProdIncMinPrice = string.Empty;
            string sTemp = string.Empty;
            try
            {
                int iSaveCnt = 0;
                // Table suffix: dashes are removed from the mall ID and the kind is appended. For
                // example, mall ID "12-34" with kind "B" gives "_1234_B", so the table read is
                // cgProdMain_1234_B.
                string sMallIDSearch = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection oConn = db.Open(sLoginID);
                string strDb = db.GetDBO(sLoginID);
                // Schema and table names are concatenated because SQL parameters cannot name
                // tables; only the product ID goes in as a parameter.
                sTemp = " select top 1 PimgP" +
                    " from [" + strDb + "].cgProdMain" + sMallIDSearch +
                    " where ProdInc=@ProdInc";
                SqlCommand cmd1 = new SqlCommand();
                cmd1.Connection = oConn;
                cmd1.CommandType = System.Data.CommandType.Text;
                cmd1.CommandText = sTemp;
                cmd1.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader record = cmd1.ExecuteReader();
                // When no row matches, sPimgP keeps the caller's value, which then serves as the
                // image group. The assignment only changes the local copy, since the parameter is
                // neither ref nor out.
                while (record.Read())
                {
                    iSaveCnt = iSaveCnt + 1;
                    sPimgP = record["PimgP"].ToString().Trim();
                }
                // The first reader has to be closed before the same command runs again on this
                // connection, because a SqlConnection allows only one open reader unless multiple
                // active result sets are enabled.
                record.Close();

                StringBuilder sqlB = new StringBuilder();
                // Sorts by Srprice ascending and, for equal prices, by ProdInc descending, so top
                // 1 is the cheapest item with ties going to the highest ID. For example, items 10
                // at 5000, 11 at 4000 and 12 at 4000 give 12.
                sqlB.Append("select top 1 p.ProdInc from [" + strDb + "].cgProdMain" + sMallIDSearch + " p, [" + strDb + "].cgPriceMain" + sMallIDSearch + " r where p.ProdInc = r.ProdInc");
                sqlB.Append(" and p.PimgP=@PimgP order by r.Srprice,p.ProdInc desc");

                sTemp = sqlB.ToString();
                cmd1.Connection = oConn;
                cmd1.CommandType = System.Data.CommandType.Text;
                cmd1.CommandText = sTemp;
                cmd1.Parameters.Clear();
                cmd1.Parameters.AddWithValue("@PimgP", sPimgP ?? string.Empty);
                SqlDataReader recordx = cmd1.ExecuteReader();
                while (recordx.Read())
                {
                    //해당 이미지 그룹의 최저가에 해당하는 아이디...
                    iSaveCnt = iSaveCnt + 1;
                    sProdIncMinPrice = recordx["ProdInc"].ToString().Trim();
                }
                recordx.Close();

                db.Close(oConn);

                // Empty IDs never count as a match, so a missing product ID or a group with no
                // priced product gives false here.
                if (sProdInc.Length > 0 && sProdIncMinPrice.Length > 0 && sProdInc == sProdIncMinPrice)
                {
                    bResult = true;
                }

                // For this one login, an image group with no priced product is treated as already
                // lowest, so the result is true without any comparison.
                if (sLoginID.Equals("sample_corp_c"))
                {
                    //이 계정은 최저가 상품이 없으면 무조건 최저가로 적용한다.
                    if (sProdIncMinPrice.Length < 1)
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown together with the last query text, and the method returns
                // false unless the result had already been set.
                msgbox.Error("에누리 최저가격여부확인:" + sTemp, ex, true);
            }
            return bResult;
        }

        //에누리에 체킹할 목록._
        public bool MallYes(string sMallKind, string sMallID)
        {
            //마켓ID , 마켓종류

            bool bMall = false;
            // The list holds pipe-separated entries of the form ID/Kind. With the list
            // "A1/X|B2/Y", kind "Y" with ID "B2" returns true. Comparison is exact and
            // case-sensitive, entries without a slash are skipped, and text after a second slash
            // is ignored.
            string sMallList = vari.GetMarketEnuriMallList();
            string[] sMallList1 = sMallList.Split('|');

            for (int i = 0; i < sMallList1.Length; i++)
            {
                if (sMallList1[i] != null && sMallList1[i].Length > 0)
                {
                    if (sMallList1[i].IndexOf("/") > -1)
                    {
                        string[] sMall = sMallList1[i].Split('/');
                        if (sMall.Length > 1)
                        {
                            string sMallKind1 = sMall[1];
                            string sMallID1 = sMall[0];
                            if (sMallKind == sMallKind1)
                            {
                                if (sMallID == sMallID1)
                                {
                                    bMall = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return bMall;
        }

        public void GetCname(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCname1, out string sCname2, out string sCname3, out string sCname4)
        {
            // All four names start empty, so they stay empty when no category row matches or the
            // query fails.
            sCname1 = string.Empty;
            sCname2 = string.Empty;
            sCname3 = string.Empty;
            sCname4 = string.Empty;

            // Empty codes are sent as "0". The codes must not be null, because their Length is
            // read before the try block and a null would throw to the caller.
            if (sCcode1.Length < 1)
            {
                sCcode1 = "0";
            }
            if (sCcode2.Length < 1)
            {
                sCcode2 = "0";
            }
            if (sCcode3.Length < 1)
            {
                sCcode3 = "0";
            }
            if (sCcode4.Length < 1)
            {
                sCcode4 = "0";
            }

            string sTemp = string.Empty;
            try
            {

                int iSaveCnt = 0;
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection oConn = db.Open(sLoginID);
                string strDb = db.GetDBO(sLoginID);
                // Only the first matching row of vwcgPriceCate is read, and names come back only
                // when all four codes match.
                sTemp = "select top 1 Cname1,Cname2,Cname3,Cname4" +
                " from [" + strDb + "].vwcgPriceCate" +
                " where Ccode1=@Ccode1 and Ccode2=@Ccode2 and Ccode3=@Ccode3 and Ccode4=@Ccode4";

                SqlCommand cmd1 = new SqlCommand();
                cmd1.Connection = oConn;
                cmd1.CommandType = System.Data.CommandType.Text;
                cmd1.CommandText = sTemp;
                cmd1.Parameters.AddWithValue("@Ccode1", sCcode1);
                cmd1.Parameters.AddWithValue("@Ccode2", sCcode2);
                cmd1.Parameters.AddWithValue("@Ccode3", sCcode3);
                cmd1.Parameters.AddWithValue("@Ccode4", sCcode4);
                SqlDataReader record = cmd1.ExecuteReader();
                while (record.Read())
                {
                    iSaveCnt = iSaveCnt + 1;
                    sCname1 = record["Cname1"].ToString().Trim();
                    sCname2 = record["Cname2"].ToString().Trim();
                    sCname3 = record["Cname3"].ToString().Trim();
                    sCname4 = record["Cname4"].ToString().Trim();
                }
                record.Close();
                db.Close(oConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("에누리 분류가져오기:" + sTemp, ex, true);
            }

        }

    }
}
