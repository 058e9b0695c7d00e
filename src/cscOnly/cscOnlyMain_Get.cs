/*
 * Reads the seller detail names of one product from the cgOnlyMain table of one mall and returns
 * them through out parameters, along with a flag that is true when any of them holds text. The
 * table is named from the login's schema and the mall's kind-ID suffix, and only the product
 * number is sent as a parameter. Errors are reported through msgbox.Error with the query text and
 * are not rethrown, so the caller always gets the values that were set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscOnly
{
    /// <summary>
    /// 온리(Only) 자료: 몰별 cgOnlyMain 의 셀러 상세이름
    /// </summary>
    class cscOnlyMain_Get
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 상품의 셀러 상세이름 1, 2, 4 ~ 7, 기타. 하나라도 있으면 bOnlyDetailUse = true
        /// </summary>
        public void GetOnlyMain_Detail_ForTrans(string sMallKind, string sMallID, string sProdInc, out string sProdSellerDetailName1, out string sProdSellerDetailName2, out string sProdSellerDetailName4, out string sProdSellerDetailName5, out string sProdSellerDetailName6, out string sProdSellerDetailName7, out string sProdSellerDetailNameEtc, out bool bOnlyDetailUse)
        {
            // All outputs are cleared before the try block, so a missing row or a failed query
            // leaves empty strings and bOnlyDetailUse false rather than unassigned values.
            sProdSellerDetailName1 = string.Empty;
            sProdSellerDetailName2 = string.Empty;
            sProdSellerDetailName4 = string.Empty;
            sProdSellerDetailName5 = string.Empty;
            sProdSellerDetailName6 = string.Empty;
            sProdSellerDetailName7 = string.Empty;
            sProdSellerDetailNameEtc = string.Empty;
            bOnlyDetailUse = false;

            // Declared outside the try so the catch can put the query text into the error message;
            // it is still empty if the failure comes before the query is built.
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 ProdSellerDetailName1, ProdSellerDetailName2, ProdSellerDetailName4, ProdSellerDetailName5,"
                    + " ProdSellerDetailName6, ProdSellerDetailName7, ProdSellerDetailNameEtc"
                    + " from [" + sDBO + "].[cgOnlyMain" + mallid.GetMallKindID(sMallKind, sMallID) + "] where ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // A null product number is sent as an empty string, so the parameter always has a
                // value.
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    // Going through ToString and Trim turns a database NULL into an empty string
                    // (DBNull.ToString gives ""), so the flag below only sees real text.
                    sProdSellerDetailName1 = rdr["ProdSellerDetailName1"].ToString().Trim();
                    sProdSellerDetailName2 = rdr["ProdSellerDetailName2"].ToString().Trim();
                    sProdSellerDetailName4 = rdr["ProdSellerDetailName4"].ToString().Trim();
                    sProdSellerDetailName5 = rdr["ProdSellerDetailName5"].ToString().Trim();
                    sProdSellerDetailName6 = rdr["ProdSellerDetailName6"].ToString().Trim();
                    sProdSellerDetailName7 = rdr["ProdSellerDetailName7"].ToString().Trim();
                    sProdSellerDetailNameEtc = rdr["ProdSellerDetailNameEtc"].ToString().Trim();

                    // Joining the seven trimmed names and testing the length gives true when any
                    // one is non-empty. For example, only Etc = "A" gives length 1 and true, while
                    // all blank gives 0 and false.
                    bOnlyDetailUse = (sProdSellerDetailName1 + sProdSellerDetailName2 + sProdSellerDetailName4 + sProdSellerDetailName5
                        + sProdSellerDetailName6 + sProdSellerDetailName7 + sProdSellerDetailNameEtc).Length > 0;
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The exception is reported and then swallowed, so the caller goes on with
                // whatever values were set before the failure.
                msgbox.Error("온리 셀러 상세이름 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
