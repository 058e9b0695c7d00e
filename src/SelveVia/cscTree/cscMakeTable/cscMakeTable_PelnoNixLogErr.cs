/*
 * Creates the error log table for the current customer and then its secondary index. MakeTable
 * does nothing when TableExistYes finds the name in the in-memory list. Otherwise it runs a CREATE
 * TABLE guarded by its own sysobjects test, so the batch is harmless if the table already exists,
 * and then calls MakeIndex. MakeIndex opens a second connection and uses ExistIndexCheck so the
 * index is built only once.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;

namespace SelveVia.cscTree.cscMakeTable
{
    /// <summary>
    /// Creates cgPelnoNixLogErr, the error log table, and its index.
    /// </summary>
    class cscMakeTable_PelnoNixLogErr
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();
        public void MakeTable()
        {
            // The empty branch means a listed table gets no database work at all, not even the
            // index check.
            if (maketable_common.TableExistYes("cgPelnoNixLogErr"))
            {
            }
            else
            {
                string sCustID = vari.GetCustID();
                string sqlString = string.Empty;
                // The connection is opened before the try, so a failed open reaches the caller.
                SqlConnection sconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                
                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCommand sCmd = new SqlCommand();

                    // Append adds no line breaks, so each fragment carries its own padding spaces;
                    // removing one would fuse tokens such as begin and CREATE.
                    sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgPelnoNixLogErr')");
                    sb.Append(" begin ");
                    sb.Append("CREATE TABLE [" + sDBO + "].[cgPelnoNixLogErr](");
                    sb.Append(" [Linc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.Append(" [CustID] [varchar](30) NOT NULL,");
                    sb.Append(" [VerTxt] [int] NOT NULL,");
                    sb.Append(" [ErrCode] [varchar](30) NOT NULL,");
                    sb.Append(" [ErrTxt] [text] NOT NULL,");
                    sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                    sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                    sb.Append(" [CreateOper] [varchar](12) NOT NULL");
                    // Linc is an identity column, so it normally differs on every row; VerTxt and
                    // ErrCode only extend the clustered key order.
                    sb.Append(" CONSTRAINT [PK_cgPelnoNixLogErr] PRIMARY KEY CLUSTERED");
                    sb.Append(" (");
                    sb.Append(" [Linc] ASC,");
                    sb.Append(" [VerTxt] ASC,");
                    sb.Append(" [ErrCode] ASC");
                    sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sb.Append(" ) ON [PRIMARY]");
                    sb.Append(" end ");

                    sqlString = sb.ToString().Trim();
                    
                    sCmd = new SqlCommand();
                    sCmd.CommandText = sqlString;
                    sCmd.Connection = sconn;
                    sCmd.CommandType = CommandType.Text;
                    sCmd.ExecuteNonQuery();

                    db.Close(sconn);
                }
                catch (Exception ex)
                {
                    msgbox.Error("테이블생성오류:Query:" + sqlString + ":", ex, true);
                }
                // Runs even after a failed CREATE, because the catch only reports. Without the
                // table, the index statement also fails and is reported.
                MakeIndex();
            }
        }

        /// <summary>
        /// Adds a nonclustered index on (VerTxt, ErrCode), the two trailing key columns, so
        /// searches on them need not lead with Linc.
        /// </summary>
        private void MakeIndex()
        {
            string sCustID = vari.GetCustID();
            string sIndexName = string.Empty;
            string sqlString = string.Empty;

            SqlCommand sCmd = null;
            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            try
            {
                sIndexName = "ix_cgPelnoNixLogErr_VerTxtErrCode";

                if (!maketable_common.ExistIndexCheck("cgPelnoNixLogErr", sIndexName))
                {
                    sqlString = "create index " + sIndexName + " on [" + sDBO + "].[cgPelnoNixLogErr](VerTxt,ErrCode)";
                    sCmd = new SqlCommand();
                    sCmd.Connection = sconn;
                    sCmd.CommandType = CommandType.Text;
                    sCmd.CommandText = sqlString;
                    sCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스생성오류:Query:" + sqlString + ":", ex, true);
            }

            // Reached whether or not the CREATE INDEX succeeded.
            db.Close(sconn);
        }
    }
}
