/*
 * Looks up the mall's option code for a colour or size text in the option-code tables and writes
 * it back over the text, which is passed by ref. Each public overload fixes the option kind ("C"
 * for colour, "S" for size) and a depth that matches how many category codes the caller has. All
 * of them go through GetOptTxtCode, which builds one union query over the tables of that depth and
 * below and takes the row with the highest depth. The text changes only when a row with a
 * non-empty code is read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscOptCode
{
    /// <summary>
    /// Swaps a colour or size text for the mall's option code. Like cscOptCode_List, the most
    /// specific category wins: cgOptCode4 (Ccode1-4), then cgOptCode3 (Ccode1-3), then cgOptCode
    /// with Ccode2, then cgOptCode for Ccode1 alone. A stored "[x]" also matches a text "(x)".
    /// </summary>
    class cscOptCode
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// With only Ccode1 the depth is 1, so only cgOptCode rows with an empty Ccode2 are
        /// searched.
        /// </summary>
        public void GetOptTxtCodeColor(string sMallKind, string sMallID, string sCcode1, ref string sColorTxt)
        {
            GetOptTxtCode("C", 1, sMallKind, sMallID, sCcode1, string.Empty, string.Empty, string.Empty, ref sColorTxt);
        }

        /// <summary>
        /// Depth 2 adds the cgOptCode rows whose Ccode2 matches, but cgOptCode3 and cgOptCode4 are
        /// not read.
        /// </summary>
        public void GetOptTxtCodeColor(string sMallKind, string sMallID, string sCcode1, string sCcode2, ref string sColor)
        {
            GetOptTxtCode("C", 2, sMallKind, sMallID, sCcode1, sCcode2, string.Empty, string.Empty, ref sColor);
        }

        /// <summary>
        /// Depth 4 reads all four levels, and any null codes are bound as empty strings further
        /// down.
        /// </summary>
        public void GetOptTxtCodeColor(string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ref string sColorTxt)
        {
            GetOptTxtCode("C", 4, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
        }

        /// <summary>
        /// The size overloads mirror the colour ones, with kind "S" and the same depths.
        /// </summary>
        public void GetOptTxtCodeSize(string sMallKind, string sMallID, string sCcode1, ref string sTmpSizeTxt)
        {
            GetOptTxtCode("S", 1, sMallKind, sMallID, sCcode1, string.Empty, string.Empty, string.Empty, ref sTmpSizeTxt);
        }

        public void GetOptTxtCodeSize(string sMallKind, string sMallID, string sCcode1, string sCcode2, ref string sSize)
        {
            GetOptTxtCode("S", 2, sMallKind, sMallID, sCcode1, sCcode2, string.Empty, string.Empty, ref sSize);
        }

        public void GetOptTxtCodeSize(string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ref string sSizeTxt)
        {
            GetOptTxtCode("S", 4, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
        }

        /// <summary>
        /// iDepth is how many category levels the caller knows (1, 2 or 4); deeper tables are not
        /// read. Without a matching row the text is left as it is.
        /// </summary>
        private void GetOptTxtCode(string sOkind, int iDepth, string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ref string sOptTxt)
        {
            // A null or empty text returns before any connection is opened, so options without
            // text are never looked up.
            if (sOptTxt == null || sOptTxt.Length < 1) return;

            // The tables hold the reduced mall id, as cscOptCode_List compares it.
            string sMallIDOnly = sMallID ?? string.Empty;
            mallid.GetMallIDOnly(ref sMallIDOnly);

            // The same filter is repeated in every branch of the union. Rows with an empty
            // OptTxtCode are excluded, so they can never overwrite the text with "".
            string sWhere = " Okind = @Okind and MallKind = @MallKind and MallID = @MallID and OptTxtCode <> ''"
                + " and (OptTxt = @OptTxt or replace(replace(OptTxt, '[', '('), ']', ')') = @OptTxt)";

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("select top 1 OptTxtCode from (");
                // Every branch ends in "union all" because the depth-1 select is always appended
                // last and closes the list. So iDepth 4 gives depths 4, 3, 2 and 1; iDepth 2 gives
                // 2 and 1; iDepth 1 gives 1 only.
                if (iDepth >= 4)
                {
                    sbSql.AppendLine(" select OptTxtCode, Depth = 4 from [" + sDBO + "].cgOptCode4 where" + sWhere);
                    sbSql.AppendLine(" and Ccode1 = @Ccode1 and Ccode2 = @Ccode2 and Ccode3 = @Ccode3 and Ccode4 = @Ccode4");
                    sbSql.AppendLine(" union all");
                    sbSql.AppendLine(" select OptTxtCode, Depth = 3 from [" + sDBO + "].cgOptCode3 where" + sWhere);
                    sbSql.AppendLine(" and Ccode1 = @Ccode1 and Ccode2 = @Ccode2 and Ccode3 = @Ccode3");
                    sbSql.AppendLine(" union all");
                }
                if (iDepth >= 2)
                {
                    sbSql.AppendLine(" select OptTxtCode, Depth = 2 from [" + sDBO + "].cgOptCode where" + sWhere);
                    // Ccode2 <> '' here and Ccode2 = '' in the depth-1 branch split the single
                    // cgOptCode table into two levels, so no row can match twice. If the caller's
                    // Ccode2 is empty, this branch matches nothing and only the depth-1 rows
                    // remain.
                    sbSql.AppendLine(" and Ccode1 = @Ccode1 and Ccode2 = @Ccode2 and Ccode2 <> ''");
                    sbSql.AppendLine(" union all");
                }
                sbSql.AppendLine(" select OptTxtCode, Depth = 1 from [" + sDBO + "].cgOptCode where" + sWhere);
                sbSql.AppendLine(" and Ccode1 = @Ccode1 and Ccode2 = ''");
                // Ordering by Depth descending under top 1 keeps only the most specific match. For
                // example, if both cgOptCode3 and cgOptCode match, the depth-3 row is the one
                // returned.
                sbSql.AppendLine(" ) x order by Depth desc");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@Okind", sOkind);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallIDOnly);
                sCmd.Parameters.AddWithValue("@OptTxt", sOptTxt);
                // Ccode3 and Ccode4 are bound even when their branches are left out of the query,
                // and SQL Server accepts declared parameters that go unused.
                sCmd.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode3", sCcode3 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode4", sCcode4 ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Because of top 1 the loop runs at most once, and with no row the caller's text
                // is left as it was.
                while (rdr.Read())
                {
                    sOptTxt = rdr["OptTxtCode"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The error is reported with the query and not rethrown, so the caller carries on
                // with the text as it stands.
                msgbox.Error("옵션코드 치환:Query:" + sqlString, ex, true);
            }
        }
    }
}
