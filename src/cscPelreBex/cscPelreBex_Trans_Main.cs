/*
 * Builds one product record for the NH market, saves it and posts it. TransMainNH first runs the
 * name, brand, story, maker and nation through the replacement rules. It then gathers product
 * code, images, contents, options, categories, origin and prices from helper classes. Blocked
 * seller product IDs stop the run early. Otherwise the record is saved through SaveNHMain and,
 * unless banned-word checks flag it, posted through TransPostProd, with a retry in update or
 * insert mode chosen by the reply text. GetUpdateMode and UpdateGoodsCD read and write the
 * cgNHMain table named from the add number and mall kind.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscPelreBexData;
using WelraLix.cscTakeCommon;
using System;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscReplace;
using WelraLix.cscPriceCorrect;


namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Trans_Main
    {
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAddNum();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscPelreBex_ArrangeDB mynharrangedb = new cscPelreBex_ArrangeDB();
        private cscPelreBex_Copy_Main pelrebex_copy_main = new cscPelreBex_Copy_Main();
        private cscPelreBex_Main_ArrangeLast pelrebex_main_arrangelast = new cscPelreBex_Main_ArrangeLast();
        private cscPelreBex_Main_Cate pelrebex_main_cate = new cscPelreBex_Main_Cate();
        private cscPelreBex_Main_Price pelrebex_main_price = new cscPelreBex_Main_Price();
        private cscPelreBex_Main_Price_DeliFee_Setting pelrebex_main_price_delifee_setting = new cscPelreBex_Main_Price_DeliFee_Setting();
        private cscPelreBex_Main_Price_FeeRate_Setting pelrebex_main_price_feerate_setting = new cscPelreBex_Main_Price_FeeRate_Setting();
        private cscPelreBex_Main_ProdCateNameCode pelrebex_main_prodcatenamecode = new cscPelreBex_Main_ProdCateNameCode();
        private cscPelreBex_Main_ProdCode pelrebex_main_prodcode = new cscPelreBex_Main_ProdCode();
        private cscPelreBex_Main_ProdContents pelrebex_main_prodcontents = new cscPelreBex_Main_ProdContents();
        private cscPelreBex_Main_ProdContents_ImgTag pelrebex_main_prodcontents_imgtag = new cscPelreBex_Main_ProdContents_ImgTag();
        private cscPelreBex_Main_ProdImgLink pelrebex_main_prodimglink = new cscPelreBex_Main_ProdImgLink();
        private cscPelreBex_Main_ProdOptItemName pelrebex_main_prodoptitemname = new cscPelreBex_Main_ProdOptItemName();
        private cscPelreBex_Main_ProdOrigin pelrebex_main_prodorigin = new cscPelreBex_Main_ProdOrigin();
        private cscPelreBex_Main_ProdWeight pelrebex_main_prodweight = new cscPelreBex_Main_ProdWeight();
        private cscPelreBex_Main_ProdName pelrebex_main_prodname = new cscPelreBex_Main_ProdName();
        private cscPelreBex_Main_SiteTransPrice pelrebex_main_sitetransprice = new cscPelreBex_Main_SiteTransPrice();
        private cscPelreBex_SaveDB pelrebex_savedb = new cscPelreBex_SaveDB();
        private cscPelreBex_SaveMain pelrebex_savemain = new cscPelreBex_SaveMain();
        private cscPelreBex_Trans_Prevent_Setting pelrebex_trans_prevent_setting = new cscPelreBex_Trans_Prevent_Setting();
        private cscPelreBex_Trans_XmlTV pelrebex_trans_xmltv = new cscPelreBex_Trans_XmlTV();
        private cscPelreBexData_Cust_NHID_Setting mynhdata_cust_nhid_setting = new cscPelreBexData_Cust_NHID_Setting();
        private cscPelreBexData_MakeTable_ExistTable mynhdata_maketable_existtable = new cscPelreBexData_MakeTable_ExistTable();
        private cscPelreBexData_MakeTable_NHCom mynhdata_maketable_nhcom = new cscPelreBexData_MakeTable_NHCom();
        private cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        private cscReplace_Get replace_Get = new cscReplace_Get();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Many outputs are reset to empty, false or zero and stay that way. sQuerySave is filled
        /// by the save step, and sView carries the report text for the caller.
        /// </summary>
        public void TransMainNH(string sAddNum, string sPkind, string sExistCode,
                        string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sOpenName,
                        string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                        string sCname1, string sCname2, string sCname3, string sCname4,
                        string sDepth, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg,
                        string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin,
                        string sLaprice, string sSaprice, string sAddValue, string sRateValue, string sLsprice, string sSsprice, string sExchangeRate,
                        string sShipping, string sTrate, string sWeight, string sDeliFee, string sDeliFeeResult, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate,
                        string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
                        string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sDevInfo,
                        string sSellerMallID, string sMDID, bool bDataStockMallYes, bool bAddTransYes, bool bProtNoApply, bool bPriceCalViewYes,
                        string[] asRowResultSize,
                        out string sDataJson, out string sProductName, out string sDetailDesc, out string sOptInfo, out bool bFilterYes, out string sFilterCol, out string sFilterMsg, out string sProtMsg,
                        out string sQuerySave, out string sSizeResult, out string sProtInfo, out int iCntTrans,
                        ref StringBuilder sbReplacePrint,
                        out string sView)
        {
            sView = string.Empty;
            StringBuilder sbView = new StringBuilder();

            // The brand is copied before replacement because sBrand is passed by ref and may
            // change, while the rules still receive the unchanged value.
            string sBrandOriginal = sBrand;
            //금칙어치환 설정 맨 마지막에 func를 가져옴             

            replace_Get.ReplaceMain(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sBrandOriginal,
                "Trans", "Result", 
                ref sPname, ref sBrand, ref sStory, ref sMaker, ref sNation,
                ref sbReplacePrint);

            string sImgYesP = "0";
            string sImgYesC = "0";

            //ProdContents 상세 이미지 태그 사용여부 파악.
            pelrebex_main_prodcontents_imgtag.GetImgYesPC(sMallKind, sMallID, sProdInc, out sImgYesP, out sImgYesC);

            //몰 구분 확인.
            mallid.GetMallKindID(sMallKind, sMallID);

            sDataJson = string.Empty;
            bFilterYes = false;
            sQuerySave = string.Empty;
            sFilterCol = string.Empty;
            sSizeResult = string.Empty;
            sProtInfo = string.Empty;
            iCntTrans = 0;
            sProtMsg = string.Empty;
            sProductName = string.Empty;
            //구조적 데이터의 상품정보 문자열
            sOptInfo = string.Empty;
            sFilterMsg = string.Empty;
            sDetailDesc = string.Empty;
            string sSaleYes = "0";

            // The default code joins the customer ID and product number. For example, customer
            // "abc" and product "123" give "jm_abc_123", which GetProdCode may rewrite by ref.
            string sProdCode = "jm_" + sCustID + "_" + sProdInc;
            pelrebex_main_prodcode.GetProdCode(sProdInc, ref sProdCode);

            string sProdName = sPname;
            string sBrandN = sBrand;
            string sOriginalProdName = sPname;
            string sSellerProdCD = sPurl;
            string sCurrCode = "USD";
            
            string sProdWeight = pelrebex_main_prodweight.GetProdWeight(sMallKind, sMallID, sProdInc);
            // These starting prices come from the input prices. All five are later overwritten
            // with the minimum option price.
            string sPrice1 = sSrprice;
            string sPrice2 = "0";
            string sPrice3 = sSrprice;
            string sPrice4 = sSprice;
            string sPrice5 = sLprice;
            string sExchRate = "1.0";
            string sImgLink = pelrebex_main_prodimglink.GetProdImgLink(sAddNum, sMallKind, sMallID, sProdInc, sImgYesP, sPimg, sPimgD, sColorInfo);

            string sUserID = "jm_" + sCustID + "_" + sProdInc;

            
            // The category key is the first three codes joined with no separator. For example,
            // "A", "B" and "C" give "ABC".
            string sCateName = sCcode1 + sCcode2 + sCcode3;
            
            string sDetailDesc2 = string.Empty;
            string sDetailDesc3 = string.Empty;
            string sDetailDescMobile = pelrebex_main_prodcontents.GetProdContents(sAddNum, sMallKind, sMallID, sProdInc, sImgYesP, sImgYesC,
                                                    sPname,
                                                    sStory,
                                                    sColorInfo, sStillInfo, sPurl, sSku,
                                                    out sDetailDesc2, out sDetailDesc3);
            
            string sOptItemName = "색상|사이즈";
            // The option string is built from the first price, colors and sizes. Its out parameter
            // replaces the "1.0" exchange rate.
            string sOptName = pelrebex_main_prodoptitemname.GetProdOptItemName_NHOLD(sMallKind, sMallID, sPrice1, sColorInfo, sSizeInfoP,
                                                    out sExchRate);
            string sModel = sSku;
            string sCateCode = sCateName;
            string sCateName1 = sCname1;
            string sCateName2 = sCname2;
            string sCateName3 = sCname3;
            string sCateName4 = sCname4;
            // The names are out parameters, so the values copied from sCname1 to sCname4 are
            // always replaced here.
            pelrebex_main_cate.GetCname(sAddNum, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, out sCateName1, out sCateName2, out sCateName3, out sCateName4);
            string sMapCateCode1 = sCcode1;
            string sMapCateCode2 = sCcode2;
            string sMapCateCode3 = sCcode3;
            string sMapCateCode4 = sCcode4;
            // Both the names and the map codes are passed by ref, so the mapping can rewrite
            // either set.
            pelrebex_main_prodcatenamecode.GetProdCateNameCcode(ref sCateName1, ref sCateName2, ref sCateName3, ref sCateName4, ref sMapCateCode1, ref sMapCateCode2, ref sMapCateCode3, ref sMapCateCode4);
            string sNew = "신상품";
            
            string sOrigin = pelrebex_main_prodorigin.GetProdOrigin(sMallKind, sMallID, sProdInc, sNation);
            string sSellerNickID = mynhdata_cust_nhid_setting.GetNHID(sAddNum, sCustID);
            string sPartnerUserID = "partner_user01";
            string sHoldCateAlign = "M";
            string sUrlType = "0";
            string sSellerProdName2 = string.Empty;
            string sSellerProdName3 = string.Empty;
            string sSellerImgDesc = string.Empty;
            string sSellerProdID = sProdInc;
            string sDetailDescNH = sDetailDescMobile;
            string sOpenYN = "U";
            // Products of kind "F" are sent with open flag "I", and every other kind uses "U".
            // sPkind must not be null here.
            if (sPkind.Equals("F"))
            {
                sOpenYN = "I";
            }
            string sActiveYN = "Y";
            // Both dates are eight-digit year-month-day strings taken from the local clock at call
            // time.
            string sCreateDate = DateTime.Now.ToString("yyyyMMdd");
            string sModifyDate = DateTime.Now.ToString("yyyyMMdd");
            //이미지별 팝업을 가능하게 만드는 메소드.
            pelrebex_main_arrangelast.ArrangeLastMain(sMallKind, sMallID,
                                                    ref sProdName, 
                                                    ref sOriginalProdName,
                                                    ref sBrandN, 
                                                    ref sModel,
                                                    ref sOrigin,
                                                    ref sSellerProdCD,
                                                    ref sDetailDescMobile
                                                    );
            
            // The color-based name adjustment runs after ArrangeLastMain, so it works on the
            // already arranged name.
            pelrebex_main_prodname.PnameWithColor(sMallKind, sMallID, sProdInc, sStock, sColorInfo, sSizeInfo, ref sProdName);

            string sDetailDesc4 = "1";
            string sDetailDesc5 = string.Empty;
            string sDetailDesc6 = string.Empty;
            string sDetailDesc7 = string.Empty;
            string sDetailDesc8 = string.Empty;
            //해외 사이트 카테고리를 분리하는 작업을 한다.
            string sCateCode1 = sCateCode;
            // Only codes containing "_" are cut through StartEnd. Other codes pass through whole,
            // and the cut values are written back below so the save step gets them.
            if(sCateCode.IndexOf("_") > -1)
            {
                sCateCode1 = tcommon.StartEnd(sCateCode, "_", "(^^*)");
            }
            string sCateCode2 = sMapCateCode3;
            if (sMapCateCode3.IndexOf("_") > -1)
            {
                sCateCode2 = tcommon.StartEnd(sMapCateCode3, "(^^*)", "_");
            }
            sCateCode = sCateCode1;
            sMapCateCode3 = sCateCode2;

            //NH도 가격을 1원단위 자리 잘라 버리기...예) 170 , 3000
            pelrebex_main_price.PriceToInt(ref sProdWeight);

            //NHOLD는 옵션에서 최저가를 구한다...
            string sPriceResult = "0";
            //10000원기준 배송비(제주포함)
            int iDeliFee = 12500;
            //수수료
            double douFeeRate = 1.12;
            // Both settings are out parameters, so the 12500 and 1.12 defaults above are always
            // replaced by the setting calls.
            pelrebex_main_price_delifee_setting.GetDeliFeeNH(sMallKind, sMallID, out iDeliFee);
            pelrebex_main_price_feerate_setting.GetFeeRateNH(out douFeeRate);
            // The minimum price must be found from the raw option string before
            // ArrangeProdOptItemName rewrites that string against it. Reversing the two calls
            // would feed the arranged options into the minimum search.
            pelrebex_main_price.GetMinPrice(iDeliFee, douFeeRate, sOptName, out sPriceResult);
            pelrebex_main_prodoptitemname.ArrangeProdOptItemName(iDeliFee, douFeeRate, sPriceResult, ref sOptName);
            // All five price fields end up equal to the minimum option price, and then each is
            // truncated by PriceToInt.
            sPrice1 = sPriceResult;
            sPrice2 = sPriceResult;
            sPrice3 = sPriceResult;
            sPrice4 = sPriceResult;
            sPrice5 = sPriceResult;
            
            //NH도 가격을 1원단위 자리 잘라 버리기...예) 170 , 3000
            pelrebex_main_price.PriceToInt(ref sPrice1);
            pelrebex_main_price.PriceToInt(ref sPrice2);
            pelrebex_main_price.PriceToInt(ref sPrice3);
            pelrebex_main_price.PriceToInt(ref sPrice4);
            pelrebex_main_price.PriceToInt(ref sPrice5);

            //갯수 위치 sSellerProdID는 sProdInc 관련한 ProdID로...
            sDetailDescNH = sDetailDescNH.Replace("▥", "'");
            sDetailDescNH = sDetailDescNH.Replace("^", "'");


            // The seller ID is cut only when it contains "_", then prefixed with the NH nickname.
            // For example, product "123" with nickname "n1" gives "jm_n1_123", which is the key
            // the block list checks.
            if (sSellerProdID.IndexOf("_") > -1)
            {
                sSellerProdID = tcommon.StartEndL(sSellerProdID, "(^^*)", "_");
            }
            sSellerProdID = "jm_" + sSellerNickID + "_" + sSellerProdID;

            
            sUrlType = "0";

            //2019-12-17 NH도 판매금지 적용
            if (pelrebex_trans_prevent_setting.PreventYes(sSellerProdID))
            {
                sbView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbView.AppendLine("■■■ 전송금지 상품 : ");
                sbView.AppendLine("NH상품코드(ProdID) : " + sSellerProdID);
                sbView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sView = sbView.ToString();
                return;
            }



            //2019-12-24 NH 금칙어 걸리는 것은 일단 다른 전송처 형태로 저장한다...
            bool bCopyYes = false;
            string sCopyYes = string.Empty;
            // A flagged product gets its story prefixed with the found words and is still saved.
            // The post step below is then skipped for it.
            pelrebex_copy_main.GetCopyInfo(sMallKind, sMallID, sProdInc, sPname, sBrand, sStory, sSku, out bCopyYes, out sCopyYes);
            if(bCopyYes)
            {
                sStory = "금칙상품 : " + sCopyYes + ":" + sStory;
                sbView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbView.AppendLine("■■■ 금칙어 포함 상품 : ");
                sbView.AppendLine("금칙어정보 : " + sCopyYes);
            }
            //2019-11-09 NH매일 임시테이블 저장하는 영역
            //2019-11-10 NH매일 실제 전송 테이블 저장하는 영역
            pelrebex_savemain.SaveNHMain(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sDetailDesc4, sDetailDesc5, sExchRate, sDeliFee, sPrate, sSaleYes, sProfit,
                sCateCode, sCateName1, sCateName2, sCateName3, sCateName4, sMapCateCode1, sMapCateCode2, sMapCateCode3, sMapCateCode4,
                sProdCode, sProdName, sNew, sSellerProdCD, sBrandN, sOrigin, sCurrCode, sProdWeight, sPrice1, sPrice2, sPrice3, sPrice4, sPrice5,
                sImgLink, sSellerImgDesc, sSellerNickID, sPartnerUserID, sSellerProdID, sDetailDescNH, sHoldCateAlign, sUrlType, sOptItemName, sOptName, sOpenYN, sActiveYN, sCreateDate, sModifyDate,
                sDetailDesc6, sDetailDesc7, sDetailDesc8, sDevInfo,
                sSellerProdName2, sSellerProdName3, sStock,
                sStory, out sQuerySave); //대표이미지 데이터 입력안함.
            //2019-12-24 NH 금칙어 걸리는 것은 일단 다른 전송처 형태로 저장한다...이후 수정처리
            if (!bCopyYes)
            {
                string sTradeId = string.Empty;
                double douExchangeRate = 0;
                double douUserRate = 1;
                string sTransXmlPath = string.Empty;
                string sSendXmlPath = string.Empty;
                // The mode starts as insert. GetUpdateMode replaces it with the stored UpdateMode
                // when a row for this product already exists.
                string sUpdateMode = "I";
                GetUpdateMode(sMallKind, sMallID, sProdInc, ref sUpdateMode);
                string sGoodsCD = string.Empty;
                sbView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                string sTransMsg = pelrebex_trans_xmltv.TransPostProd(sPkind, sCustID, sMallKind, sMallID, sProdInc, sPartnerUserID, sCcode1, sCcode2, sCcode3, sCcode4, sUpdateMode,
                    sTradeId, douExchangeRate, douUserRate, sOpenName, bAddTransYes, out sTransXmlPath, out sSendXmlPath, out sGoodsCD);
                sbView.AppendLine("신규전송 xxxxxxxxxxxxxxxxxxxx");
                sbView.AppendLine("■ NH전송경로 : " + sTransXmlPath);
                sbView.AppendLine("■ 상품전송Xml경로 : " + sSendXmlPath);
                sbView.AppendLine("■ NH 마켓 상품코드 : " + sGoodsCD);
                sbView.AppendLine("======================");
                sbView.AppendLine("■ 전송결과 : " + sTransMsg);

                // A reply containing "이미" triggers one more post in update mode. If that reply
                // contains "<prod_id>", the code StartEnd takes before "</" is stored with a "PI:"
                // prefix, so "555" becomes "PI:555".
                if (sTransMsg.IndexOf("이미") > -1)
                {
                    sUpdateMode = "U";
                    sTransMsg = pelrebex_trans_xmltv.TransPostProd(sPkind, sCustID, sMallKind, sMallID, sProdInc, sPartnerUserID, sCcode1, sCcode2, sCcode3, sCcode4, sUpdateMode,
                        sTradeId, douExchangeRate, douUserRate, sOpenName, bAddTransYes, out sTransXmlPath, out sSendXmlPath, out sGoodsCD);
                    if (sTransMsg.IndexOf("이미 등록") > -1 || sTransMsg.IndexOf("등록 되었습니다") > -1)
                    {
                        //상품코드 처리
                        if (sTransMsg.IndexOf("<prod_id>") > -1)
                        {
                            sGoodsCD = tcommon.StartEnd(sTransMsg, "<prod_id>", "</");
                            sGoodsCD = "PI:" + sGoodsCD;
                            // sOpenYN is passed as the update-mode argument, so the stored
                            // UpdateMode becomes "I" or "U" depending on sPkind.
                            UpdateGoodsCD(sMallKind, sMallID, sProdInc, sGoodsCD, sOpenYN);
                        }
                    }
                    sbView.AppendLine("업데이트 xxxxxxxxxxxxxxxxxxxx");
                    sbView.AppendLine("■ NH전송경로 : " + sTransXmlPath);
                    sbView.AppendLine("■ 상품전송Xml경로 : " + sSendXmlPath);
                    sbView.AppendLine("■ NH 마켓 상품코드 : " + sGoodsCD);
                    sbView.AppendLine("======================");
                    sbView.AppendLine("■ 전송결과 : " + sTransMsg);
                }
                else if (sTransMsg.IndexOf("등록된 상품이 없습니다") > -1)
                {
                    sUpdateMode = "I";
                    sTransMsg = pelrebex_trans_xmltv.TransPostProd(sPkind, sCustID, sMallKind, sMallID, sProdInc, sPartnerUserID, sCcode1, sCcode2, sCcode3, sCcode4, sUpdateMode,
                    sTradeId, douExchangeRate, douUserRate, sOpenName, bAddTransYes, out sTransXmlPath, out sSendXmlPath, out sGoodsCD);
                    sbView.AppendLine("신규등록 xxxxxxxxxxxxxxxxxxxx");
                    sbView.AppendLine("■ NH전송경로 : " + sTransXmlPath);
                    sbView.AppendLine("■ 상품전송Xml경로 : " + sSendXmlPath);
                    sbView.AppendLine("■ NH 마켓 상품코드 : " + sGoodsCD);
                    sbView.AppendLine("======================");
                    sbView.AppendLine("■ 전송결과 : " + sTransMsg);
                }


                sbView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sView = sbView.ToString();
            }
        }

        //NH마켓 상품코드 데이터 저장return형태로 전송키도입...
        public void UpdateGoodsCD(string sMallKind, string sMallID, string sProdInc, string sGoodsCD, string sUpdateMode)
        {
            string sQuery = string.Empty;
            //tableID문자열 획득
            string sAddNum = addnum.GetAddNumPostNH();
            string sTableAdd = addcommon.GetAddTnameX(sAddNum);
            string sKind = mallid.GetMallKindID(sMallKind, sMallID);
            string sTableName = "cgNHMain" + sTableAdd + sKind;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection Conn = null;
                string sDBO = string.Empty;
                Conn = db.Open(sLoginID);
                sDBO = db.GetDBO(sLoginID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.AppendLine("update [" + sDBO + "]." + sTableName);
                sbQuery.AppendLine(" set UpdateMode=@UpdateMode,Prepare1 = @GoodsCD,");
                // Style 112 gives ModifyDate8 an eight-digit year-month-day string, next to the
                // full timestamp in ModifyDate.
                sbQuery.AppendLine(" ModifyDate =getdate(), ModifyDate8=convert(varchar,getdate(),112),ModifyOper=@ModifyOper");
                // Every row with this ProdInc is updated, and the goods code is kept in the
                // Prepare1 column.
                sbQuery.AppendLine(" where ProdInc = @ProdInc");
                sQuery = sbQuery.ToString();
                SqlCommand SQLCmd = new SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sQuery
                };
                SQLCmd.Parameters.AddWithValue("@UpdateMode", sUpdateMode ?? string.Empty);
                SQLCmd.Parameters.AddWithValue("@GoodsCD", sGoodsCD ?? string.Empty);
                SQLCmd.Parameters.AddWithValue("@ModifyOper", sMDID ?? string.Empty);
                SQLCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SQLCmd.ExecuteNonQuery();

                db.Close(Conn);
            }
            catch (System.Exception ex)
            {
                // Errors are shown in a message box and are not thrown, so TransMainNH keeps
                // building its report.
                msgbox.Infomation("NH마켓 상품코드 저장:Query:" + ex.ToString(), "실행오류");
            }
        }

        //상품코드 유무와 비교해서 업데이트 모드를 확인한다...
        public void GetUpdateMode(string sMallKind, string sMallID, string sProdInc, ref string sUpdateMode)
        {
            string sQuery = string.Empty;
            //tableID문자열 획득
            string sAddNum = addnum.GetAddNumPostNH();
            string sTableAdd = addcommon.GetAddTnameX(sAddNum);
            string sKind = mallid.GetMallKindID(sMallKind, sMallID);
            string sTableName = "cgNHMain" + sTableAdd + sKind;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection Conn = null;
                string sDBO = string.Empty;
                Conn = db.Open(sLoginID);
                sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();
                // With "top 1" the loop below runs at most once. Without an ORDER BY, the row
                // chosen among several with the same ProdInc is not fixed.
                sbQuery.AppendLine("select top 1 UpdateMode,Prepare1 from [" + sDBO + "]." + sTableName);
                sbQuery.AppendLine(" where ProdInc = @ProdInc");
                sQuery = sbQuery.ToString();
                SqlCommand SQLCmd = new SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sQuery
                };
                SQLCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rs = SQLCmd.ExecuteReader();
                while (rs.Read())
                {
                    sUpdateMode = rs["UpdateMode"].ToString().Trim();
                }
                rs.Close();
                db.Close(Conn);
            }
            catch (System.Exception ex)
            {
                msgbox.Infomation("NH마켓 상품코드 불러오기:Query:" + ex.ToString(), "실행오류");
            }
        }
    }
}
