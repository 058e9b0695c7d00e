/*
 * Creates a mall's vision detail table if it is absent, then requests an index on ProdInc, ImgKind
 * and ImgInc. There is no TableExistYes pre-check here. The batch runs on every call and depends
 * on its own sysobjects test, with the table name passed as the @TableName parameter. No column
 * has a default value, so every insert must supply all columns except Dinc.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates a mall's label table cgVisionDetail_{ID}_{KIND} (the columns that
    /// cscVisionDetail_Main reads and writes) with its index, when missing.
    /// </summary>
    class cscMakeTable_VisionDetail
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable(string strMallKind, string strMallID)
        {
            string sTname = "cgVisionDetail" + mallid.GetMallKindID(strMallKind, strMallID);
            // Doubling ']' keeps the name intact inside square-bracket quoting, e.g. a]b is
            // written as [a]]b]; the unescaped sTname is used for the parameter and the index.
            string sSafeTname = sTname.Replace("]", "]]");

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;
            try
            {
                // Open is inside the try block, so a failure to connect is reported by the catch
                // below.
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // The existence test compares against @TableName instead of text pasted into the
                // query.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name = @TableName)");
                sb.Append(" begin ");
                sb.Append("CREATE TABLE [" + sDBO + "].[" + sSafeTname + "](");
                sb.Append(" [Dinc] [int] IDENTITY(1,1) NOT NULL,");
                // Only Dinc is generated; every other column is NOT NULL without a default, so
                // each insert must give a value for all of them.
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [ColorTxt] [nvarchar](100) NOT NULL,");
                sb.Append(" [ImgKind] [varchar](10) NOT NULL,");
                sb.Append(" [ImgInc] [varchar](10) NOT NULL,");
                sb.Append(" [VisionTxt] [ntext] NOT NULL,");
                sb.Append(" [TransYes] [tinyint] NOT NULL,");
                sb.Append(" [ValidYes] [tinyint] NOT NULL,");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The constraint name uses the escaped table name, so it stays valid inside the
                // brackets.
                sb.Append(" CONSTRAINT [PK_" + sSafeTname + "] PRIMARY KEY CLUSTERED ([Dinc] ASC)");
                sb.Append(") ON [PRIMARY]");
                sb.Append(" end ");
                sQuery = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sQuery, sconn);
                sCmd.CommandType = CommandType.Text;
                // The raw name is passed here because the sysobjects name column holds the name
                // without bracket escaping.
                sCmd.Parameters.AddWithValue("@TableName", sTname);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }

            // The save looks rows up by ProdInc, ImgKind and ImgInc.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_ProdIncImgKindImgInc", "ProdInc,ImgKind,ImgInc");
        }
    }
}
