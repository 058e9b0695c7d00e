/*
 * Creates the cgPelreBexPriceCate table in the database reached through the login ID, then adds
 * its two extra indexes. MakeTable first asks makecommon_main.TableExistYes whether the table is
 * there and returns at once if it is, which also skips MakeIndex. Otherwise it sends a single
 * CREATE TABLE batch guarded by IF NOT EXISTS, then calls MakeIndex whether or not that batch
 * failed. MakeIndex opens a connection of its own and creates each index only when ExistIndexCheck
 * reports it missing, so a repeated run does not add an index twice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscSetting;
using WelraLix.cscAdd;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates the cgPelreBexPriceCate table, which holds one fee rate and delivery fee per four-level
    /// category code, and then its indexes.
    /// </summary>
    class cscMakeTable_PelreBexPriceCate
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();

        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscSettingYes settingyes = new cscSettingYes();

        #region MakeTable

        public void MakeTable()
        {
            // The early return comes before any connection is opened here, so indexes on an
            // existing table are never rechecked by this class.
            if (makecommon_main.TableExistYes("cgPelreBexPriceCate"))
                return;

            string sLoginID    = login.GetLoginID();
            string sServiceID  = login.GetServiceID();
            string sMDID       = login.GetMDID();

            string sQuery = string.Empty;

            SqlConnection oConn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();

                SqlCommand oCmd = new SqlCommand();

                // The IF NOT EXISTS test against sysobjects user tables runs on the server, so the
                // batch does nothing if the table appeared after the check above.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgPelreBexPriceCate')");
                sb.Append(" begin ");

                sb.Append("CREATE TABLE [" + sDBO + "].[cgPelreBexPriceCate](");
                sb.Append("[Cinc] [int] IDENTITY(1,1) NOT NULL,");
                // CustID is stored on every row but is not part of the primary key.
                sb.Append("[CustID] [varchar](30) NOT NULL,");
                sb.Append("[Ccode1] [varchar](30) NOT NULL,");
                sb.Append("[Ccode2] [varchar](30) NOT NULL,");
                sb.Append("[Ccode3] [varchar](30) NOT NULL,");
                sb.Append("[Ccode4] [varchar](30) NOT NULL,");
                // decimal(4,3) keeps three places and one integer digit, so rates from 0.000 to
                // 9.999 fit; 0.11 is stored as 0.110.
                sb.Append("[FeeRate] [decimal](4,3) NOT NULL,");
                sb.Append("[DeliFee] [decimal](13,2) NOT NULL,");
                sb.Append("[CreateDate8] [char](8) NOT NULL,");
                sb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                sb.Append("[CreateOper] [varchar](12) NOT NULL,");
                sb.Append("[ModifyDate8] [char](8) NOT NULL,");
                sb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append("[ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is the four category codes alone, so each Ccode1 to Ccode4
                // combination holds at most one fee rate and delivery fee row.
                sb.Append("CONSTRAINT [PK_cgPelreBexPriceCate] PRIMARY KEY CLUSTERED");

                sb.Append("(");
                sb.Append("[Ccode1] ASC,");
                sb.Append("[Ccode2] ASC,");
                sb.Append("[Ccode3] ASC,");
                sb.Append("[Ccode4] ASC");
                // The key gets the WITH option list only when settingyes.SQLHighVersionYes returns
                // true; otherwise the key clause ends with a bare ON [PRIMARY].
                if (settingyes.SQLHighVersionYes())
                {
                    sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    sb.Append(") ON [PRIMARY]");
                }
                // This parenthesis closes the column list opened after the table name; the one
                // appended just above closes the key's column list.
                sb.Append(") ON [PRIMARY]");

                sb.Append(" end ");

                // The string runs from "if not exists" to "end", so it is sent as a single batch.
                sQuery = sb.ToString().Trim();

                oCmd = new SqlCommand();

                oCmd.CommandText = sQuery;
                oCmd.Connection = oConn;
                oCmd.CommandType = CommandType.Text;
                oCmd.ExecuteNonQuery();

                db.Close(oConn);
            }
            catch (Exception f)
            {
                // The error shows the query text with the exception and is not rethrown, so the
                // method goes on to MakeIndex.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", f, true);
            }
            // Reached after success and after a caught failure alike.
            MakeIndex();
        }

        private void MakeIndex()
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlCommand oComm = null;

            SqlConnection oConn = db.Open(sLoginID);

            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // The first index covers the four key columns in key order.
                sIndexName = "ix_cgPelreBexPriceCate_Ccode1Ccode2Ccode3Ccode4";

                if (makecommon_main.ExistIndexCheck("cgPelreBexPriceCate", sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgPelreBexPriceCate](Ccode1,Ccode2,Ccode3,Ccode4)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }

                // Adding FeeRate and DeliFee after the codes lets a lookup by all four codes read
                // both values from the index alone.
                sIndexName = "ix_cgPelreBexPriceCate_Ccode1Ccode2Ccode3Ccode4FeeRateDeliFee";

                if (makecommon_main.ExistIndexCheck("cgPelreBexPriceCate", sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgPelreBexPriceCate](Ccode1,Ccode2,Ccode3,Ccode4,FeeRate,DeliFee)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }
            }
            catch (Exception f)
            {
                // A throw from the first index skips the second; execution still reaches the close
                // below.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", f, true);
            }

            db.Close(oConn);
        }

        #endregion
    }
}
