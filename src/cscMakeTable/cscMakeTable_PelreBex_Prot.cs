/*
 * Creates a cgNHProt table for one add number and one mall in the database reached through the
 * login ID, then its two indexes. MakeTable turns sAddNum into sAddNumT through GetAddTnameX and
 * appends the mall key from GetMallKindID, giving cgNHProt + sAddNumT + key. It sends a single
 * CREATE TABLE batch guarded by IF NOT EXISTS and then calls MakeIndex with the same arguments.
 * MakeIndex derives the same name again and adds each index only when ExistIndexCheck reports it
 * missing.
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
    class cscMakeTable_PelreBex_Prot
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();

        cscAddCommon addcommon = new cscAddCommon();

        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMallID mallid = new cscMallID();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        #region MakeTable

        /// <summary>
        /// Errors from the table batch are shown and swallowed, so MakeIndex runs even when the
        /// table could not be made.
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddNumT = addcommon.GetAddTnameX(sAddNum);

            // sMallID is used as received; this method does not pass it through GetMallIDOnly
            // itself.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID      = login.GetLoginID();
            string sServiceID    = login.GetServiceID();
            string sMDID         = login.GetMDID();

            string sQuery = string.Empty;

            SqlConnection oConn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();

                SqlCommand oCmd = new SqlCommand();

                // Single quotes are doubled because the name sits inside a SQL string literal in
                // the sysobjects test.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='" + ("cgNHProt" + sAddNumT + sMallKindID).Replace("'", "''") + "')");

                sb.Append(" begin ");

                // Any ] in the add number or mall key is doubled to keep it inside the brackets;
                // the fixed prefix has none, so this names the same table that was tested above.
                sb.Append(" CREATE TABLE [" + sDBO + "].[cgNHProt" + (sAddNumT + sMallKindID).Replace("]", "]]") + "](");
                sb.Append(" [Tinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                // ProdCode here is varchar(30), while the csNHMain table stores it as
                // nvarchar(50).
                sb.Append(" [ProdCode] [varchar](30) NOT NULL,"); //변경 가능
                
                sb.Append(" [ProdName][nvarchar](250) NOT NULL,");           //변경 가능
                sb.Append(" [ProdNameOrg] [nvarchar](250) NOT NULL,");       //변경 불가
                sb.Append(" [ProdBrand] [nvarchar](100) NOT NULL,");         //변경 가능
                sb.Append(" [ProdPriceType] [varchar](10) NOT NULL,");       //상품가격,원달러적용가격
                sb.Append(" [ProdWeight] [nvarchar](20) NOT NULL,");         //상품에 무게가 없음으로, 원(상품가격)으로 표시만 함

                // ProdPrice and ProdPriceOrg are both decimal(13,2), with eleven integer digits
                // and two decimals.
                sb.Append(" [ProdPrice] [decimal](13,2) NOT NULL,"); //가격이 바뀌므로 Org 값을 고정으로
                sb.Append(" [ProdPriceOrg] [decimal](13,2) NOT NULL,");
                sb.Append(" [SupplyPriceOrg][decimal](13,2) NOT NULL,");

                sb.Append(" [ProdSupplyPrice][decimal](13,2) NOT NULL,");   //Org 변경 불가 변경 가능 2가지 만들어둠

                sb.Append(" [ProdSupplyPriceOrg][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdImgLink] [nvarchar](30) NOT NULL,");
                sb.Append(" [ProductID][varchar](30) NOT NULL,"); //변경 가능
                sb.Append(" [ProdCategory] [varchar](30) NOT NULL,"); //변경 가능
                // ProdLinkageCate is varchar(20) here but varchar(30) in the csNHMain table.
                sb.Append(" [ProdLinkageCate] [varchar](20) NOT NULL,"); //Org 의 분류코드

                sb.Append(" [ProdCateName1] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName2] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName3] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName4] [nvarchar](100) NOT NULL,");

                sb.Append(" [ProdCateCode1] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode2] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode3] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode4] [varchar](20) NOT NULL,");

                sb.Append(" [ProdCondition] [nvarchar](20) NOT NULL,"); //변경 불가
                sb.Append(" [ProdOrigin] [nvarchar](20) NOT NULL,"); //변경 가능

                sb.Append(" [ProdDealrID][varchar](30) NOT NULL,"); //변경 가능 판매자상품코드
                sb.Append(" [ProdLinkageID][varchar](20) NOT NULL,"); //Org 신규상품코드

                sb.Append(" [ProdCotents][nvarchar](30) NOT NULL,"); //상세설명

                sb.Append(" [ProdOptName] [nvarchar](30) NOT NULL,"); //변경 불가 상품옵션 상품항목추가
                sb.Append(" [ProdOpt] [nvarchar](30) NOT NULL,"); //변경 가능 상품항목

                sb.Append(" [ProdOptType] [varchar](10) NOT NULL,");

                sb.Append(" [SendProdCode] [nvarchar](50) NOT NULL,");
                sb.Append(" [SiteTransPrice] [decimal](12,2) NOT NULL,");

                sb.Append(" [DevInfo1] [varchar](100) NOT NULL,");   //변경 가능 '2014:항목별가격,DefaultPrice:상품가격,ChgPrice:항목별적용가격,OpenMarket:오픈마켓
                // DevInfo2 is the only ntext column in this table.
                sb.Append(" [DevInfo2] [ntext] NOT NULL,"); //변경 불가 '항목값1^|항목값2^|항목값3^|=항목별가격1^|항목별가격2^|항목별가격3^|=체크여부1^|체크여부2^|체크여부3

                sb.Append(" [Stock] [tinyint] NOT NULL,");

                sb.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");

                // The constraint name carries the add number and mall key, so each per-mall table
                // has a key name unique within the schema.
                sb.Append(" CONSTRAINT [PK_cgNHProt" + (sAddNumT + sMallKindID).Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");

                sb.Append(" (");

                // The key leads with the identity Tinc, so rows are unique by Tinc alone; mall and
                // product lookups rely on the indexes below.
                sb.Append(" [Tinc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                
                // The WITH option list is appended with no version check.
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                // TEXTIMAGE_ON [PRIMARY] puts the ntext data of DevInfo2 on the PRIMARY filegroup,
                // the same as the rows.
                sb.Append(" ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                
                sb.Append(" end ");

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
                // The error shows the query text with the exception and is not rethrown.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", f, true);
            }
            MakeIndex(sAddNum, sMallKind, sMallID);
        }

        /// <summary>
        /// Rebuilds sAddNumT and the mall key from its arguments rather than receiving the table
        /// name, so this method and MakeTable must derive it the same way.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddNumT = addcommon.GetAddTnameX(sAddNum);

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID      = login.GetLoginID();
            string sServiceID    = login.GetServiceID();
            string sMDID         = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlCommand oComm = null;

            SqlConnection oConn = db.Open(sLoginID);

            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // The existence check and the index creation both use the table name that
                // includes sAddNumT.
                sIndexName = "ix_cgNHProt" + sAddNumT + sMallKindID + "_MallKindMallID";

                if (makecommon_main.ExistIndexCheck("cgNHProt" + sAddNumT + sMallKindID, sIndexName) == false)
                {
                    // The index and table names are bracketed with ] doubled, the same escaping
                    // MakeTable used for the table.
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[cgNHProt" + (sAddNumT + sMallKindID).Replace("]", "]]") + "](MallKind,MallID)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }

                // Adding ProdInc lets a search for one product within one mall seek on all three
                // columns.
                sIndexName = "ix_cgNHProt" + sAddNumT + sMallKindID + "_MallKindMallIDProdInc";

                if (makecommon_main.ExistIndexCheck("cgNHProt" + sAddNumT + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[cgNHProt" + (sAddNumT + sMallKindID).Replace("]", "]]") + "](MallKind,MallID,ProdInc)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }
            }
            catch (Exception f)
            {
                // A failure on the first index skips the second; the close below runs either way.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", f, true);
            }

            db.Close(oConn);
        }

        #endregion
    }
}
