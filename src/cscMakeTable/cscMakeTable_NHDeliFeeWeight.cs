/*
 * Creates the fixed-name table cgNHDeliFeeWeight, which holds a delivery fee for each weight range
 * (WeightS to WeightE), and two indexes on it. All of this happens only when TableExistYes reports
 * that the table is missing. SQLHighVersionYes controls whether the primary-key WITH options are
 * written. MakeIndex opens its own connection and adds each index only if its name is not found.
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
    class cscMakeTable_NHDeliFeeWeight
    {
        cscField field = new cscField();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscSettingYes settingyes = new cscSettingYes();

        public void MakeTable()
        {
            // An existing table makes the method return before the indexes are checked as well.
            bool bExist_Table = makecommon_main.TableExistYes("cgNHDeliFeeWeight");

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

                // The SQL-side name check repeats the existence test inside the batch, so running
                // it again is harmless.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHDeliFeeWeight')");
                sbQuery.Append(" begin ");
                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgNHDeliFeeWeight](");
                // Winc is an identity column and is not part of the primary key.
                sbQuery.Append("[Winc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                // decimal(7,2) allows weights up to 99999.99. The code does not require WeightS to
                // be less than or equal to WeightE.
                sbQuery.Append("[WeightS] [decimal](7,2) NOT NULL,");
                sbQuery.Append("[WeightE] [decimal](7,2) NOT NULL,");
                sbQuery.Append("[DeliFee] [decimal](9,2) NOT NULL,");
                sbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                sbQuery.Append("CONSTRAINT [PK_cgNHDeliFeeWeight] PRIMARY KEY CLUSTERED");
                sbQuery.Append("(");
                // The clustered key is WeightS, WeightE and DeliFee. A range such as 0.00–5.00 may
                // carry several different fees, but a repeated 0.00/5.00/3000.00 row is rejected.
                sbQuery.Append("[WeightS] ASC,");
                sbQuery.Append("[WeightE] ASC,");
                sbQuery.Append("[DeliFee] ASC");

                // Appends the WITH index options only for the newer-server setting; otherwise it
                // closes the key with a plain ON [PRIMARY].
                if (settingyes.SQLHighVersionYes() == true)
                {
                    sbQuery.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    sbQuery.Append(") ON [PRIMARY]");
                }

                // Closes the column list of CREATE TABLE.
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
                // Errors are reported with the query text and not rethrown, so execution continues
                // to MakeIndex.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            MakeIndex();
        }

        /// <summary>
        /// Adds two non-unique indexes, (WeightS,WeightE) and (WeightS,WeightE,DeliFee), each only
        /// when ExistIndexCheck does not find its name on the table.
        /// </summary>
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
                sIndexName = "ix_cgNHDeliFeeWeight_WeightSWeightE";
                if (makecommon_main.ExistIndexCheck("cgNHDeliFeeWeight", sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgNHDeliFeeWeight](WeightS,WeightE)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }

                // This second index repeats the primary-key columns in the same order.
                sIndexName = "ix_cgNHDeliFeeWeight_WeightSWeightEDeliFee";
                if (makecommon_main.ExistIndexCheck("cgNHDeliFeeWeight", sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgNHDeliFeeWeight](WeightS,WeightE,DeliFee)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The first failure skips the second index, because both share one try block.
                msgbox.Error("인덱스생성오류:Query:" + sIndexQuery + ":", ex, true);
            }

            // The connection is closed after both the success and the error path.
            db.Close(cnDB);
        }
    }
}
