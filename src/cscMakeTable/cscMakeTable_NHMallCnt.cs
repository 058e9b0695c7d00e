/*
 * Creates the cgNHMallCnt table and its two indexes when the table is missing. MakeTable asks
 * makecommon_main whether the table exists. Only if it does not, MakeTable builds a guarded CREATE
 * TABLE batch under the login's owner name, runs it on a connection from db, reports failures
 * through msgbox and then calls MakeIndex. MakeIndex opens a second connection and adds each index
 * only when ExistIndexCheck reports it absent.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_NHMallCnt
    {
        public void MakeTable()
        {
            // An existing table ends the call here with nothing run, so indexes missing from an
            // existing table are not added by this method.
            if (makecommon_main.TableExistYes("cgNHMallCnt"))
            {
            }
            else
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sQuery = string.Empty;

                // The connection and the owner name are both looked up by the login ID.
                SqlConnection sqlConn = db.Open(sLoginID);
                // Doubling each ] keeps the owner name inside the brackets below, so a name like
                // a]b is written as [a]]b]; a null result is treated as empty.
                string sDBO = (db.GetDBO(sLoginID) ?? string.Empty).Replace("]", "]]");

                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCommand cmd = new SqlCommand();

                    // The SQL checks sysobjects again for a user table (xtype 'U') with this name,
                    // so the batch does nothing if the table appeared after the TableExistYes
                    // check.
                    sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHMallCnt')");
                    sb.Append(" begin ");
                    sb.Append("CREATE TABLE [" + sDBO + "].[cgNHMallCnt](");
                    sb.Append("[Minc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.Append("[CustID] [varchar](30) NOT NULL,");
                    sb.Append("[MallKind] [varchar](10) NOT NULL,");
                    sb.Append("[MallID] [varchar](30) NOT NULL,");
                    sb.Append("[CntP] [int] NOT NULL,");
                    sb.Append("[CreateDate8] [char](8) NOT NULL,");
                    sb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    sb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    sb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    sb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    sb.Append("[ModifyOper] [varchar](12) NOT NULL,");
                    // The clustered key CustID, MallKind, MallID allows one row per customer, mall
                    // kind and mall ID; the identity column Minc is not part of it.
                    sb.Append("CONSTRAINT [PK_cgNHMallCnt] PRIMARY KEY CLUSTERED");
                    sb.Append("(");
                    sb.Append("[CustID] ASC,");
                    sb.Append("[MallKind] ASC,");
                    sb.Append("[MallID] ASC");

                    // The WITH options are written only when settingyes.SQLHighVersionYes returns
                    // true; otherwise the key just ends with ON [PRIMARY].
                    if (settingyes.SQLHighVersionYes())
                    {
                        sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    }
                    else
                    {
                        sb.Append(") ON [PRIMARY]");
                    }

                    // The branch above closed the key's column list; this closes the table's
                    // column list.
                    sb.Append(") ON [PRIMARY]");
                    sb.Append(" end ");

                    sQuery = sb.ToString().Trim();

                    cmd = new SqlCommand();
                    cmd.CommandText = sQuery;
                    cmd.Connection = sqlConn;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();

                    //database 닫기
                    db.Close(sqlConn);
                }
                catch (Exception e)
                {
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
                }

                // Runs whether or not the create succeeded; MakeIndex opens its own connection and
                // reports its own errors.
                MakeIndex();
            }
        }

        private void MakeIndex()
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sNewIndex = string.Empty;
            string sQuery = string.Empty;

            SqlCommand SqlCmd = null;

            SqlConnection sqlConn = db.Open(sLoginID);
            string sDBO = (db.GetDBO(sLoginID) ?? string.Empty).Replace("]", "]]");

            try
            {
                sNewIndex = "ix_cgNHMallCnt_CustIDMallKindMallID";
                // Each index is created only if ExistIndexCheck reports it absent, so a repeat
                // call skips indexes already present.
                if (!makecommon_main.ExistIndexCheck("cgNHMallCnt", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHMallCnt](CustID,MallKind,MallID)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }

                // The same three leading columns with CntP appended, so a lookup by those three
                // can also read CntP from this index.
                sNewIndex = "ix_cgNHMallCnt_CustIDMallKindMallIDCntP";
                if (!makecommon_main.ExistIndexCheck("cgNHMallCnt", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHMallCnt](CustID,MallKind,MallID,CntP)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Both creates share one try, so a failure on the first skips the second.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            //database 닫기
            db.Close(sqlConn);
        }

        private WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        private cscMakeCommon makecommon = new cscMakeCommon();
        private cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        private WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
    }
}
