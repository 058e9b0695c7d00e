/*
 * Creates the fixed-name csNHAll table in the "pelrebex" database and then adds up to three lookup
 * indexes on MallKind, MallID and ProdInc. The table is keyed by an identity column plus mall and
 * product columns, and it carries date and operator audit fields. MakeTable sends one batch that
 * creates the table only when sysobjects lists no user table of that name, and then it calls
 * MakeIndex. MakeIndex opens its own connection and asks cscPelreBexData_MakeTable_Common whether
 * each index name exists before creating it. Failures in either step are caught and shown in a
 * message box together with the query text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MakeTable_NHAll
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPelreBexData_MakeTable_Common mynhdata_makeCommon_Main = new cscPelreBexData_MakeTable_Common();

        /// <summary>
        /// Takes no kind code because the table name is fixed, so repeated calls always target the
        /// same table.
        /// </summary>
        public void MakeTable()
        {
            string sTname = "csNHAll";
            login.GetLoginID();
            login.GetServiceID();
            login.GetMDID();
            
            string sQry = string.Empty;

            // The connection is opened outside the try, so a failure to open propagates to the
            // caller instead of reaching the message box.
            SqlConnection my_dbCon = db.Open("pelrebex");
            string strDbName = db.GetDBO("pelrebex");
            try
            {
                StringBuilder sb = new StringBuilder();
                var Cmd = new SqlCommand();

                // The existence guard runs on the server in the same batch, so running MakeTable
                // where csNHAll already exists leaves that table and its data untouched.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                // strDbName from GetDBO is the qualifier placed in front of the table name, and
                // MakeIndex reuses the same prefix.
                sb.Append(" CREATE TABLE [" + strDbName + "].[" + sTname + "](");
                sb.Append(" [Ainc] [bigint] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [Pkind] [char](1) NOT NULL,");
                sb.Append(" [TransDate8] [char](8) NOT NULL,");
                sb.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sb.Append(" [TransOper] [varchar](12) NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // Ainc is an identity column that leads the clustered key, so every row gets a
                // distinct key even when MallKind, MallID and ProdInc repeat.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Ainc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                sQry = sb.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.CommandText = sQry;
                sqlComm.Connection = my_dbCon;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.ExecuteNonQuery();

                db.Close(my_dbCon);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성오류:Query:" + sQry + ":", ex, true);
            }
            // This call sits after the catch, so index creation is attempted even when table
            // creation failed.
            MakeIndex(sTname);
        }

        /// <summary>
        /// 기본 인덱스 생성
        /// </summary>
        /// <param name="sTname"></param>
        private void MakeIndex(string sTname)
        {
            string sIname = string.Empty;
            string sQry = string.Empty;
            SqlConnection my_dbCon = db.Open("pelrebex");
            string strDbName = db.GetDBO("pelrebex");
            try
            {
                // Index names follow ix_<table>_<columns>; for csNHAll this gives
                // ix_csNHAll_MallKindMallID. Only names that ExistIndexCheck reports as absent are
                // created, so a rerun does not hit duplicate-name errors.
                sIname = "ix_" + sTname + "_MallKindMallID";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }

                sIname = "ix_" + sTname + "_MallKindMallIDProdInc";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID,ProdInc)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }

                // The widest index extends the previous one with Pkind, the table's char(1)
                // column.
                sIname = "ix_" + sTname + "_MallKindMallIDProdIncPkind";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID,ProdInc,Pkind)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // All three steps share one try, so an exception on one index skips every index
                // after it.
                msgbox.Error("인덱스생성오류:Query:" + sQry + ":", ex, true);
            }
            // Unlike in MakeTable, the close sits after the catch and not inside the try.
            db.Close(my_dbCon);
        }
    }
}
