/*
 * Creates the fixed-name table cgNHConfig and an index on its Cinc column, but only when
 * TableExistYes reports that the table is missing. The CREATE TABLE text is built so that the
 * primary-key options clause is included only when SQLHighVersionYes is true. Index creation runs
 * after the table step, on a separate connection, and is skipped when an index of the same name
 * exists.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_NHConfig
    {
        cscField field = new cscField();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscSettingYes settingyes = new cscSettingYes();

        public void MakeTable()
        {
            // Returning here also skips MakeIndex, so an existing table never gets its index added
            // by this method.
            bool bExist_Table = makecommon_main.TableExistYes("cgNHConfig");

            if (bExist_Table == true)
            {
                return;
            }

            string sCustIDx = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            SqlConnection cnDB = db.Open(sCustIDx);
            string sDBO = db.GetDBO(sCustIDx);

            try
            {
                StringBuilder sbQuery = new StringBuilder();

                SqlCommand cmdDB = new SqlCommand();

                // The SQL-side existence check still guards the CREATE if the table appears
                // between TableExistYes and execution.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHConfig')");
                sbQuery.Append(" begin ");
                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgNHConfig](");
                // Cinc is an identity column and is the only primary-key column.
                sbQuery.Append("[Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                sbQuery.Append("[ConfigTxt] [ntext] NOT NULL,");
                sbQuery.Append("[BackupYes] [tinyint] NOT NULL,");
                sbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                sbQuery.Append("CONSTRAINT [PK_cgNHConfig] PRIMARY KEY CLUSTERED");
                sbQuery.Append("(");
                sbQuery.Append("[Cinc] ASC");

                // When SQLHighVersionYes is true, the key's parenthesis closes with the WITH index
                // options; otherwise it closes with a plain ON [PRIMARY]. Both branches close the
                // constraint column list.
                if (settingyes.SQLHighVersionYes() == true)
                {
                    sbQuery.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    sbQuery.Append(") ON [PRIMARY]");
                }

                // Closes the table's column list. There is no TEXTIMAGE_ON clause even though
                // ConfigTxt is ntext, so that data goes to the default filegroup.
                sbQuery.Append(") ON [PRIMARY]");
                sbQuery.Append(" end ");

                sQuery = sbQuery.ToString().Trim();

                cmdDB = new SqlCommand();
                cmdDB.CommandText = sQuery;
                cmdDB.Connection = cnDB;
                cmdDB.CommandType = CommandType.Text;
                cmdDB.ExecuteNonQuery();

                db.Close(cnDB);
            }
            catch (Exception ex)
            {
                // The error is shown with the query text and not rethrown, so MakeIndex still
                // runs.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            // Runs only on the path where the table was missing at the start.
            MakeIndex();
        }

        private void MakeIndex()
        {
            string sCustIDx = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndexName = string.Empty;

            string sIndexQuery = string.Empty;
            SqlCommand cmdIndex = null;

            SqlConnection cnDB = db.Open(sCustIDx);
            string sDBO = db.GetDBO(sCustIDx);

            try
            {
                sIndexName = "ix_cgNHConfig_Cinc";
                // The index name is fixed, so ExistIndexCheck makes a repeat call a no-op.
                if (makecommon_main.ExistIndexCheck("cgNHConfig", sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgNHConfig](Cinc)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The index error is reported here, and the connection is then closed below in
                // either case.
                msgbox.Error("인덱스생성오류:Query:" + sIndexQuery + ":", ex, true);
            }

            db.Close(cnDB);
        }
    }
}
