/*
 * Creates, when missing, a per-mall summary table in the database reached through the "mynhdata"
 * key, then adds the Pname and Brand columns through the shared helper and makes sure four indexes
 * exist. The table name joins a prefix, the login ID and a suffix built from the mall ID and kind,
 * so each account gets its own table per mall. MakeTable runs the guarded CREATE TABLE, then the
 * column additions, then MakeIndex, in that order. Errors are shown through the message box helper
 * and don't stop the later steps.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Sum
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscAdd.cscAddCommon addcommon = new WelraLix.cscAdd.cscAddCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main_Cust makecommon_main_cust = new cscMakeCommon_Main_Cust();

        /// <summary>
        /// Builds the suffix from sMallID as given. MakeIndex builds its suffix through
        /// GetMallKindID instead, the same call the Init caller uses for its existence check.
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            // For sMallID "ab-12" and sMallKind "K" the suffix is "_ab12_K".
            string sAddID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            string loginid = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string mdid = login.GetMDID();
            string sSql = string.Empty;
            // Unlike the stock table, the connection and schema owner come from the fixed
            // "mynhdata" key rather than the login ID. The login ID appears only in the table
            // name.
            System.Data.SqlClient.SqlConnection conn = db.Open("mynhdata");
            string sMDDBO = db.GetDBO("mynhdata");

            // With login ID "u1", the example suffix gives "csNHSum_u1_ab12_K".
            string sTname = "csNHSum_" + loginid + sAddID;
            try
            {
                StringBuilder sbSql = new StringBuilder();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                // Existence is tested by name among user tables through the @tname parameter, so a
                // second call creates nothing.
                sbSql.Append("if not exists(select name from sysobjects where xtype = 'U' and name = @tname)");
                sbSql.Append(" begin ");
                // Each ']' in the name is doubled so the name stays inside its bracketed
                // identifier.
                sbSql.Append(" CREATE TABLE [" + sMDDBO + "].[" + sTname.Replace("]", "]]") + "](");
                // Sinc is the identity counter and leads the clustered key defined below.
                sbSql.Append(" [Sinc] [int] IDENTITY(1,1) NOT NULL,");
                sbSql.Append(" [CustID] [varchar](30) NOT NULL,");
                sbSql.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbSql.Append(" [MallID] [varchar](30) NOT NULL,");
                sbSql.Append(" [ProdInc] [bigint] NOT NULL,");
                sbSql.Append(" [Pname] [nvarchar](250) NOT NULL,");
                sbSql.Append(" [Brand] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [AddNum] [tinyint] NOT NULL,");
                sbSql.Append(" [Pkind] [char](1) NOT NULL,");
                sbSql.Append(" [CMVer] [varchar](30) NOT NULL,");
                sbSql.Append(" [DataTxt] [ntext] NOT NULL,");
                sbSql.Append(" [CopyYes] [tinyint] NOT NULL,");
                sbSql.Append(" [CopyTxt] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [DevInfo1] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [DevInfo2] [ntext] NOT NULL,");
                sbSql.Append(" [Stock] [tinyint] NOT NULL,");
                sbSql.Append(" [TransPolicy] [tinyint] NOT NULL,");
                sbSql.Append(" [TransYes] [tinyint] NOT NULL,");
                sbSql.Append(" [TransDate8] [char](8) NOT NULL,");
                sbSql.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [TransOper] [varchar](12) NOT NULL,");
                sbSql.Append(" [CreateDate8] [char](8) NOT NULL,");
                sbSql.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sbSql.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sbSql.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is Sinc, MallKind, MallID, ProdInc. Because Sinc is an
                // identity value, it alone already makes each key unique.
                sbSql.Append(" CONSTRAINT [PK_" + sTname.Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");
                sbSql.Append(" (");
                sbSql.Append(" [Sinc] ASC,");
                sbSql.Append(" [MallKind] ASC,");
                sbSql.Append(" [MallID] ASC,");
                sbSql.Append(" [ProdInc] ASC");
                sbSql.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbSql.Append(" ) ON [PRIMARY]");
                sbSql.Append(" end ");
                sSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand();
                cmd2.CommandText = sSql;
                cmd2.Connection = conn;
                cmd2.CommandType = System.Data.CommandType.Text;
                // The raw name is passed because it is matched as a value against sysobjects.name,
                // not used as an identifier.
                cmd2.Parameters.AddWithValue("@tname", sTname);
                cmd2.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception e)
            {
                // The failure message carries the built SQL, and the column and index steps below
                // still run.
                msgbox.Error("테이블생성오류:Query:" + sSql + ":", e, true);
            }
            //추가 컬럼 점검
            makecommon.AddColMain_Cust("mynhdata", "csNHSum_" + loginid + sAddID, "Pname", "nvarchar(250)", "''");
            // Both column additions come before MakeIndex because the third and fourth indexes
            // include Pname and Brand, and creating those would fail on a table lacking either
            // column.
            makecommon.AddColMain_Cust("mynhdata", "csNHSum_" + loginid + sAddID, "Brand", "nvarchar(100)", "''");
            MakeIndex(sAddNum, sMallKind, sMallID);
        }

        /// <summary>
        /// Creates up to four indexes on the summary table, all over one connection. Each is
        /// created only when ExistIndexCheck_Cust, queried against "mynhdata", reports it absent.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string addtname = addcommon.GetAddTnameX(sAddNum);
            mallid.GetMallIDOnly(ref sMallID);
            // Here the suffix comes from GetMallKindID, matching the name the Init caller checks.
            // It is built after this local sMallID has been normalized in place.
            string sAddID = mallid.GetMallKindID(sMallKind, sMallID);
            string loginid = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string mdid = login.GetMDID();
            string sSql = string.Empty;
            string sIndexName = string.Empty;
            System.Data.SqlClient.SqlConnection conn = db.Open("mynhdata");
            string sMDDBO = db.GetDBO("mynhdata");
            // Escaped once for the bracketed identifiers below, while the existence checks get the
            // raw name.
            string sTnameQ = ("csNHSum_" + loginid + sAddID).Replace("]", "]]");
            
            try
            {
                // Index names are "ix_" plus the table name plus a suffix. For "csNHSum_u1_ab12_K"
                // this gives "ix_csNHSum_u1_ab12_K_MallKindMallID".
                sIndexName = "ix_csNHSum_" + loginid + sAddID + "_MallKindMallID";
                if (makecommon_main_cust.ExistIndexCheck_Cust("mynhdata", "csNHSum_" + loginid + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

                sIndexName = "ix_csNHSum_" + loginid + sAddID + "_MallKindMallIDProdInc";
                if (makecommon_main_cust.ExistIndexCheck_Cust("mynhdata", "csNHSum_" + loginid + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ",ProdInc";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

                // The third and fourth indexes both begin with MallKind, MallID and ProdInc, then
                // end with Pname or Brand respectively.
                sIndexName = "ix_csNHSum_" + loginid + sAddID + "_Pname";
                if (makecommon_main_cust.ExistIndexCheck_Cust("mynhdata", "csNHSum_" + loginid + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ",ProdInc";
                    sSql = sSql + ",Pname";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

                // Depends on the Brand column that MakeTable passed to the helper just before this
                // call.
                sIndexName = "ix_csNHSum_" + loginid + sAddID + "_Brand";
                if (makecommon_main_cust.ExistIndexCheck_Cust("mynhdata", "csNHSum_" + loginid + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ",ProdInc";
                    sSql = sSql + ",Brand";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // An exception skips the remaining index steps. The message shows the SQL last
                // built, which is an earlier statement or empty if the check itself threw.
                msgbox.Error("인덱스생성오류:Query:" + sSql + ":", e, true);
            }
            // Closed after the catch, so the connection is released whether or not an index step
            // failed.
            db.Close(conn);
        }
    }
}
