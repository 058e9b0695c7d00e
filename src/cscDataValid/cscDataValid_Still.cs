/*
 * Decides whether one detail-image cut may be used for a mall. An empty cut fails at once.
 * Otherwise the cut is checked against every active, undeleted exclusion text of that mall, read
 * from cgImgRemoveMall in the login's schema, and a cut containing any of them, ignoring case, is
 * rejected. The login ID picks both the connection and the schema name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscDataValid
{
    /// <summary>
    /// 상세(Still) 이미지 유효성: 몰별 이미지제외(cgImgRemoveMall)에 걸린 컷은 뺀다.
    /// </summary>
    class cscDataValid_Still
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 빈 컷이나, 몰의 사용중인 이미지제외 문자(UrlTxt)를 담은 컷은 false.
        /// </summary>
        public bool StillCutValid(string sMallKind, string sMallID, string sStill)
        {
            // A null or blank cut is rejected before any database work, so no connection is opened
            // for it.
            if (sStill == null || sStill.Trim().Length < 1)
            {
                return false;
            }

            // Starts true, so the cut stays valid when the account has no exclusion table, the
            // mall has no active rows, or an error occurs before any match.
            bool bValid = true;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // 이미지제외 테이블이 없는 계정은 모든 컷이 유효하다.
                sb.Append("if exists (select name from sysobjects where xtype = 'U' and name = 'cgImgRemoveMall')");
                sb.Append(" begin");
                sb.Append(" select UrlTxt from [" + sDBO + "].cgImgRemoveMall");
                sb.Append(" where MallKind = @MallKind and MallID = @MallID and UseYes = 1 and DeleteYes = 0");
                sb.Append(" end");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                // Null mall values are sent as empty strings, which match only rows that store an
                // empty MallKind or MallID.
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sUrlTxt = rdr["UrlTxt"].ToString().Trim();
                    // Blank UrlTxt rows are skipped, since an empty text is found at index 0 of
                    // every cut. Example: UrlTxt "_logo" rejects "img_LOGO_1.jpg".
                    if (sUrlTxt.Length > 0 && sStill.IndexOf(sUrlTxt, StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        bValid = false;
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The query text goes into the error message, and the cut keeps whatever bValid
                // held when the error occurred.
                msgbox.Error("상세이미지 제외 확인:Query:" + sqlString, ex, true);
            }
            return bValid;
        }
    }
}
