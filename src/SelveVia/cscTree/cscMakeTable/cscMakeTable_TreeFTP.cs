/*
 * Creates the per-customer table holding one FTPYes flag per MallKind and MallID pair, then
 * indexes it. The flow mirrors the error log builder: nothing happens when TableExistYes finds the
 * name in the in-memory list. Otherwise a CREATE TABLE guarded by a sysobjects test runs, then
 * MakeIndex opens its own connection and checks ExistIndexCheck before creating.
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
    class cscMakeTable_TreeFTP
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();
        public void MakeTable()
        {
            // Presence in galsMakeTable is taken as proof the table exists, so no query is made in
            // that case.
            if (maketable_common.TableExistYes("cgTreeFTP"))
            {
            }
            else
            {
                string sCustID = vari.GetCustID();
                string sqlString = string.Empty;
                SqlConnection sconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCommand sCmd = new SqlCommand();

                    // AppendLine ends each fragment with a line break, so unlike the error log
                    // builder these fragments need no padding spaces. Trim drops the final break
                    // and the outer spaces.
                    sb.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name ='cgTreeFTP')");
                    sb.AppendLine(" begin ");
                    sb.AppendLine("CREATE TABLE [" + sDBO + "].[cgTreeFTP](");
                    sb.AppendLine("[Finc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.AppendLine("[CustID] [varchar](30) NOT NULL,");
                    sb.AppendLine("[MallKind] [varchar](10) NOT NULL,");
                    sb.AppendLine("[MallID] [varchar](30) NOT NULL,");
                    sb.AppendLine("[FTPYes] [tinyint] NOT NULL,");
                    sb.AppendLine("[CreateDate8] [char](8) NOT NULL,");
                    sb.AppendLine("[CreateDate] [smalldatetime] NOT NULL,");
                    sb.AppendLine("[CreateOper] [varchar](12) NOT NULL,");
                    sb.AppendLine("[ModifyDate8] [char](8) NOT NULL,");
                    sb.AppendLine("[ModifyDate] [smalldatetime] NOT NULL,");
                    sb.AppendLine("[ModifyOper] [varchar](12) NOT NULL,");
                    // The key allows one row per mall, so a second insert for the same MallKind
                    // and MallID fails with a key violation; Finc is an identity outside the key.
                    sb.AppendLine("CONSTRAINT [PK_cgTreeFTP] PRIMARY KEY CLUSTERED");
                    sb.AppendLine("(");
                    sb.AppendLine("[MallKind] ASC,");
                    sb.AppendLine("[MallID] ASC");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine(") ON [PRIMARY]");
                    sb.AppendLine(" end ");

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
                // Called after the catch, so an index attempt follows even a failed CREATE.
                MakeIndex();
            }
        }
        
        /// <summary>
        /// The index repeats the clustered key and adds FTPYes, so a lookup reading only these
        /// three columns can be served from it.
        /// </summary>
        private void MakeIndex()
        {
            string sCustID = vari.GetCustID();
            string sIndexName = string.Empty;
            string sqlString = string.Empty;

            SqlCommand sCmd = null;
            // Opened before the try: a failed open reaches the caller, while failures of the check
            // or the CREATE INDEX go to msgbox.
            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            try
            {
                sIndexName = "ix_cgTreeFTP_MallKindMallIDFTPYes";

                if (!maketable_common.ExistIndexCheck("cgTreeFTP", sIndexName))
                {
                    sqlString = "create index " + sIndexName + " on [" + sDBO + "].[cgTreeFTP](MallKind,MallID,FTPYes)";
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
            // Closed after the try on success and failure alike.
            db.Close(sconn);
        }
    }
}
