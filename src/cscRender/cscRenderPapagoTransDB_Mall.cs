/*
 * Looks up a stored product name or product description by product key in a separate database, but
 * only for the account that cscRenderPapagoTransDB_MallSetting enables. Each public method resets
 * its outputs, asks the setting class whether the logged-in account may proceed, then takes the
 * connection string and schema owner from it. It opens its own connection, runs a parameterised
 * single-row query and returns the value through out parameters. The two methods differ only in
 * table and column. Failures are reported through the message box helper instead of being thrown,
 * so callers rely on bExist rather than on exceptions.
 */
using System;
using System.Data.SqlClient;

namespace WelraLix.cscRender
{
    class cscRenderPapagoTransDB_Mall
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Used here only to close each connection after its reader is done.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Gate and connection source, consulted afresh on every call of both readers.
        /// </summary>
        cscRenderPapagoTransDB_MallSetting renderpapagotransdb_mallsetting = new cscRenderPapagoTransDB_MallSetting();

        #region 몰에서 상품명 가져오기
        /// <summary>
        /// Outputs are reset before the gate check, so a disabled account, a missing row or an
        /// error before any row is read all leave sPname empty and bExist false. Example: for a key
        /// whose stored row holds " Shoe ", sPname becomes "Shoe" and bExist true.
        /// </summary>
        public void GetMallPname(string sMallKind, string sMallID, string sProdInc, out string sPname, out bool bExist)
        {
            sPname = string.Empty;
            bExist = false;
            // A disabled account returns here without reading the connection settings or opening a
            // connection.
            if (!renderpapagotransdb_mallsetting.DBMallYes()) { return; }

            string sSql = string.Empty;
            int iCount = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                string sDBConnection = renderpapagotransdb_mallsetting.GetConString();
                string sDBO = renderpapagotransdb_mallsetting.GetDBO();

                SqlConnection con = new SqlConnection(sDBConnection);
                con.Open();

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // The schema owner is concatenated into the table name because SQL parameters
                // cannot stand for identifiers; only the product key is bound as a parameter.
                sbSql.Append("  select top 1 Pname from [" + sDBO + "].valnomexProdPapago ");
                sbSql.Append("  where ProdInc = @ProdInc  ");

                sSql = sbSql.ToString().Trim();
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = con;
                oCmd.CommandType = System.Data.CommandType.Text;
                oCmd.CommandText = sSql;
                // A null key is bound as DBNull so the parameter is still supplied to the command.
                oCmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);

                SqlDataReader rd = oCmd.ExecuteReader();
                // With top 1 the loop runs at most once. bExist is set even when Pname is NULL or
                // blank, so callers can tell an empty name from a missing row.
                while (rd.Read())
                {
                    iCount++;
                    sPname = rd["Pname"].ToString().Trim();
                    bExist = true;
                }

                rd.Close();
                db.Close(con);
            }
            catch (Exception x)
            {
                // The SQL text is added to the error message so the failing statement is visible;
                // the out values keep whatever they held when the failure occurred.
                msgbox.Error("몰에서 상품명 가져오기:" + sSql, x, true);
            }
        }
        #endregion

        #region 몰에서 상품설명 가져오기
        /// <summary>
        /// Same contract as GetMallPname, but reads Story from valnomexStoryPapago. bExist is true
        /// only when a row was found.
        /// </summary>
        public void GetMallStory(string sMallKind, string sMallID, string sProdInc, out string sStory, out bool bExist)
        {
            sStory = string.Empty;
            bExist = false;
            if (!renderpapagotransdb_mallsetting.DBMallYes()) { return; }

            string sSql = string.Empty;
            int iCount = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                string sDBConnection = renderpapagotransdb_mallsetting.GetConString();
                string sDBO = renderpapagotransdb_mallsetting.GetDBO();

                SqlConnection con = new SqlConnection(sDBConnection);
                con.Open();

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.Append("  select top 1 Story from [" + sDBO + "].valnomexStoryPapago ");
                sbSql.Append("  where ProdInc = @ProdInc  ");

                sSql = sbSql.ToString().Trim();
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = con;
                oCmd.CommandType = System.Data.CommandType.Text;
                oCmd.CommandText = sSql;
                oCmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);

                SqlDataReader rd = oCmd.ExecuteReader();
                while (rd.Read())
                {
                    iCount++;
                    // A NULL Story turns into an empty string through DBNull.ToString while bExist
                    // still becomes true, so an empty sStory with bExist true means the row exists
                    // without text.
                    sStory = rd["Story"].ToString().Trim();
                    bExist = true;
                }

                rd.Close();
                db.Close(con);
            }
            catch (Exception x)
            {
                msgbox.Error("몰에서 상품설명 가져오기:" + sSql, x, true);
            }
        }
        #endregion
    }
}
