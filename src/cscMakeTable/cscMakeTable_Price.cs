/*
 * Creates one shop's price table whose name and key depend on the price kind. MakeTable maps
 * sPkind "S" to cgPriceStock keyed by Pcode, and any other value to cgPriceMain keyed by ProdInc.
 * Either name is followed by the suffix that mallid.GetMallKindID returns for the mall kind and
 * ID. The method stops when TableExistYes finds the table. Otherwise it builds a CREATE TABLE
 * batch, which is guarded again by a sysobjects check and partly generated by loops over fixed
 * column lists, then runs the batch and closes the connection. No separate index is requested; the
 * clustered primary key is the table's only index.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's price table: cgPriceMain + suffix (Pkind "F", one row per ProdInc) or
    /// cgPriceStock + suffix (Pkind "S", one row per Pcode), when it is missing. The columns are
    /// the price, exchange, shipping, customs and rate figures that the transfer jobs read.
    /// </summary>
    class cscMakeTable_Price
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        public void MakeTable(string sPkind, string sMallKind, string sMallID)
        {
            // Only an exact, case-sensitive "S" selects Pcode. Values such as "s", "F" or "" fall
            // through to ProdInc, and a null sPkind throws at this call.
            string sKey = sPkind.Equals("S") ? "Pcode" : "ProdInc";
            // For sPkind "F" the name is "cgPriceMain" followed by the GetMallKindID result, so
            // each mall kind and ID pair gets its own table.
            string sTname = (sPkind.Equals("S") ? "cgPriceStock" : "cgPriceMain") + mallid.GetMallKindID(sMallKind, sMallID);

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
                // The key is a plain bigint with no identity, so the caller supplies its value,
                // and the primary key allows one row per product or stock code.
                sb.Append(" [" + sKey + "] [bigint] NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                // 원가, 판매가, 결과가, 할인가
                foreach (string sCol in new string[] { "Lprice", "Sprice", "Lrprice", "Srprice", "Lsprice", "Ssprice" })
                {
                    sb.Append(" [" + sCol + "] [decimal](13,2) NOT NULL DEFAULT (0),");
                }
                sb.Append(" [CExchangeRate] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Shipping] [decimal](10,2) NOT NULL DEFAULT (0),");
                // The rate columns are decimal(7,3), which allows at most 9999.999 with three
                // decimals, while the amount columns beside them are decimal(10,2).
                sb.Append(" [Trate] [decimal](7,3) NOT NULL DEFAULT (0),");
                sb.Append(" [CWeight] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [DeliveryFee] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Drate] [decimal](7,3) NOT NULL DEFAULT (0),");
                sb.Append(" [Dadd] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Krate] [decimal](7,3) NOT NULL DEFAULT (0),");
                sb.Append(" [Kadd] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [CCrate] [decimal](7,3) NOT NULL DEFAULT (0),");
                sb.Append(" [CCstdD] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [CCstdK] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [CCstdType] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [Customs] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [AddTax] [decimal](10,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Prate] [decimal](7,3) NOT NULL DEFAULT (0),");
                sb.Append(" [Profit] [decimal](10,2) NOT NULL DEFAULT (0),");
                // 관세·부가세 비율(CDrate, CKrate)과 가산액(CDadd, CKadd) : P, M, S, F 별
                foreach (string sPart in new string[] { "P", "M", "S", "F" })
                {
                    sb.Append(" [CDrate" + sPart + "] [decimal](7,3) NOT NULL DEFAULT (0),");
                    sb.Append(" [CDadd" + sPart + "] [decimal](10,2) NOT NULL DEFAULT (0),");
                    sb.Append(" [CKrate" + sPart + "] [decimal](7,3) NOT NULL DEFAULT (0),");
                    sb.Append(" [CKadd" + sPart + "] [decimal](10,2) NOT NULL DEFAULT (0),");
                }
                // The loop adds six stamp columns. Only the two smalldatetime columns may be NULL;
                // the Date8 and Oper columns default to ''.
                foreach (string sStamp in new string[] { "Create", "Modify" })
                {
                    sb.Append(" [" + sStamp + "Date] [smalldatetime] NULL,");
                    sb.Append(" [" + sStamp + "Date8] [char](8) NOT NULL DEFAULT (''),");
                    sb.Append(" [" + sStamp + "Oper] [varchar](12) NOT NULL DEFAULT (''),");
                }
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                // The key column named here must match the column declared at the start of the
                // batch, which is why both use sKey.
                sb.Append(" [" + sKey + "] ASC");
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
                // The error is shown with the batch text. When msgbox.Error returns, the method
                // carries on to the close below.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            // The close comes after the try/catch, so it runs after a successful create and after
            // a reported error that returns.
            db.Close(sconn);
        }
    }
}
