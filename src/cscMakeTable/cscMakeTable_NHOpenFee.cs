/*
 * Creates the cgNHOpenFee table and its three indexes when the table is missing. MakeTable checks
 * for the table through makecommon_main. Only when the table is absent, MakeTable builds a guarded
 * CREATE TABLE batch under the login's owner name, runs it on a connection from db, reports
 * failures through msgbox and then calls MakeIndex. MakeIndex uses a separate connection and adds
 * each index only when ExistIndexCheck reports it absent. Rows are keyed by mall kind, mall ID and
 * the four Ccode columns.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_NHOpenFee
    {
        public void MakeTable()
        {
            // An existing table ends the call with nothing run, index checks included.
            if (makecommon_main.TableExistYes("cgNHOpenFee"))
            {
            }
            else
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sQuery = string.Empty;

                SqlConnection sqlConn = db.Open(sLoginID);
                // Each ] is doubled so the owner name stays inside its brackets, for example x]y
                // becomes [x]]y]; null from GetDBO becomes an empty string.
                string sDBO = (db.GetDBO(sLoginID) ?? string.Empty).Replace("]", "]]");

                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCommand cmd = new SqlCommand();

                    // The batch checks sysobjects again for a user table of this name, so it does
                    // nothing if the table was created after the existence check above.
                    sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHOpenFee')");
                    sb.Append(" begin ");
                    sb.Append("CREATE TABLE [" + sDBO + "].[cgNHOpenFee](");
                    sb.Append("[Finc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.Append("[CustID] [varchar](30) NOT NULL,");
                    sb.Append("[MallKind] [varchar](10) NOT NULL,");
                    sb.Append("[MallID] [varchar](30) NOT NULL,");
                    sb.Append("[Ccode1] [varchar](30) NOT NULL,");
                    sb.Append("[Ccode2] [varchar](30) NOT NULL,");
                    sb.Append("[Ccode3] [varchar](30) NOT NULL,");
                    sb.Append("[Ccode4] [varchar](30) NOT NULL,");
                    // decimal(10,2) holds up to 8 integer digits and 2 fraction digits, so the
                    // largest magnitude is 99999999.99.
                    sb.Append("[AddValue] [decimal](10,2) NOT NULL,");
                    // decimal(4,3) leaves one integer digit, so AddRate ranges from -9.999 to
                    // 9.999; a value of 0.125 fits, 12.5 does not.
                    sb.Append("[AddRate] [decimal](4,3) NOT NULL,");
                    sb.Append("[CreateDate8] [char](8) NOT NULL,");
                    sb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    sb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    sb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    sb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    sb.Append("[ModifyOper] [varchar](12) NOT NULL,");
                    // The clustered key is MallKind, MallID and Ccode1 to Ccode4. CustID and the
                    // identity Finc are not part of it, so two customers cannot hold the same mall
                    // and code combination.
                    sb.Append("CONSTRAINT [PK_cgNHOpenFee] PRIMARY KEY CLUSTERED");
                    sb.Append("(");
                    sb.Append("[MallKind] ASC,");
                    sb.Append("[MallID] ASC,");
                    sb.Append("[Ccode1] ASC,");
                    sb.Append("[Ccode2] ASC,");
                    sb.Append("[Ccode3] ASC,");
                    sb.Append("[Ccode4] ASC");

                    // The WITH options are emitted only when settingyes.SQLHighVersionYes returns
                    // true; the other branch just closes the key with ON [PRIMARY].
                    if (settingyes.SQLHighVersionYes())
                    {
                        sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    }
                    else
                    {
                        sb.Append(") ON [PRIMARY]");
                    }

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
                    // The message includes the query text, which is still empty if the failure
                    // happened before it was assigned.
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
                }

                // Called even after a failed create; errors there are caught and reported inside
                // MakeIndex.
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
                // Serves lookups by mall alone, using the first two columns of the clustered key.
                sNewIndex = "ix_cgNHOpenFee_MallKindMallID";
                if (!makecommon_main.ExistIndexCheck("cgNHOpenFee", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHOpenFee](MallKind,MallID)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }

                // Serves lookups by code alone, which the clustered key cannot do because it leads
                // with MallKind.
                sNewIndex = "ix_cgNHOpenFee_Ccode1Ccode2Ccode3Ccode4";
                if (!makecommon_main.ExistIndexCheck("cgNHOpenFee", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHOpenFee](Ccode1,Ccode2,Ccode3,Ccode4)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }

                // Has the same six columns in the same order as the clustered key.
                sNewIndex = "ix_cgNHOpenFee_MallKindMallIDCcode1Ccode2Ccode3Ccode4";
                if (!makecommon_main.ExistIndexCheck("cgNHOpenFee", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHOpenFee](MallKind,MallID,Ccode1,Ccode2,Ccode3,Ccode4)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // All three creates share one try, so one failure stops the remaining indexes from
                // being attempted in this call.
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
        private cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        private WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
    }
}
