/*
 * Checks product, price and category data for one mall in the current login's database, and checks
 * whether a mall belongs to a configured mall list. GetMinPriceYes and GetCname each open a
 * connection with db.Open for the login, get the schema prefix from db.GetDBO, and run
 * parameterized reads on one command. Each then closes the connection. Any error goes to
 * msgbox.Error along with the query text that failed, and the method returns its default instead
 * of throwing. MallYes never touches the database. It only parses the '|'-separated list that vari
 * returns.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMyCoocha
{
    class cscMyCoochaCommon
    {
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();

        /// <summary>
        /// Returns true only when sProdInc is itself the cheapest product among those that share
        /// its PimgP value in this mall's tables. The first query reads the product's PimgP. The
        /// second query joins the product and price tables on ProdInc, keeps the rows with that
        /// PimgP, and takes the top row ordered by Srprice ascending, with ties going to the
        /// highest ProdInc. sProdIncMinPrice receives that winner, or stays empty. Example:
        /// products 10 and 12 share a PimgP and both have Srprice 5000, so 12 wins and asking about
        /// 10 returns false.
        /// </summary>
        public bool GetMinPriceYes(string sMallKind, string sMallID, string sProdInc, string sPimgP, out string sProdIncMinPrice)
        {
            bool bMinPrice = false;
            sProdIncMinPrice = string.Empty;

            string strQuery = string.Empty;
            try
            {
                int iUseMall = 0;

                // Hyphens are removed from the mall ID before the suffix is built. For example,
                // MallID "ab-12" and MallKind "K" give "_ab12_K", which selects the tables
                // cgProdMain_ab12_K and cgPriceMain_ab12_K.
                string sMallFull = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection conn = db.Open(sLoginID);
                string sJoinDBName = db.GetDBO(sLoginID);

                strQuery = "select top 1 PimgP from ["+sJoinDBName+"].cgProdMain"+sMallFull +" where ProdInc=@ProdInc";

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = strQuery;
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);

                System.Data.SqlClient.SqlDataReader sdr = cmd.ExecuteReader();

                // If no product row matches, sPimgP keeps the value the caller passed in, and that
                // value drives the second query.
                while (sdr.Read())
                {
                    iUseMall++;
                    sPimgP = sdr["PimgP"].ToString().Trim();
                }
                sdr.Close();

                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                sbQuery.Append("select top 1 p.ProdInc from [" + sJoinDBName + "].cgProdMain" + sMallFull + " p, [" + sJoinDBName + "].cgPriceMain" + sMallFull + " r where p.ProdInc = r.ProdInc");
                sbQuery.Append(" and p.PimgP=@PimgP order by r.Srprice,p.ProdInc desc");

                strQuery = sbQuery.ToString();
                
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = strQuery;
                // The same command object is reused for the second query, so the earlier @ProdInc
                // parameter is cleared and only @PimgP is sent.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PimgP", (object)sPimgP ?? DBNull.Value);

                System.Data.SqlClient.SqlDataReader sdrTmp = cmd.ExecuteReader();

                while (sdrTmp.Read())
                {
                    iUseMall++;
                    sProdIncMinPrice = sdrTmp["ProdInc"].ToString().Trim();
                }
                sdrTmp.Close();

                db.Close(conn);

                // The length checks stop two empty strings from counting as a match. The
                // comparison is exact and case-sensitive.
                if (sProdInc.Length > 0 && sProdIncMinPrice.Length > 0 && sProdInc == sProdIncMinPrice)
                {
                    bMinPrice = true;
                }

            }
            catch (Exception ex)
            {
                // Any failure lands here, whether in opening the connection or in either query.
                // The method then returns false, and sProdIncMinPrice keeps whatever value it had
                // been given so far.
                msgbox.Error("쿠차 최저가격여부확인:"+strQuery, ex, true);
            }

            return bMinPrice;
        }

        /// <summary>
        /// Returns true when the exact pair of sMallKind and sMallID appears in the configured
        /// list. In that list, entries are separated by '|' and each entry has the form
        /// 'MallID/MallKind'. Entries without a '/' are skipped, and so is the empty entry left by
        /// a trailing '|'. The comparison is case-sensitive. Example: with the list 'm1/A|m2/B|',
        /// kind 'B' and ID 'm2' return true, while kind 'b' returns false.
        /// </summary>
        public bool MallYes(string sMallKind, string sMallID)
        {
            bool bMallYes = false;
            foreach (string sMallInfo in vari.GetMarketCoochaMallList().Split('|'))
            {
                if (sMallInfo != null && sMallInfo.Length > 0 && sMallInfo.IndexOf("/") > -1)
                {
                    string[] sMallInfoItems = sMallInfo.Split('/');

                    if (sMallInfoItems.Length > 1)
                    {
                        // The ID is the part before the first slash and the kind is the part after
                        // it. Any text after a second slash is ignored.
                        string sMallKind2 = sMallInfoItems[1];
                        string sMallID2 = sMallInfoItems[0];

                        if (sMallKind == sMallKind2 && sMallID == sMallID2)
                        {
                            bMallYes = true;
                            break;
                        }
                    }
                }
            }

            return bMallYes;
        }

        /// <summary>
        /// Looks up the four category names for a four-level category code path in vwcgPriceCate.
        /// Empty codes are replaced with '0' before the query. For example, the codes 'A', 'B', '',
        /// '' are searched as 'A', 'B', '0', '0'. All four outputs start empty and stay empty when
        /// no row matches.
        /// </summary>
        public void GetCname(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCname1, out string sCname2, out string sCname3, out string sCname4)
        {
            sCname1 = string.Empty;
            sCname2 = string.Empty;
            sCname3 = string.Empty;
            sCname4 = string.Empty;

            if (sCcode1.Length < 1) { sCcode1 = "0"; }
            if (sCcode2.Length < 1) { sCcode2 = "0"; }
            if (sCcode3.Length < 1) { sCcode3 = "0"; }
            if (sCcode4.Length < 1) { sCcode4 = "0"; }

            string strQuery = string.Empty;

            try
            {
                int iUseCate = 0;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection conn = db.Open(sLoginID);
                string sJoinDBName = db.GetDBO(sLoginID);

                strQuery = "select top 1 Cname1,Cname2,Cname3,Cname4 from [" + sJoinDBName + "].vwcgPriceCate where Ccode1=@Ccode1 and Ccode2=@Ccode2 and Ccode3=@Ccode3 and Ccode4=@Ccode4";

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = strQuery;
                cmd.Parameters.AddWithValue("@Ccode1", sCcode1);
                cmd.Parameters.AddWithValue("@Ccode2", sCcode2);
                cmd.Parameters.AddWithValue("@Ccode3", sCcode3);
                cmd.Parameters.AddWithValue("@Ccode4", sCcode4);

                System.Data.SqlClient.SqlDataReader sdr = cmd.ExecuteReader();

                while (sdr.Read())
                {
                    iUseCate++;
                    sCname1 = sdr["Cname1"].ToString().Trim();
                    sCname2 = sdr["Cname2"].ToString().Trim();
                    sCname3 = sdr["Cname3"].ToString().Trim();
                    sCname4 = sdr["Cname4"].ToString().Trim();
                }
                sdr.Close();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so the caller sees empty names both
                // when an error occurs and when no category is found.
                msgbox.Error("쿠차 분류가져오기:"+strQuery, ex, true);
            }
        }


    }
}
