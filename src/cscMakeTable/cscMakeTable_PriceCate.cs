/*
 * Creates the category name table for an add number. "0" gives vwcgPriceCate; any other value
 * gives vwcg, then the text from addcommon.GetAddTnameX, then Cate. The batch makes a plain table
 * with an identity key Cinc and four fixed code and name levels. As with the other price tables,
 * the method returns early when TableExistYes finds the table. Otherwise it runs a CREATE TABLE
 * guarded by a sysobjects check, closes the connection and asks MakeIndex for a composite index on
 * the four codes.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates the category name list that the jobs join on Ccode1..4: vwcgPriceCate for add number
    /// "0", vwcg + GetAddTnameX + Cate for the others, as a plain table, when it is missing.
    /// </summary>
    class cscMakeTable_PriceCate
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable(string sAddNum)
        {
            // Only the exact string "0" picks the fixed name. For any other value the name comes
            // from GetAddTnameX, and a null sAddNum throws at Equals.
            string sTname = sAddNum.Equals("0") ? "vwcgPriceCate" : "vwcg" + addcommon.GetAddTnameX(sAddNum) + "Cate";

            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(" [Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                // The table always has four levels. Categories with fewer levels leave the deeper
                // Ccode and Cname columns at their default ''.
                sb.Append(" [Ccode1] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode2] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode3] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode4] [varchar](30) NOT NULL DEFAULT (''),");
                // Names are nvarchar(100), while the codes above are varchar(30).
                sb.Append(" [Cname1] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname2] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname3] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname4] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Cinc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                sQuery = sb.ToString().Trim();
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error is reported with the batch text. When msgbox.Error returns, the close
                // and the index request still run.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // The index lists Ccode1 to Ccode4 in that order, so it matches lookups on the full
            // code path or on a leading part of it, such as Ccode1 with Ccode2.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_Ccode", "Ccode1,Ccode2,Ccode3,Ccode4");
        }
    }
}
