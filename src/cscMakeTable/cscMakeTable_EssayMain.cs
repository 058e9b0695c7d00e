/*
 * Creates one essay table per mall, named cgEssayMain plus the suffix from GetMallKindID, and then
 * its four indexes. A row stores a product's cleaned name, SKU, category codes, origin data, image
 * and link sources, four prices with protection flags, profit and rate, weight and delivery fee.
 * It also holds the source and edited content as ntext, a memo, TransYes and DoneYes flags, and
 * audit columns. The clustered key is SkuTxt plus ProdInc. MakeIndex receives the same mall
 * arguments so it works out the same suffix again.
 */
using System;
using System.Text;//StringBuilder
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;

namespace WelraLix.cscMakeTable {
    class cscMakeTable_EssayMain {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscLogin login = new cscLogin();
        cscSettingYes settingyes = new cscSettingYes();
        cscMallID mallid = new cscMallID();
        public void MakeTable(string sMallKind, string sMallID) {
            string sMakeTName = mallid.GetMallKindID(sMallKind, sMallID);

            if (makecommon_main.TableExistYes("cgEssayMain")) {
            } else {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sQuery = string.Empty;

                SqlConnection lo_Cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                try {
                    StringBuilder loSb = new StringBuilder();

                    SqlCommand lo_Cmd = new SqlCommand();

                    // With suffix M, this checks for cgEssayMainM and creates [D].[cgEssayMainM]
                    // under schema D.
                    loSb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEssayMain" + sMakeTName + "')");
                    loSb.Append(" begin ");
                    loSb.Append("CREATE TABLE [" + sDBO + "].[cgEssayMain" + sMakeTName + "](");
                    loSb.Append("[Einc] [int] IDENTITY(1,1) NOT NULL,");
                    loSb.Append("[CustID] [varchar](30) NOT NULL,");
                    loSb.Append("[MallKind] [varchar](10) NOT NULL,");
                    loSb.Append("[MallID] [varchar](30) NOT NULL,");
                    loSb.Append("[ProdInc] [bigint] NOT NULL,");
                    // tinyint limits PosNum to 0–255.
                    loSb.Append("[PosNum] [tinyint] NOT NULL,");//포션수
                    loSb.Append("[Pname] [nvarchar](500) NOT NULL,");  //상품명 정리
                    loSb.Append("[SkuTxt] [varchar](100) NOT NULL,");//ProdInc대신. 이카페에서는 sku가 각 등록상품마다 틀림

                    loSb.Append("[Ccode1] [nvarchar](50) NOT NULL,");
                    loSb.Append("[Ccode2] [nvarchar](50) NOT NULL,");
                    loSb.Append("[Ccode3] [nvarchar](50) NOT NULL,");
                    loSb.Append("[Ccode4] [nvarchar](50) NOT NULL,");

                    loSb.Append("[Brand] [nvarchar](100) NOT NULL,");
                    loSb.Append("[Nation] [nvarchar](100) NOT NULL,");
                    loSb.Append("[Maker] [nvarchar](100) NOT NULL,");

                    loSb.Append("[PimgSrc] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[PimgTxt] [nvarchar](1000) NOT NULL,");

                    loSb.Append("[PurlSrc] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[PurlTxt] [nvarchar](1000) NOT NULL,");

                    // decimal(13,2) allows up to 11 digits before the point, for example
                    // 99999999999.99.
                    loSb.Append("[Lprice] [decimal](13,2) NOT NULL,");
                    loSb.Append("[Sprice] [decimal](13,2) NOT NULL,");
                    loSb.Append("[Lrprice] [decimal](13,2) NOT NULL,");
                    loSb.Append("[Srprice] [decimal](13,2) NOT NULL,");
                    loSb.Append("[PriceProtYes] [tinyint] NOT NULL,");
                    loSb.Append("[PriceResultProtYes] [tinyint] NOT NULL,");
                    // Profit as decimal(10,2) tops out at 99999999.99.
                    loSb.Append("[Profit] [decimal](10,2) NOT NULL,");
                    // decimal(4,3) keeps three decimals and one whole digit, so Prate ranges up to
                    // 9.999. A rate of 0.15 is stored as 0.150.
                    loSb.Append("[Prate] [decimal](4,3) NOT NULL,");

                    loSb.Append("[WeightTxt] [decimal](10,2) NOT NULL,");//무게 쉬핑피 추가
                    loSb.Append("[DeliFee] [decimal](10,2) NOT NULL,");

                    //--내용생성 - - - - - 시작
                    loSb.Append("[EssaySrc] [ntext] NOT NULL,");//원본의 포장된 내용값(상품옵션,가격, 이미지경로 - 모두 변경 대상)
                    loSb.Append("[EssayTxt] [ntext] NOT NULL,");//수정된 내용값(상품옵션,가격, 이미지경로 - 모두 변경 대상)
                    //--내용생성 - - - - - 끝

                    loSb.Append("[MemoTxt] [ntext] NOT NULL,");//수정자의 메모(코멘트, 옵션설명등을 입력해두면 나중에 재수정이 쉬움. 로그)
                    loSb.Append("[TransYes] [tinyint] NOT NULL,");//중간검토를 위하여
                    loSb.Append("[DoneYes] [tinyint] NOT NULL,");//완료일 경우 1
                    loSb.Append("[DevInfo1] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[DevInfo2] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[DevInfo3] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[CreateDate8] [char](8) NOT NULL,");
                    loSb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    loSb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    loSb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[ModifyOper] [varchar](12) NOT NULL,");

                    // The constraint name carries the suffix, because primary key names must be
                    // unique within a schema, and each mall's table needs its own.
                    loSb.Append("CONSTRAINT [PK_cgEssayMain" + sMakeTName + "] PRIMARY KEY CLUSTERED");
                    loSb.Append("(");
                    loSb.Append("[SkuTxt] ASC,");
                    loSb.Append("[ProdInc] ASC");

                    // When SQLHighVersionYes is false, the WITH options are left out and only the
                    // key list is closed.
                    if (settingyes.SQLHighVersionYes()) {
                        loSb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    } else {
                        loSb.Append(") ON [PRIMARY]");
                    }

                    loSb.Append(") ON [PRIMARY]");
                    loSb.Append(" end ");

                    sQuery = loSb.ToString().Trim();
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.ExecuteNonQuery();

                    db.Close(lo_Cn);

                } catch (Exception Err) {
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", Err, true);
                }
                // Passes the mall arguments so MakeIndex targets the same suffixed table.
                MakeIndex(sMallKind, sMallID);
            }
        }
        /// <summary>
        /// Works out the suffix again through GetMallKindID. The four index names are not suffixed,
        /// which is allowed because SQL Server index names only need to be unique within their
        /// table.
        /// </summary>
        private void MakeIndex(string sMallKind, string sMallID) {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIdxName = string.Empty;
            string sMakeTName = mallid.GetMallKindID(sMallKind, sMallID);

            string sQuery = string.Empty;

            SqlCommand lo_Cmd = null;
            SqlConnection lo_Cn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try {
                sIdxName = "ix_cgEssayMain_SkuTxtProdInc";

                // ExistIndexCheck is given the suffixed table name, so each mall's table is
                // checked on its own.
                if (!makecommon_main.ExistIndexCheck("cgEssayMain" + sMakeTName, sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayMain" + sMakeTName + "](SkuTxt,ProdInc)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEssayMain_Pname";

                if (!makecommon_main.ExistIndexCheck("cgEssayMain" + sMakeTName, sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayMain" + sMakeTName + "](Pname)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEssayMain_Ccode";

                if (!makecommon_main.ExistIndexCheck("cgEssayMain" + sMakeTName, sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayMain" + sMakeTName + "](Ccode1,Ccode2,Ccode3,Ccode4)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEssayMain_Sku";

                if (!makecommon_main.ExistIndexCheck("cgEssayMain" + sMakeTName, sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEssayMain" + sMakeTName + "](SkuTxt)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }
            } catch (Exception Err) {
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", Err, true);
            }
            // Closed after the catch, so the connection is released even when an index fails.
            db.Close(lo_Cn);
        }
    }
}
