/*
 * Reads and saves the Papago ID and key kept in the cgVisionConfig table of the logged-in user's
 * schema. GetConfig_PapagoKey reads one row into its out parameters. SaveConfig_PapagoKey inserts
 * a row when the table is empty and otherwise updates. Both open their own connection, catch every
 * exception and report it through the message box with the query text instead of throwing.
 */
using WelraLix.cscCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Save_VisionConfig
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscSystemInfo systeminfo = new cscCommon.cscSystemInfo();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();

        #region ==파파고 IDkey 가져오기   -GetConfig_PapagoKey==
        public void GetConfig_PapagoKey(out string sPapagoID, out string sPapagoKey)
        {
            // Outputs start empty, so with no row or a failed query the caller gets two empty
            // strings.
            sPapagoID = string.Empty;
            sPapagoKey = string.Empty;
            string sQuery = string.Empty;
            int intRow = 0;
            try
            {
                string sID = login.GetLoginID();
                var sqlConn = db.Open(sID);
                // sDBO is the schema name placed in brackets before the table name.
                string sDBO = db.GetDBO(sID);

                StringBuilder sbDelete = new StringBuilder();
                // top 1 with no ORDER BY takes an arbitrary row when several exist, so the read
                // loop runs at most once.
                sbDelete.Append("select top 1 PapagoID, PapagoKey from [" + sDBO + "].cgVisionConfig");
                sQuery = sbDelete.ToString().Trim();
                var sqlcmd1 = new SqlCommand
                {
                    Connection = sqlConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };

                SqlDataReader read = sqlcmd1.ExecuteReader();
                while (read.Read())
                {
                    intRow++;
                    sPapagoID = read["PapagoID"].ToString().Trim();
                    sPapagoKey = read["PapagoKey"].ToString().Trim();
                }
                read.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("환경설정-파파고 저장 정보 가져오기:" + sQuery, e, true);
            }
        }
        #endregion

        #region ==파파고 IDkey 정보 저장하기  -SaveConfig_PapagoKey==
        /// <summary>
        /// Returns sResult, which no path changes, so the result is always an empty string.
        /// Failures show only in the message box.
        /// </summary>
        public string SaveConfig_PapagoKey(string sPapagoID, string sPapagoKey)
        {
            string sID = login.GetLoginID();
            // Stored in both CreateOper and ModifyOper.
            string sOper = "treeview";
            string sQuery = string.Empty;
            string sResult = string.Empty;
            try
            {
                var sqlConn = db.Open(sID);
                string sDBO = db.GetDBO(sID);
                StringBuilder stbConfig = new StringBuilder();
                // The existence check looks at the whole table, not at the customer, so once any
                // row exists this always updates.
                stbConfig.AppendLine("if not exists (select Cinc from [" + sDBO + "].cgVisionConfig)");
                stbConfig.AppendLine(" begin");
                stbConfig.AppendLine(" insert  [" + sDBO + "].cgVisionConfig");
                stbConfig.AppendLine(" (CustID, PapagoID, PapagoKey,");
                stbConfig.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                stbConfig.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                stbConfig.AppendLine(" values");
                stbConfig.AppendLine(" (@CustID, @PapagoID, @PapagoKey, ");
                // Style 112 converts the current date to an eight-digit yyyymmdd string for the
                // Date8 columns.
                stbConfig.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "',");
                stbConfig.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "')");
                stbConfig.AppendLine(" end");
                stbConfig.AppendLine(" else");
                stbConfig.AppendLine(" begin");
                // The update has no WHERE clause, so it rewrites PapagoID and PapagoKey in every
                // row of the table.
                stbConfig.AppendLine(" update  [" + sDBO + "].cgVisionConfig");
                stbConfig.AppendLine(" set PapagoID = @PapagoID,");
                stbConfig.AppendLine(" PapagoKey = @PapagoKey,");
                stbConfig.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + sOper + "'");
                stbConfig.AppendLine(" end");
                sQuery = stbConfig.ToString().Trim();
                var sqlcmd15 = new SqlCommand
                {
                    Connection = sqlConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // A null argument becomes DBNull, so the column receives SQL NULL.
                sqlcmd15.Parameters.AddWithValue("@CustID", (object)sID ?? DBNull.Value);
                sqlcmd15.Parameters.AddWithValue("@PapagoID", (object)sPapagoID ?? DBNull.Value);
                sqlcmd15.Parameters.AddWithValue("@PapagoKey", (object)sPapagoKey ?? DBNull.Value);
                sqlcmd15.ExecuteNonQuery();

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("환경설정-파파고정보 저장하기(상세):Query:" + sQuery, e, true);
            }
            return sResult;
        }
        #endregion
    }
}
