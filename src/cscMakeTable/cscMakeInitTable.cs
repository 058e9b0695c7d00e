/*
 * Creates the tables the application needs in numbered steps of InitMakeTable, plus a separate
 * essay pass, handing each table to a builder object held in a field. Step 1 reads every user
 * table name into the shared cscVariMakeTable.galsMakeTable array, the list TableExistYes
 * searches, so later checks see that list. Per-shop tables follow the rows GetMallList reads from
 * cgQueryMall, which it queries afresh on each call. Add-site tables follow the NH and CBT
 * transfer add numbers, filtered by GetAddNumList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Builds the database at start: csfInitEssay calls InitMakeTable for the steps 1 to 10 and, in
    /// mode "Essay", InitMakeTableEssay. Every builder skips a table that already exists, so a second
    /// start changes nothing. The shops are the rows of cgQueryMall.
    /// </summary>
    class cscMakeInitTable
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();

        /// <summary>
        /// Each builder field is created once with this object and is reused by every step and by
        /// InitMakeTableEssay.
        /// </summary>
        cscMakeTable_QueryMall maketable_querymall = new cscMakeTable_QueryMall();
        cscMakeTable_AddMall maketable_addmall = new cscMakeTable_AddMall();
        cscMakeTable_CustSet maketable_custset = new cscMakeTable_CustSet();
        cscMakeTable_AddMapping maketable_addmapping = new cscMakeTable_AddMapping();
        cscMakeTable_PriceCate maketable_pricecate = new cscMakeTable_PriceCate();
        cscMakeTable_ConfigCateCode maketable_configcatecode = new cscMakeTable_ConfigCateCode();

        cscMakeTable_PriceProd maketable_priceprod = new cscMakeTable_PriceProd();
        cscMakeTable_PriceProdWeight maketable_priceprodweight = new cscMakeTable_PriceProdWeight();
        cscMakeTable_PriceProfitM maketable_priceprofitm = new cscMakeTable_PriceProfitM();
        cscMakeTable_PriceResultDetail maketable_priceresultdetail = new cscMakeTable_PriceResultDetail();
        cscMakeTable_PriceSaleKeyword maketable_pricesalekeyword = new cscMakeTable_PriceSaleKeyword();
        cscMakeTable_PriceSaleMain maketable_pricesalemain = new cscMakeTable_PriceSaleMain();
        cscMakeTable_PriceShipping maketable_priceshipping = new cscMakeTable_PriceShipping();
        cscMakeTable_PriceWeight maketable_priceweight = new cscMakeTable_PriceWeight();
        cscMakeTable_PriceMallErate maketable_pricemallerate = new cscMakeTable_PriceMallErate();
        cscMakeTable_AddPriceArrange maketable_addpricearrange = new cscMakeTable_AddPriceArrange();
        cscMakeTable_PriceExchangeRate maketable_priceexchangerate = new cscMakeTable_PriceExchangeRate();
        cscMakeTable_PricePnameShipping maketable_pricepnameshipping = new cscMakeTable_PricePnameShipping();
        /// <summary>
        /// These two setting readers, like optcode_setting further down, only decide whether an
        /// optional table is built.
        /// </summary>
        cscPrice.cscPriceExchangeRateSetting priceexchangeratesetting = new cscPrice.cscPriceExchangeRateSetting();
        cscPrice.cscPricePnameShippingSetting pricepnameshippingsetting = new cscPrice.cscPricePnameShippingSetting();

        cscMakeTable_Prod maketable_prod = new cscMakeTable_Prod();
        cscMakeTable_Price maketable_price = new cscMakeTable_Price();
        cscMakeTable_Color maketable_color = new cscMakeTable_Color();
        cscMakeTable_Size maketable_size = new cscMakeTable_Size();
        cscMakeTable_Still maketable_still = new cscMakeTable_Still();
        cscMakeTable_Story maketable_story = new cscMakeTable_Story();
        cscMakeTable_APIMall maketable_apimall = new cscMakeTable_APIMall();

        cscMakeTable_NHConfig maketable_nhconfig = new cscMakeTable_NHConfig();
        cscMakeTable_NHDeliFeeCate maketable_nhdelifeecate = new cscMakeTable_NHDeliFeeCate();
        cscMakeTable_NHDeliFeeWeight maketable_nhdelifeeweight = new cscMakeTable_NHDeliFeeWeight();
        cscMakeTable_NHMall maketable_nhmall = new cscMakeTable_NHMall();
        cscMakeTable_NHProtMall maketable_nhprotmall = new cscMakeTable_NHProtMall();
        cscMakeTable_LinkerFormat maketable_linkerformat = new cscMakeTable_LinkerFormat();
        cscMakeTable_LogTrans_NHCustMall maketable_logtrans_nhcustmall = new cscMakeTable_LogTrans_NHCustMall();
        cscMakeTable_LogTrans maketable_logtrans = new cscMakeTable_LogTrans();
        cscMakeTable_PelreBex_Main_Init maketable_pelrebex_main_init = new cscMakeTable_PelreBex_Main_Init();
        cscMakeTable_PelreBex_Init maketable_pelrebex_init = new cscMakeTable_PelreBex_Init();
        cscMakeTable_PelreBex_Stock_Init maketable_pelrebex_stock_init = new cscMakeTable_PelreBex_Stock_Init();

        cscMakeTable_CBTFormat maketable_cbtformat = new cscMakeTable_CBTFormat();
        cscMakeTable_LorvaTra_Init maketable_lorvatra_init = new cscMakeTable_LorvaTra_Init();
        cscMakeTable_OptCode maketable_optcode = new cscMakeTable_OptCode();
        cscOptCode.cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();

        cscMakeTable_BestProd maketable_bestprod = new cscMakeTable_BestProd();
        cscMakeTable_ImgRemoveMall maketable_imgremovemall = new cscMakeTable_ImgRemoveMall();
        cscMakeTable_ImgReplace maketable_imgreplace = new cscMakeTable_ImgReplace();
        cscMakeTable_ImgRemove maketable_imgremove = new cscMakeTable_ImgRemove();
        cscMakeTable_WebCol maketable_webcol = new cscMakeTable_WebCol();

        cscMakeTable_EssayForm maketable_essayform = new cscMakeTable_EssayForm();
        cscMakeTable_EssayMain maketable_essaymain = new cscMakeTable_EssayMain();

        /// <summary>
        /// One step of the start, 1 to 10; another number does nothing.
        /// </summary>
        public void InitMakeTable(int piIndex)
        {
            // Both add numbers are read on every call, even for steps that use neither of them;
            // only steps 3, 4, 7, 8 and 9 use them.
            string sAddNumNH = addnum.GetAddNumPostNH();
            string sAddNumCBT = addnum.GetAddNumPostCBT();

            switch (piIndex)
            {
                // Nothing in this class adds the tables made by later steps to the list loaded
                // here, so within one run it holds only the names read at this step.
                case 1:
                    // 테이블 목록 : TableExistYes 가 찾는 목록
                    LoadTableList();
                    break;
                case 2:
                    // 쇼핑몰 : 이 목록의 쇼핑몰마다 테이블을 만든다
                    maketable_querymall.MakeTable();
                    maketable_addmall.MakeTable();
                    maketable_custset.MakeTable();
                    break;
                case 3:
                    // 분류 : 분류명, 추가사이트 분류매핑
                    maketable_pricecate.MakeTable("0");
                    maketable_configcatecode.MakeTable();
                    // Example: NH "2" and CBT "2" give the list {"2"}, so both builders run once
                    // for 2; NH "0" and CBT "3" give {"3"}.
                    foreach (string sAddNum in GetAddNumList(sAddNumNH, sAddNumCBT))
                    {
                        maketable_pricecate.MakeTable(sAddNum);
                        maketable_addmapping.MakeTable(sAddNum);
                    }
                    // 애드 전송 : 사용하는 애드 번호의 분류매핑
                    for (int i = 1; i <= 5; i++)
                    {
                        // Add numbers 1 to 5 are tried in turn, and only those AddYes accepts get
                        // a mapping table; a number already handled in the loop above reaches this
                        // MakeTable a second time.
                        if (addsetting.AddYes(i.ToString()))
                        {
                            maketable_addmapping.MakeTable(i.ToString());
                        }
                    }
                    break;
                case 4:
                    // 가격 설정
                    maketable_priceprod.MakeTable();
                    maketable_priceprodweight.MakeTable();
                    maketable_priceprofitm.MakeTable();
                    maketable_priceresultdetail.MakeTable();
                    maketable_pricesalekeyword.MakeTable();
                    maketable_pricesalemain.MakeTable();
                    maketable_priceshipping.MakeTable();
                    maketable_priceweight.MakeTable();
                    maketable_pricemallerate.MakeTable();
                    foreach (string sAddNum in GetAddNumList(sAddNumNH, sAddNumCBT))
                    {
                        maketable_addpricearrange.MakeTable(sAddNum);
                    }
                    // 환율(TTS), 상품명 키워드별 쉬핑비 : 가격계산이 읽는 계정만
                    if (priceexchangeratesetting.PriceExchangeRateYes())
                    {
                        // This table and the keyword shipping table below are each built only when
                        // their setting reader returns true; with a setting off, that table is
                        // skipped.
                        maketable_priceexchangerate.MakeTable();
                    }
                    if (pricepnameshippingsetting.PricePnameShippingYes())
                    {
                        maketable_pricepnameshipping.MakeTable();
                    }
                    break;
                case 5:
                    // 쇼핑몰별 상품 (F)
                    foreach (ListViewItem item in GetMallList().Items)
                    {
                        // For each shop, MakeTableMall builds the six F tables, then the API
                        // table, both keyed by MallKind in subitem 1 and MallID in subitem 2.
                        MakeTableMall("F", item.SubItems[1].Text, item.SubItems[2].Text);
                        maketable_apimall.MakeTable(item.SubItems[1].Text, item.SubItems[2].Text);
                    }
                    break;
                case 6:
                    // 쇼핑몰별 재고 (S)
                    foreach (ListViewItem item in GetMallList().Items)
                    {
                        // Stock (S) uses the same six builders as step 5 but no API table.
                        MakeTableMall("S", item.SubItems[1].Text, item.SubItems[2].Text);
                    }
                    break;
                case 7:
                    // 오픈마켓 전송 설정
                    maketable_nhconfig.MakeTable();
                    maketable_nhdelifeecate.MakeTable();
                    maketable_nhdelifeeweight.MakeTable();
                    maketable_nhmall.MakeTable();
                    maketable_nhprotmall.MakeTable();
                    // Of this step's builders only the linker format takes an add number, and it
                    // is the NH one.
                    maketable_linkerformat.MakeTable(sAddNumNH);
                    maketable_logtrans_nhcustmall.MakeTable();
                    maketable_logtrans.MakeTable();
                    break;
                case 8:
                    // 오픈마켓 전송 : 쇼핑몰별 (cgNHMain 을 먼저, 그 다음 csNHMain_, cgNHStock)
                    ListView lvwMallNH = GetMallList();
                    // One shop query serves all three builders, and 1 and 2 are the subitem
                    // columns where GetMallList puts MallKind and MallID.
                    maketable_pelrebex_main_init.MakeTableCommon(sAddNumNH, lvwMallNH, 1, 2);
                    maketable_pelrebex_init.MakeTableCommon(sAddNumNH, lvwMallNH, 1, 2);
                    maketable_pelrebex_stock_init.MakeTableCommon(sAddNumNH, lvwMallNH, 1, 2);
                    break;
                case 9:
                    // CBT 전송
                    maketable_cbtformat.MakeTable(sAddNumCBT);
                    maketable_lorvatra_init.MakeTableCommon(GetMallList(), 1, 2);
                    // 옵션코드 : 전송이 색상, 사이즈를 코드로 바꿀 때 읽는다
                    if (optcode_setting.OptCodeYes())
                    {
                        maketable_optcode.MakeTable();
                    }
                    break;
                case 10:
                    // 중점상품, 이미지 제외, 이미지 교체, 웹수집
                    maketable_bestprod.MakeTable();
                    maketable_imgremovemall.MakeTable();
                    maketable_imgreplace.MakeTable();
                    maketable_imgremove.MakeTable();
                    foreach (ListViewItem item in GetMallList().Items)
                    {
                        maketable_webcol.MakeTable(item.SubItems[1].Text, item.SubItems[2].Text);
                    }
                    break;
            }
        }

        /// <summary>
        /// The essay tables: the forms, and each shop's essay table.
        /// </summary>
        public void InitMakeTableEssay()
        {
            // The form table comes before the per-shop essay tables, and the shop list is read
            // again from cgQueryMall, so shops added since the numbered steps are included.
            maketable_essayform.MakeTable();
            foreach (ListViewItem item in GetMallList().Items)
            {
                maketable_essaymain.MakeTable(item.SubItems[1].Text, item.SubItems[2].Text);
            }
        }

        /// <summary>
        /// 쇼핑몰의 상품, 가격, 색상, 사이즈, 상세이미지, 상세설명 테이블 (F 상품 / S 재고)
        /// </summary>
        private void MakeTableMall(string sPkind, string sMallKind, string sMallID)
        {
            // The kind letter goes unchanged to all six builders, so one helper serves both the
            // product (F) and stock (S) passes.
            maketable_prod.MakeTable(sPkind, sMallKind, sMallID);
            maketable_price.MakeTable(sPkind, sMallKind, sMallID);
            maketable_color.MakeTable(sPkind, sMallKind, sMallID);
            maketable_size.MakeTable(sPkind, sMallKind, sMallID);
            maketable_still.MakeTable(sPkind, sMallKind, sMallID);
            maketable_story.MakeTable(sPkind, sMallKind, sMallID);
        }

        /// <summary>
        /// The add numbers of the transfer windows, without "0" (no add site) and without repeats.
        /// </summary>
        private List<string> GetAddNumList(params string[] asAddNum)
        {
            // First appearance order is kept; an empty string or "0" is skipped and a repeat fails
            // the Contains check, so two equal add numbers give one entry.
            List<string> lsAddNum = new List<string>();
            foreach (string sAddNum in asAddNum)
            {
                if (sAddNum.Length > 0 && !sAddNum.Equals("0") && !lsAddNum.Contains(sAddNum))
                {
                    lsAddNum.Add(sAddNum);
                }
            }
            return lsAddNum;
        }

        /// <summary>
        /// 테이블 목록 읽기 : 사용자 테이블 이름을 cscVariMakeTable.galsMakeTable 에
        /// </summary>
        private void LoadTableList()
        {
            string sLoginID = login.GetLoginID();
            // All user tables (xtype 'U') are read in name order, with no name filter.
            string sqlString = "select name from sysobjects where xtype='U' order by name";
            List<string> lsTname = new List<string>();
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;

                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    lsTname.Add(rdr["name"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블목록:Query:" + sqlString, ex, true);
            }
            // This assignment sits outside the try, so a failed query still replaces the shared
            // list with the names read before the error, or with none, and TableExistYes then
            // finds fewer tables.
            cscVari.cscVariMakeTable.galsMakeTable = lsTname.ToArray();
        }

        /// <summary>
        /// 쇼핑몰 목록 : cgQueryMall 의 쇼핑몰, 칸 0 번호, 1 MallKind, 2 MallID
        /// </summary>
        private ListView GetMallList()
        {
            // The ListView serves only as a row container; nothing here displays it, and callers
            // read MallKind and MallID from subitems 1 and 2.
            ListView lvwMall = new ListView();
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                // The schema name from GetDBO is put into the text in square brackets, and rows
                // come ordered by MallKind, then MallID.
                sqlString = "select MallKind, MallID from [" + sDBO + "].cgQueryMall order by MallKind, MallID";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;

                int iNum = 0;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Column 0 numbers rows from 1 in that order, so the third shop read gets "3";
                    // no caller in this class reads it.
                    iNum++;
                    ListViewItem lvi = lvwMall.Items.Add(iNum.ToString());
                    lvi.SubItems.Add(rdr["MallKind"].ToString().Trim());
                    lvi.SubItems.Add(rdr["MallID"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쇼핑몰목록:Query:" + sqlString, ex, true);
            }
            // After a failed query the error is shown and the rows added so far, possibly none,
            // are returned, so the shop loops make tables for fewer shops or none.
            return lvwMall;
        }
    }
}
