/*
 * Looks up category data in the current login's database. One method maps four category codes to a
 * CateIndex from cgCateCust. The other maps a product serial number to its four category codes,
 * read from a product table chosen per mall. Both get the login ID, open a connection with it,
 * fetch the schema owner name for the table prefix, run a parameterized query, read every row and
 * then close the reader and connection. On any exception, the query text and error go to
 * msgbox.Error, and the out values keep their defaults.
 */
namespace WelraLix.cscSyncCommon {
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Data.SqlClient;
    using System.Text;
    using System.Windows.Forms;

    internal class cscSyncCommonCateIndex {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();

        /// <summary>
        /// 분류코드로 CateIndex 찾기
        /// </summary>
        /// <param name="sCcode1">분류코드1</param>
        /// <param name="sCcode2">분류코드2</param>
        /// <param name="sCcode3">분류코드3</param>
        /// <param name="sCcode4">분류코드4</param>
        /// <param name="sCateIndex">out CateIndex</param>
        public void GetCateIndex(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCateIndex) {
            string sQuery = string.Empty;
            // Start empty so the caller gets an empty CateIndex when no row matches or the query
            // fails before a row is read.
            sCateIndex = string.Empty;

            // An empty code becomes "0" so unused levels match rows that store 0; for example
            // ("10","","","") is queried as 10, 0, 0, 0.
            if (sCcode1.Length < 1) { sCcode1 = "0"; }
            if (sCcode2.Length < 1) { sCcode2 = "0"; }
            if (sCcode3.Length < 1) { sCcode3 = "0"; }
            if (sCcode4.Length < 1) { sCcode4 = "0"; }

            int iCnt = 0;
            try {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder SB = new StringBuilder();
                // The owner name is joined into the bracketed table name because identifiers
                // cannot be sent as parameters, while the codes below are bound as parameters.
                SB.Append("select CateIndex from [" + sDBO + "].cgCateCust");
                SB.Append(" where Ccode1 = @Ccode1 and Ccode2 = @Ccode2 and Ccode3 = @Ccode3 and Ccode4 = @Ccode4");
                sQuery = SB.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@Ccode1", sCcode1);
                cmd.Parameters.AddWithValue("@Ccode2", sCcode2);
                cmd.Parameters.AddWithValue("@Ccode3", sCcode3);
                cmd.Parameters.AddWithValue("@Ccode4", sCcode4);
                SqlDataReader reader = cmd.ExecuteReader();
                // If several rows match, each read overwrites sCateIndex, so the last row returned
                // wins.
                while (reader.Read()) {
                    iCnt++;
                    sCateIndex = reader["CateIndex"].ToString().Trim();
                }
                reader.Close();
                db.Close(cn);
            } catch (Exception ex) {
                // Errors are reported rather than rethrown, so the caller only sees the out value,
                // which stays empty unless a row was already read.
                msgbox.Error("분류코드로 CateIndex 찾기:" + sQuery, ex, true);
            }
        }

        /// <summary>
        /// 상품일련번호로 분류코드 찾기
        /// </summary>
        /// <param name="sMallKind">몰구분</param>
        /// <param name="sMallID">몰아이디</param>
        /// <param name="sProdInc">상품일련번호</param>
        /// <param name="sCcode1">out분류코드1</param>
        /// <param name="sCcode2">out분류코드2</param>
        /// <param name="sCcode3">out분류코드3</param>
        /// <param name="sCcode4">out분류코드4</param>
        /// <returns>
        /// true or false
        /// </returns>
        public Boolean GetCcodeByProdInc(string sMallKind, string sMallID, string sProdInc, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4) {
            bool bResult = false;
            string sQuery = string.Empty;
            // The mall kind and ID give a suffix appended to cgProdMain, so each mall's products
            // live in their own table.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            // Defaults of "0" match what GetCateIndex substitutes for empty codes, so the result
            // can be passed straight to it even when no product is found.
            sCcode1 = "0";
            sCcode2 = "0";
            sCcode3 = "0";
            sCcode4 = "0";

            int iCnt = 0;

            try {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder SB = new StringBuilder();
                SB.Append("select Ccode1,Ccode2,Ccode3,Ccode4 from [" + sDBO + "].cgProdMain" + sMallKindID);
                SB.Append(" where ProdInc = @ProdInc");

                sQuery = SB.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                // A null serial number is sent as DBNull, and comparing ProdInc to NULL matches no
                // rows, so the method returns false with all codes "0".
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);
                SqlDataReader reader = cmd.ExecuteReader();
                // With several matching rows the last one's codes are kept, and the result becomes
                // true once any row is read.
                while (reader.Read()) {
                    iCnt++;
                    sCcode1 = reader["Ccode1"].ToString().Trim();
                    sCcode2 = reader["Ccode2"].ToString().Trim();
                    sCcode3 = reader["Ccode3"].ToString().Trim();
                    sCcode4 = reader["Ccode4"].ToString().Trim();

                    bResult = true;
                }

                reader.Close();
                db.Close(cn);
            } catch (Exception ex) {
                // An exception raised after a row was read still leaves the result true and the
                // codes from that row.
                msgbox.Error("상품코드로 분류코드찾기:" + sQuery, ex, true);
            }

            return bResult;
        }
    }
}
