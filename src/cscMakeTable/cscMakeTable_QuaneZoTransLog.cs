/*
 * Creates one log table and then two indexes on it. MakeTable first asks makeCommon_Main whether
 * the table exists and returns at once if it does, so in that case MakeIndex is not run either.
 * Otherwise it runs one guarded CREATE TABLE batch, closes its connection, and calls MakeIndex,
 * which opens its own connection and adds each index only when ExistIndexCheck reports it missing.
 * Each step catches its own errors and reports them through msgbox.Error, so a failed table
 * creation still goes on to the index step.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;


namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates the cgQuaneZoTransLog table, which holds transfer responses per product, and then its
    /// two secondary indexes, under the schema that db.GetDBO returns for the current login.
    /// </summary>
    class cscMakeTable_QuaneZoTransLog
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makeCommon_Main = new cscMakeCommon_Main();

        cscSettingYes settingyes = new cscSettingYes();

        //----------------------------------------------------------------------
        //  만들기
        //----------------------------------------------------------------------
        public void MakeTable()
        {
            // Because of this early return, indexes are never re-checked for a table that already
            // exists.
            if (makeCommon_Main.TableExistYes("cgQuaneZoTransLog") == true)
            {
                return;
            }
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            //--
            string sQry = string.Empty;
            SqlConnection SqlCon = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder SbQry = new StringBuilder();
                SqlCommand SqlCmd = new SqlCommand();
                //--
                SbQry.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name ='cgQuaneZoTransLog')");
                SbQry.AppendLine(" begin ");
                SbQry.AppendLine("CREATE TABLE [" + sDBO + "].[cgQuaneZoTransLog](");
                // Linc counts rows but is not the key; the key is set below.
                SbQry.AppendLine("[Linc] [int] IDENTITY(1,1) NOT NULL,");
                SbQry.AppendLine("[CustID] [varchar](30) NOT NULL,");
                SbQry.AppendLine("[MallKind] [varchar](10) NOT NULL,");
                SbQry.AppendLine("[MallID] [varchar](30) NOT NULL,");
                SbQry.AppendLine("[ProdInc] [bigint] NOT NULL,");
                SbQry.AppendLine("[ResponseTxt] [varchar](4000) NOT NULL,");
                SbQry.AppendLine("[CreateDate8] [char](8) NOT NULL,");
                SbQry.AppendLine("[CreateDate] [smalldatetime] NOT NULL,");
                SbQry.AppendLine("[CreateOper] [varchar](12) NOT NULL,");
                SbQry.AppendLine("[ModifyDate8] [char](8) NOT NULL,");
                SbQry.AppendLine("[ModifyDate] [smalldatetime] NOT NULL,");
                SbQry.AppendLine("[ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is ProdInc alone, so the table holds at most one row per
                // product, and with IGNORE_DUP_KEY = OFF a second insert for the same product
                // fails.
                SbQry.AppendLine("CONSTRAINT [PK_cgQuaneZoTransLog] PRIMARY KEY CLUSTERED");
                SbQry.AppendLine("(");
                SbQry.AppendLine("[ProdInc] ASC");
                // The setting only decides whether the WITH options are added. Both branches close
                // the key column list and put the constraint on PRIMARY, and the next line closes
                // the column list of the table itself.
                if (settingyes.SQLHighVersionYes() == true)
                {
                    SbQry.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    SbQry.AppendLine(") ON [PRIMARY]");
                }
                SbQry.AppendLine(") ON [PRIMARY]");
                SbQry.AppendLine(" end ");
                //--
                sQry = SbQry.ToString().Trim();
                //--
                SqlCmd.CommandText = sQry;
                SqlCmd.Connection = SqlCon;
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.ExecuteNonQuery();
                //--
                db.Close(SqlCon);
            }
            catch (Exception f)
            {
                // The error is reported and execution continues to MakeIndex below.
                msgbox.Error("테이블생성오류:Query:" + sQry + ":", f, true);
            }
            //--
            MakeIndex();
        }
        //인덱스 만들기
        private void MakeIndex()
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            //--
            string sIndexName = string.Empty;
            string sQry = string.Empty;
            SqlConnection SqlCon = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                sIndexName = "ix_cgQuaneZoTransLog_ProdInc";
                // Each index is checked on its own, so a rerun creates only the index that is
                // missing.
                if (makeCommon_Main.ExistIndexCheck("cgQuaneZoTransLog", sIndexName) == false)
                {
                    sQry = "create index " + sIndexName + " on [" + sDBO + "].[cgQuaneZoTransLog](ProdInc)";
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = SqlCon;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sQry;
                    cmd.ExecuteNonQuery();
                }
                //--
                sIndexName = "ix_cgQuaneZoTransLog_MallKindMallIDProdInc";
                if (makeCommon_Main.ExistIndexCheck("cgQuaneZoTransLog", sIndexName) == false)
                {
                    sQry = "create index " + sIndexName + " on [" + sDBO + "].[cgQuaneZoTransLog](MallKind, MallID, ProdInc)";
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = SqlCon;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sQry;
                    cmd.ExecuteNonQuery();
                }
                //--
            }
            catch (Exception f)
            {
                // Both creates share one try block, so a failure on the first index skips the
                // second one.
                msgbox.Error("인덱스생성오류:Query:" + sQry + ":", f, true);
            }
            //--
            db.Close(SqlCon);
        }
    }
}
