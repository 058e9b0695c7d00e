/*
 * Creates a mall table whose name is "cgNHMall" plus a suffix derived from GetAddNumPostNH,
 * together with an index on (MallKind,MallID). It does this only when TableExistYes reports that
 * the table is missing. MakeTable passes the add number to MakeIndex, which builds the same name
 * again and opens its own connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscAdd;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_NHMall
    {
        cscField field = new cscField();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        public void MakeTable()
        {
            // The add number, and therefore the table-name suffix, is read here once and then
            // passed on to MakeIndex, so both steps target the same table.
            string sAddNum = addnum.GetAddNumPostNH();
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);

            // When the suffixed table already exists, the method returns and no index check runs.
            bool bExist_Table = makecommon_main.TableExistYes("cgNHMall" + sAddTnameX);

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

                // The sysobjects check uses the same suffixed name, so running the batch again
                // does nothing.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHMall" + sAddTnameX + "')");
                sbQuery.Append(" begin ");
                sbQuery.Append(" CREATE TABLE [" + sDBO + "].[cgNHMall" + sAddTnameX + "](");
                // Minc is an identity column and is the first column of the primary key.
                sbQuery.Append(" [Minc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The constraint name also carries the suffix, so each suffixed table gets its own
                // key name.
                sbQuery.Append(" CONSTRAINT [PK_cgNHMall" + sAddTnameX + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
                // Because Minc alone is unique, the key does not prevent two rows with the same
                // MallKind and MallID.
                sbQuery.Append(" [Minc] ASC,");
                sbQuery.Append(" [MallKind] ASC,");
                sbQuery.Append(" [MallID] ASC");
                // The WITH options are always written here, with no server-version check.
                sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbQuery.Append(" ) ON [PRIMARY]");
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
                // The error is reported with the query text and not rethrown, so MakeIndex still
                // runs.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Rebuilds the suffixed table name from sAddNum. The index is named "ix_" + table name +
        /// "_MallKindMallID" and is created only when ExistIndexCheck does not find it.
        /// </summary>
        private void MakeIndex(string sAddNum)
        {
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);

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
                sIndexName = "ix_cgNHMall" + sAddTnameX + "_MallKindMallID";
                if (makecommon_main.ExistIndexCheck("cgNHMall" + sAddTnameX, sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgNHMall" + sAddTnameX + "](MallKind,MallID)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The failing index statement is shown to the user, and the connection is closed
                // below in either case.
                msgbox.Error("인덱스생성오류:Query:" + sIndexQuery + ":", ex, true);
            }

            db.Close(cnDB);
        }
    }
}
