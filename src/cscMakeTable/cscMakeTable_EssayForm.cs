/*
 * Creates the cgEssayForm table, which holds named form templates for each mall, and then adds two
 * indexes. Each form has a name, top and bottom URLs, an ntext body and audit columns. The primary
 * key on MallKind, MallID and FormName allows one form per name per mall. Creation and indexing
 * run only when TableExistYes does not report the table. The SQL also skips creation if sysobjects
 * already lists the name.
 */
using System;
using System.Text;//StringBuilder
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;

namespace WelraLix.cscMakeTable {
    class cscMakeTable_EssayForm {

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscLogin login = new cscLogin();
        cscSettingYes settingyes = new cscSettingYes();

        public void MakeTable() {
            if (!makecommon_main.TableExistYes("cgEssayForm")) {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sQuery = string.Empty;

                SqlConnection lo_Cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                try {
                    StringBuilder loSb = new StringBuilder();

                    SqlCommand lo_Cmd = new SqlCommand();

                    loSb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEssayForm')");
                    loSb.Append(" begin ");
                    loSb.Append("CREATE TABLE [" + sDBO + "].[cgEssayForm](");
                    loSb.Append("[Finc] [int] IDENTITY(1,1) NOT NULL,");
                    loSb.Append("[CustID] [varchar](30) NOT NULL,");
                    loSb.Append("[MallKind] [varchar](10) NOT NULL,");
                    loSb.Append("[MallID] [varchar](30) NOT NULL,");
                    loSb.Append("[FormName] [nvarchar](200) NOT NULL,");
                    loSb.Append("[FormUrlTop] [nvarchar](600) NOT NULL,");
                    loSb.Append("[FormUrlBottom] [nvarchar](600) NOT NULL,");
                    // ntext holds large Unicode text with no fixed length limit, so form bodies of
                    // any size fit.
                    loSb.Append("[EssayForm] [ntext] NOT NULL,");
                    loSb.Append("[CreateDate8] [char](8) NOT NULL,");
                    loSb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    loSb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    loSb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[ModifyOper] [varchar](12) NOT NULL,");
                    loSb.Append("CONSTRAINT [PK_cgEssayForm] PRIMARY KEY CLUSTERED");
                    loSb.Append("(");
                    loSb.Append("[MallKind] ASC,");
                    loSb.Append("[MallID] ASC,");
                    loSb.Append("[FormName] ASC");

                    // Only when SQLHighVersionYes is true is the WITH block of index options
                    // written. Either branch closes the key list, and the parenthesis on the next
                    // statement closes the column list.
                    if (settingyes.SQLHighVersionYes()) {
                        loSb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    } else {
                        loSb.Append(") ON [PRIMARY]");
                    }

                    loSb.Append(") ON [PRIMARY]");
                    loSb.Append(" end ");

                    sQuery = loSb.ToString().Trim();
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.ExecuteNonQuery();

                    // Reached only when ExecuteNonQuery succeeds.
                    db.Close(lo_Cn);

                } catch (Exception Err) {
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", Err, true);
                }
                // Runs after the catch, so the index step is attempted even if table creation
                // failed.
                MakeIndex();
            }
        }
        /// <summary>
        /// Adds one index on MallKind, MallID and FormName and another on MallKind and MallID. Each
        /// is skipped when ExistIndexCheck finds its name.
        /// </summary>
        private void MakeIndex() {

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIdxName = string.Empty;

            string sQuery = string.Empty;

            SqlCommand lo_Cmd = null;
            SqlConnection lo_Cn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try {
                sIdxName = "ix_cgEssayForm_MallKindMallIDFormName";

                if (!makecommon_main.ExistIndexCheck("cgEssayForm", sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayForm](MallKind,MallID,FormName)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEssayForm_MallKindMallID";

                if (!makecommon_main.ExistIndexCheck("cgEssayForm", sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayForm](MallKind,MallID)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }
            } catch (Exception Err) {
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", Err, true);
            }
            // Closed after the catch, so the connection is released whether or not an index
            // statement threw.
            db.Close(lo_Cn);
        }
    }
}
