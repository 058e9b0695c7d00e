/*
 * Creates a per-mall table whose name is "cgTreeMain" followed by a suffix from the add number and
 * a mall kind/ID key, then adds three lookup indexes to it. MakeTable sends a single guarded
 * CREATE TABLE batch over a connection opened for the login ID and then calls MakeIndex. MakeIndex
 * opens its own connection and creates each index only when ExistIndexCheck does not find it, so
 * both steps can be repeated without error. GetUpdateDefaultQuery appends a guarded
 * null-to-default UPDATE to a builder supplied by the caller.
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
    class cscMakeTable_MyTree
    {
        cscField field = new cscField();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscAddCommon addcommon = new cscAddCommon();
        cscMallID mallid = new cscMallID();

        /// <summary>
        /// Builds the table name as "cgTreeMain" + GetAddTnameX(sAddNum) + GetMallKindID(sMallKind,
        /// sMallID). MakeIndex derives the name again from the same three arguments, so both
        /// methods must build it the same way or the indexes will target another table.
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sCustIDx = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            // The connection and the schema owner both come from the login ID. The owner is placed
            // in brackets in front of the table name in every statement below.
            SqlConnection cnDB = db.Open(sCustIDx);
            string sDBO = db.GetDBO(sCustIDx);

            try
            {
                StringBuilder sbQuery = new StringBuilder();

                SqlCommand cmdDB = new SqlCommand();

                // The sysobjects check on a user table ('U') of this name makes the batch do
                // nothing when the table already exists. The check matches on the name alone, not
                // on the schema.
                sbQuery.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='cgTreeMain" + sAddTnameX + sMallKindID + "')");
                sbQuery.Append(" begin ");
                sbQuery.Append(" CREATE TABLE [" + sDBO + "].[cgTreeMain" + sAddTnameX + sMallKindID + "](");
                // Linc is an identity column, so inserts must leave it out and SQL Server numbers
                // the rows from 1 upward.
                sbQuery.Append(" [Linc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [ProdInc] [bigint] NOT NULL,");
                sbQuery.Append(" [Pkind] [char](1) NOT NULL,");
                sbQuery.Append(" [ImgYesP] [tinyint] NOT NULL,");
                sbQuery.Append(" [ImgYesC] [tinyint] NOT NULL,");
                sbQuery.Append(" [ImgYesS] [tinyint] NOT NULL,");
                sbQuery.Append(" [ImgSizeP] [smallint] NOT NULL,");
                sbQuery.Append(" [ImgSizeC] [smallint] NOT NULL,");
                sbQuery.Append(" [ImgSizeS] [smallint] NOT NULL,");
                sbQuery.Append(" [WayYes] [tinyint] NOT NULL,");
                sbQuery.Append(" [DevInfo] [varchar](200) NOT NULL,");
                sbQuery.Append(" [PimgType] [char](1) NOT NULL,");
                // Story is an ntext column, which is why the table ends with TEXTIMAGE_ON
                // [PRIMARY].
                sbQuery.Append(" [Story] [ntext] NOT NULL,");
                sbQuery.Append(" [FilterYes] [tinyint] NOT NULL,");
                sbQuery.Append(" [FilterCol] [varchar](1000) NOT NULL,");
                sbQuery.Append(" [FilterMsg] [varchar](50) NOT NULL,");
                sbQuery.Append(" [FilterDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [FilterDate] [datetime] NOT NULL,");
                sbQuery.Append(" [FilterOper] [varchar](12) NOT NULL,");
                sbQuery.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [CreateDate] [datetime] NOT NULL,");
                sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [ModifyDate] [datetime] NOT NULL,");
                sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key starts with the identity column Linc, which is already unique.
                // Because of that, two rows with the same MallKind, MallID and ProdInc still get
                // different keys and are not rejected.
                sbQuery.Append(" CONSTRAINT [PK_cgTreeMain" + sAddTnameX + sMallKindID + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
                sbQuery.Append(" [Linc] ASC,");
                sbQuery.Append(" [MallKind] ASC,");
                sbQuery.Append(" [MallID] ASC,");
                sbQuery.Append(" [ProdInc] ASC");
                sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbQuery.Append(" ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                sbQuery.Append(" end ");

                // Trim removes the trailing space after " end " before the batch is sent.
                sQuery = sbQuery.ToString().Trim();

                cmdDB = new SqlCommand();
                cmdDB.CommandText = sQuery;
                cmdDB.Connection = cnDB;
                cmdDB.CommandType = CommandType.Text;
                // The if/begin/create/end text runs as one batch in a single round trip.
                cmdDB.ExecuteNonQuery();

                db.Close(cnDB);
            }
            catch (Exception ex)
            {
                // The exception is caught and reported together with the query text, so execution
                // continues to MakeIndex even when the table could not be created.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbDefault = new StringBuilder();

            // Runs on every call, even after a failure above. It opens and closes its own
            // connection rather than reusing cnDB.
            MakeIndex(sAddNum, sMallKind, sMallID);
        }

        /// <summary>
        /// Creates up to three non-unique indexes whose names start with "ix_" plus the table name.
        /// Each one is skipped when ExistIndexCheck reports that an index with that name already
        /// exists on the table.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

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
                sIndexName = "ix_cgTreeMain" + sAddTnameX + sMallKindID + "_MallKindMallID";
                // ExistIndexCheck is given the bare table name without the schema owner, while the
                // CREATE INDEX below uses the bracketed owner.
                if (makecommon_main.ExistIndexCheck("cgTreeMain" + sAddTnameX + sMallKindID, sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgTreeMain" + sAddTnameX + sMallKindID + "](MallKind,MallID)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }

                // Each later index extends the one before it: the first is (MallKind,MallID), the
                // second adds ProdInc, and the third also adds ImgYesP, ImgYesC and ImgYesS.
                sIndexName = "ix_cgTreeMain" + sAddTnameX + sMallKindID + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("cgTreeMain" + sAddTnameX + sMallKindID, sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgTreeMain" + sAddTnameX + sMallKindID + "](MallKind,MallID,ProdInc)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }

                sIndexName = "ix_cgTreeMain" + sAddTnameX + sMallKindID + "_MallKindMallIDProdIncImgYes";
                if (makecommon_main.ExistIndexCheck("cgTreeMain" + sAddTnameX + sMallKindID, sIndexName) == false)
                {
                    sIndexQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgTreeMain" + sAddTnameX + sMallKindID + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";

                    cmdIndex = new SqlCommand();
                    cmdIndex.Connection = cnDB;
                    cmdIndex.CommandType = CommandType.Text;
                    cmdIndex.CommandText = sIndexQuery;
                    cmdIndex.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // All three indexes share one try block, so the first failure skips the rest. The
                // message shows the most recently built index statement.
                msgbox.Error("인덱스생성오류:Query:" + sIndexQuery + ":", ex, true);
            }

            // The connection is closed here whether or not an index step failed.
            db.Close(cnDB);
        }

        /// <summary>
        /// Appends to the caller's builder an UPDATE that runs only if the user table exists and
        /// sets sColName to sDefault on every row where it is null. sDefault is inserted as raw SQL
        /// text, so a string default must already include its quotes. A blank line follows each
        /// statement so several calls can be joined into one batch.
        /// </summary>
        private void GetUpdateDefaultQuery(string sTname, string sDBO, string sColName, string sDefault, ref StringBuilder sbQuery)
        {
            sbQuery.Append("if exists (select name from sysobjects where xtype='U' and name ='" + sTname + "')");
            sbQuery.AppendLine();
            sbQuery.Append(" begin");
            sbQuery.AppendLine();
            // Unlike the other statements, the table name here is not in brackets; only the owner
            // is.
            sbQuery.Append(" update  [" + sDBO + "]." + sTname + " set " + sColName + " = " + sDefault + " where " + sColName + " is null");
            sbQuery.Append(" end ");
            sbQuery.AppendLine();
            sbQuery.AppendLine();
        }
    }
}
