/*
 * Creates the fixed-name table cgNHDeliFeeCate, which holds a delivery fee against four
 * category-code columns, and an index on the same columns, but only when TableExistYes reports
 * that the table is missing. SQLHighVersionYes decides whether the primary-key WITH options are
 * written. MakeIndex opens its own connection and creates the index only if one of that name is
 * absent.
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
    class cscMakeTable_NHDeliFeeCate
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
            // When the table exists the method returns at once, and MakeIndex is not called.
            bool bExist_Table = makecommon_main.TableExistYes("cgNHDeliFeeCate");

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

                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHDeliFeeCate')");
                sbQuery.Append(" begin ");
                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgNHDeliFeeCate](");
                // Cinc is an identity column but is not part of the primary key.
                sbQuery.Append("[Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                sbQuery.Append("[Ccode1] [varchar](30) NOT NULL,");
                sbQuery.Append("[Ccode2] [varchar](30) NOT NULL,");
                sbQuery.Append("[Ccode3] [varchar](30) NOT NULL,");
                sbQuery.Append("[Ccode4] [varchar](30) NOT NULL,");
                // decimal(9,2) holds values up to 9999999.99 with two decimal places.
                sbQuery.Append("[DeliFee] [decimal](9,2) NOT NULL,");
                sbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                sbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                sbQuery.Append("CONSTRAINT [PK_cgNHDeliFeeCate] PRIMARY KEY CLUSTERED");
                sbQuery.Append("(");
                // The clustered key is all four category codes plus DeliFee. For example, codes
                // A/B/C/D may have fees 2500.00 and 3000.00 in separate rows, but a second row
                // with A/B/C/D and 2500.00 is rejected.
                sbQuery.Append("[Ccode1] ASC,");
                sbQuery.Append("[Ccode2] ASC,");
                sbQuery.Append("[Ccode3] ASC,");
                sbQuery.Append("[Ccode4] ASC,");
                sbQuery.Append("[DeliFee] ASC");

                // The WITH index options are written only for the newer-server setting; both
                // branches close the key's parenthesis.
                if (settingyes.SQLHighVersionYes() == true)
                {
                    sbQuery.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    sbQuery.Append(") ON [PRIMARY]");
                }

                // Closes the column list. The table part ends with ON [PRIMARY] and needs no
                // TEXTIMAGE_ON clause because there is no ntext column.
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
                // Failures are reported with the query text and not rethrown, so MakeIndex still
                // runs.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            MakeIndex();
        }

        /// <summary>
        /// Creates a non-unique index on the same five columns that make up the primary key, unless
        /// ExistIndexCheck finds the name already on the table.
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
                sIndexName = "ix_cgNHDeliFeeCate_Ccode1Ccode2Ccode3Ccode4DeliFee";
                if (makecommon_main.ExistIndexCheck("cgNHDeliFeeCate", sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgNHDeliFeeCate](Ccode1,Ccode2,Ccode3,Ccode4,DeliFee)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Reports the index statement that failed, and the connection is then closed below
                // in either case.
                msgbox.Error("인덱스생성오류:Query:" + sIndexQuery + ":", ex, true);
            }

            db.Close(cnDB);
        }
    }
}
