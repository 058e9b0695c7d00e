/*
 * Sends one stored product to the main shopping site and to numbered add channels, and returns a
 * text log of every request and response. TransPostCBTDB runs the whole job. It reads the product
 * row, prices, description, colors, sizes and still cuts through the GetTransData methods below,
 * recalculates prices through pricecorrect, and reshapes the strings through the sync helpers. It
 * then posts through lorvatra_trans_main_cbtdb_tv and addtrans. The methods that query directly
 * each open their own connection for the current login and pick a per-mall table when
 * settingquery.QueryMallYes is on. The static fields piImgSimple and pbImgSimple are shared by
 * every instance and carry a one-time retry with reduced images across a recursive call to
 * TransPostCBTDB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// This class's own code keeps no product values in instance fields. Every value for a product
    /// lives in locals of TransPostCBTDB and moves between methods through out and ref parameters.
    /// The only state it writes that outlives a call is the pair of static fields at the end of the
    /// INI region.
    /// </summary>
    class cscLorvaTra_Trans_Main_CBTDB
    {
        #region INI
        //--Global-Define
        //--■-Instance-■-Class-■-Reference-----------------------------------------------------■
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        /// <summary>
        /// Each helper below is created once per instance of this class. Two instances get separate
        /// helper objects, while the static fields further down stay shared between them.
        /// </summary>
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscAdd.cscAddPriceArrange addpricearrange = new cscAdd.cscAddPriceArrange();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCust addsettingcust = new cscAdd.cscAddSettingCust();
        cscAdd.cscAddTrans addtrans = new cscAdd.cscAddTrans();
        cscAdd.cscAddXSetting addxsetting = new cscAdd.cscAddXSetting();
        cscAdd.cscAddXSettingCust addxsettingcust = new cscAdd.cscAddXSettingCust();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        cscLorvaTra_Cate_Common lorvatra_cate_common = new cscLorvaTra_Cate_Common();
        cscLorvaTra_Main_StoryTxt lorvatra_main_storytxt = new cscLorvaTra_Main_StoryTxt();
        /// <summary>
        /// Does the main-site work. TransPostProd sends the request, and ViewProd rebuilds the same
        /// request as text for the log; TransPostCBTDB gives both the identical argument list.
        /// </summary>
        cscLorvaTra_Trans_Main_CBTDB_TV lorvatra_trans_main_cbtdb_tv = new cscLorvaTra_Trans_Main_CBTDB_TV();
        /// <summary>
        /// Writes the save record after each main-site send. TransPostCBTDB passes empty strings
        /// for both image arguments.
        /// </summary>
        cscLorvaTra_Trans_Save lorvatra_trans_save = new cscLorvaTra_Trans_Save();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode.cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        /// <summary>
        /// Used only by GetTransDataPrice, which runs its save step for the product before calling
        /// GetPrice to read the price fields back.
        /// </summary>
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscSyncCommon.cscSyncCommonColorInfo synccommoncolorinfo = new cscSyncCommon.cscSyncCommonColorInfo();
        cscSyncCommon.cscSyncCommonImgSimpleSetting synccommonimgsimplesetting = new cscSyncCommon.cscSyncCommonImgSimpleSetting();
        cscSyncCommon.cscSyncCommonOptionList synccommonoptionlist = new cscSyncCommon.cscSyncCommonOptionList();
        /// <summary>
        /// Recalculates list and sale prices. TransPostCBTDB calls it once for the whole product
        /// with the literal option names "COLOR" and "SIZE", and GetTransDataSize calls it once per
        /// size row with that row's color and size.
        /// </summary>
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();
        cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTrans.cscSyncTransCommonSetting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        //--■-Define-■-------------------------------------------------------------------------■
        public static int piImgSimple = 0;
        /// <summary>
        /// pbImgSimple switches the reads to reduced-image mode: GetTransDataColor selects a
        /// shorter image column list, GetTransDataStill returns nothing, and the result text is
        /// wrapped in [ViewProd] and [ResponseProd] tags. piImgSimple above counts retries. Both
        /// are static, so every instance and every call shares them. TransPostCBTDB allows a retry
        /// only while piImgSimple is below 1, and resets both fields when a main-site send ends
        /// without a retry.
        /// </summary>
        public static bool pbImgSimple = false;
        #endregion

        #region TransPostSQL 상품전송작업
        //--상품전송
        public string TransPostCBTDB(string sAddNum, string sMallKind, string sMallID,
                                     string sProdInc,
                                     string sStockMsg,string sOutMsg,
                                     bool bDataStockMallYes,bool bAddTransYes,
                                     bool bTransTest,bool bPriceCalViewYes,
                                     out string sList,out string sQueryO,ref int iErrCnt)
        {
            // Entry point for one product. The return value is the log text collected in sb. sList
            // gets a short summary (product code, name, send result), and sQueryO gets the select
            // text from GetTransDataProd. sAddNum picks the add-price setup and, when it is not
            // "0", the main-site category rewrite. iErrCnt is passed by ref into the price steps,
            // which can change the caller's count. With bTransTest set nothing is sent.
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();

            string sMDID = login.GetMDID();

            // Log builder returned at the end. It is replaced with a new builder when the
            // main-site log starts, when a retry starts, and in test mode. Anything written before
            // those points does not appear in the result.
            StringBuilder sb = new StringBuilder();
            string sResult = string.Empty;
            sList = string.Empty;

            //--상품정보
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            string sLprice = "0";
            string sSprice = "0";
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;
            string sStory = string.Empty;
            string sColorInfo = string.Empty;
            string sColorInfoZimg1 = string.Empty;
            string sStillInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sSizeInfoPA = string.Empty;
            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sCtxt1 = string.Empty;
            string sCtxt2 = string.Empty;
            string sCtxt3 = string.Empty;
            string sCtxt4 = string.Empty;
            string sStock = "1";

            //--가격
            string sLpriceP = "0";
            string sSpriceP = "0";
            string sLrprice = "0";
            string sSrprice = "0";
            string sLsprice = "0";
            string sSsprice = "0";
            string sExchangeRate = "0";
            string sShipping = "0";
            string sTrate = "0";
            string sWeight = "0";
            string sDeliveryFee = "0";
            string sDrate = "0";
            string sDadd = "0";
            string sKrate = "0";
            string sKadd = "0";
            string sCDrateP = "0";
            string sCDrateM = "0";
            string sCDrateS = "0";
            string sCDrateF = "0";
            string sCDaddP = "0";
            string sCDaddM = "0";
            string sCDaddS = "0";
            string sCDaddF = "0";
            string sCKrateP = "0";
            string sCKrateM = "0";
            string sCKrateS = "0";
            string sCKrateF = "0";
            string sCKaddP = "0";
            string sCKaddM = "0";
            string sCKaddS = "0";
            string sCKaddF = "0";
            string sCrate = "0";
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;
            string sCustoms = "0";
            string sAddTax = "0";
            string sPrate = "0";
            string sProfit = "0";
            string sAddEtc1 = string.Empty;
            string sAddEtc2 = string.Empty;

            // Reads the product row. Its boolean result is not checked here, so a missing product
            // or a failed read carries on with empty names, "0" prices and stock "1", the defaults
            // GetTransDataProd assigns before its query.
            GetTransDataProd(sMallKind, sMallID, sProdInc,
                             out sPname, out sBrand, out sSku, out sNation, out sMaker, 
                             out sLprice, out sSprice,
                             out sCcode1, out sCcode2, out sCcode3, out sCcode4,
                             out sCtxt1, out sCtxt2, out sCtxt3, out sCtxt4,
                             out sPurl, out sPimg, out sPimgP, out sPimgD,
                             out sLogoImg, out sStock, out sQueryO);

            // Loads the price parameters for this login and product. The many rate and add values
            // come back as strings and are passed on unchanged to pricecorrect and
            // GetTransDataSize; TransPostCBTDB does no arithmetic on them itself.
            GetTransDataPrice(sLoginID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
                              out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, 
                              out sLsprice, out sSsprice, out sExchangeRate,
                              out sShipping, out sTrate, out sWeight, 
                              out sDeliveryFee, out sDrate, out sDadd, 
                              out sKrate, out sKadd, 
                              out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                              out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                              out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                              out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                              out sCrate, out sCstdD, out sCstdK, out sCstdType, 
                              out sCustoms, out sAddTax, out sPrate, out sProfit,
                              ref iErrCnt);

            //--가격 일치시키기
            string sLrpriceSave = "0";
            string sSrpriceSave = "0";
            string sExtraPrice = "0";
            StringBuilder sbPriceCorrect = new StringBuilder();
            // Product-level price recalculation. sLprice and sSprice are passed twice, first by
            // value and then by ref. The by-value copies are the prices as read, while the ref
            // slots and sLrprice, sSrprice, sPrate, sDeliveryFee, sCustoms, sAddTax and sProfit
            // may come back changed. The three *Save outputs feed the check below, and detail
            // lines can be appended to sbPriceCorrect for the price log.
            bool bSrpriceCorrect = pricecorrect.GetSrprice(sAddNum, "F", 
                            sMallKind, sMallID, sProdInc,
                            sCcode1, sCcode2, sCcode3, sCcode4,
                            sPname, sNation,
                            "COLOR", "SIZE", "OpenName",
                            ref sLrprice, ref sSrprice, 
                            sLprice, sSprice,
                            ref sLprice, ref sSprice,
                            sShipping, sTrate, sExchangeRate,
                            ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax,
                            sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, 
                            sDrate, sDadd, 
                            sKrate, sKadd,
                            sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                            sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                            sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                            sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                            ref iErrCnt,
                            out sLrpriceSave,
                            out sSrpriceSave,
                            out sExtraPrice,
                            bPriceCalViewYes, ref sbPriceCorrect);

            // The saved prices replace sLrprice and sSrprice only when both strings are numeric,
            // and then each one only if it is above zero. Example: save values "0" and "39000.0"
            // leave sLrprice as it was and set sSrprice to "39000", because double.ToString writes
            // the parsed value back without the trailing zero.
            if (common.IsNumeric(sLrpriceSave) && common.IsNumeric(sSrpriceSave))
            {
                double dLrpriceSave = double.Parse(sLrpriceSave);
                double dSrpriceSave = double.Parse(sSrpriceSave);
                if (dLrpriceSave > 0)
                {
                    sLrprice = dLrpriceSave.ToString();
                }
                if (dSrpriceSave > 0)
                {
                    sSrprice = dSrpriceSave.ToString();
                }
            }

            // Fixed array of 50 add-price rules. It is filled only when add sending is set up for
            // sAddNum; otherwise every slot stays null. The same array goes to GetTransDataSize
            // and to the price steps in the add-channel loop.
            string[] saAddPriceArrange = new string[50];
            if (addsetting.AddYes(sAddNum))
            {
                addpricearrange.GetArrayAddPriceArrange(sAddNum, sMallKind, sMallID, ref saAddPriceArrange);
            }

            //--간략이미지 사용여부
            int iImgSimple = 1;
            // iImgSimple starts at 1 and is replaced through the out parameter; the boolean result
            // of ImgSimpleYes is not used here. The value is only handed to GetTransDataColor,
            // which passes it to GetSimpleImg when building a reduced-image select.
            synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iImgSimple);

            //--상품설명
            GetTransDataStory(sMallKind, sMallID, sProdInc, out sStory);

            //--상품 컬러,사이즈
            if (!settingpluspack.NoOptionSaveYes() || !settingmall.NoOptionSaveMall(sMallKind, sMallID))
            {
                // Color and size rows are read unless both no-option settings are on; the
                // condition is false only when NoOptionSaveYes and NoOptionSaveMall both return
                // true. When the reads are skipped, sColorInfo, sColorInfoZimg1 and the three size
                // strings stay empty, and every later step works on empty option text.
                GetTransDataColor(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, pbImgSimple, iImgSimple, out sColorInfo, out sColorInfoZimg1);
                // Sizes are priced row by row from the product-level values as they stand after
                // the correction above. Of the three outputs, sSizeInfoP (per-size prices) later
                // feeds the minimum-price view and the price log, and sSizeInfoPA (prices with the
                // add rule) goes to the add channels in the loop.
                GetTransDataSize(sMallKind, sMallID, sProdInc, sPname, sNation, sCcode1, sCcode2, sCcode3, sCcode4, 
                                 sLrprice, sSrprice, sLprice, sSprice, 
                                 sShipping, sTrate, sExchangeRate,
                                 sPrate, sDeliveryFee, sCustoms, sAddTax,
                                 sCrate, sCstdD, sCstdK, sCstdType, sProfit, 
                                 sDrate, sDadd, 
                                 sKrate, sKadd,
                                 sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                                 sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                 sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                                 sCKaddP, sCKaddM, sCKaddS, sCKaddF, 
                                 saAddPriceArrange, out sSizeInfo, out sSizeInfoP, out sSizeInfoPA,
                                 ref iErrCnt,bPriceCalViewYes, ref sbPriceCorrect);
            }

            //--스틸컷 이미지
            GetTransDataStill(sMallKind, sMallID, sProdInc, pbImgSimple, out sStillInfo);

            //--이미지 ' 단일 쿼터변환
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            // Both image fields go through PimgClearSKU, and then every apostrophe becomes "^", so
            // no single quote is left in them when they reach the request strings. sPimgD is not
            // changed at this step.
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            // Name, story, color and size text each get their own post-processing. sColorInfoZimg1
            // and the two priced size strings are left alone, so they keep the formats built by
            // GetTransDataColor and GetTransDataSize.
            sPname = synccommon.PostPname(sPname);

            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            //--옵션 소문자로 변경
            if (settingyes.LowerOptionMall())
            {
                // Lower-casing applies to the whole strings, so image paths and the "|CINC"
                // markers inside sColorInfo also become lower case. sColorInfoZimg1, sSizeInfoP
                // and sSizeInfoPA keep their case.
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            //--대표 이미지와 옵션의 대표이미지 중복 여부
            string sSameZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);

            //--판매가가 없을 경우 재고값 변경
            if (common.IsNumeric(sSprice))
            {
                // A numeric sale price of zero turns stock "1" into "3". Any other stock value, or
                // a sale price that is not numeric, leaves stock alone. Example: Sprice "0" with
                // Stock "1" gives "3"; Sprice "0" with Stock "2" stays "2". sSprice here is the
                // value after the price correction, which may have rewritten it.
                double dSprice = double.Parse(sSprice);
                if (dSprice == 0 && sStock.Equals("1"))
                {
                    sStock = "3";
                }
            }

            //--상품분류 기본값
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // sCorign is the depth of the deepest category code that is set. Each later check
            // overrides the earlier ones, so gaps do not matter: codes "10", "", "30", "" give
            // "3", and only sCcode1 set gives "1". A code of "0" counts as unset. This runs after
            // TransDefaultCcode, so any default codes it fills in count too.
            string sCorign = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0")
            {
                sCorign = "2";
            }

            if (sCcode3.Length > 0 && sCcode3 != "0")
            {
                sCorign = "3";
            }

            if (sCcode4.Length > 0 && sCcode4 != "0")
            {
                sCorign = "4";
            }

            //--브랜드
            string sBrandPass = sLoginID;
            // These locals give starting values to outputs that GetTransValue replaces through out
            // parameters: brand pass, nation, mall product number, master brand ID, brand and
            // name. sBrandOrg and sPnameOrg keep the brand and name from before the call, because
            // sBrand and sPname are themselves outputs of that call.
            string sNationTrans = sNation;
            string sMallProdInc = string.Empty;
            string sMasterBrandID = string.Empty;
            // The view prices start equal to the corrected prices. The main site receives them as
            // they are here, and the add loop resets them to sLrprice and sSrprice before applying
            // each channel's add rule.
            string sLrpriceView = sLrprice;
            string sSrpriceView = sSrprice;
            // Read once here and passed into GetTransValue; nothing else in this method uses it.
            bool bPriceMall = settingyes.PriceMall();
            string sBrandOrg = sBrand;
            string sPnameOrg = sPname;
            string sTransEtc1 = string.Empty;
            string sTransEtc2 = string.Empty;
            synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc, 
                                        sCcode1, sCcode2, sCcode3, sCcode4,
                                        sNation, sColorInfo, sSizeInfo, 
                                        sSprice, sLprice, sLrprice, sSrprice,
                                        sBrandOrg, sPnameOrg, sWeight,
                                        bPriceMall,
                                        out sBrandPass, out sNationTrans, out sMallProdInc, out sMasterBrandID, 
                                        out sBrand, out sPname);

            //--BrandSingleQutoClear
            if (synctranscommonsetting.BrandSingleQutoClear())
            {
                // When the setting is on, both apostrophes and "^" are removed from the brand. The
                // "^" matters because apostrophes in image fields are turned into "^" above.
                sBrand = sBrand.Replace("'",string.Empty).Replace("^",string.Empty);
            }

            //--셀러ID
            string sSellerID = string.Empty;
            // The seller ID stays empty unless SellerMallYes is on. It is passed only to the
            // add-channel sends, not to the main-site send.
            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerID);
            }

            // sSrpriceMinView defaults to the corrected sale price. When SpriceSizeYesElvarex is
            // on, GetTransValueSrpriceMin derives it from sSizeInfoP, the per-size price list,
            // which is empty if the option reads were skipped.
            string sSrpriceMinView = sSrprice;
            if (settingprice.SpriceSizeYesElvarex())
            {
                //--옵션판매가최저가 적용
                synctranscommon.GetTransValueSrpriceMin(sSrprice,sSizeInfoP,out sSrpriceMinView);
            }

            // Starts equal to the minimum view price and is replaced only when the add-price
            // arrangement is on for sAddNum. The add loop sets it back to sSrpriceMinView before
            // each channel.
            string sSpriceTcolor1View = sSrpriceMinView;

            //--추가가격배열
            if (addsetting.AddPriceArrangeYes(sAddNum))
            {
                synctranscommon.GetTransValueSapriceMin(sSrprice,sSrpriceView,sSrpriceMinView,out sSpriceTcolor1View);
            }

            //--이미지
            synccommon.PimgHttps(sMallKind, sMallID,ref sPimg,ref sPimgP,ref sPimgD);

            //--상품URL
            synccommon.PurlTransArrange(sMallKind, sMallID,ref sPurl);

            //--설명 옵션별 이미지
            synccommonoptionlist.GetStoryWithOption("F", sMallKind, sMallID, sProdInc, sStock, ref sStory);

            // Final adjustment of name, brand and story against the final option strings. It runs
            // after GetStoryWithOption, so it sees the story with option images already added, and
            // before GetStoryTxtMain builds the final description from the story, colors, still
            // cuts, URL and SKU.
            synctranscommon.GetTransValueLastArrange(sMallKind,sMallID,sProdInc,
                                                    sColorInfo,sSizeInfo,
                                                    ref sPname,ref sBrand,ref sStory);

            //--상품설명 정리
            sStory = lorvatra_main_storytxt.GetStoryTxtMain(sAddNum,sMallKind,sMallID,sProdInc,
                                                        sPname,sStory,sColorInfo,sStillInfo,
                                                        sPurl,sSku);

            // The main-site flag bAdd0 starts on and the other channel flags start off. GetAddYes
            // is consulted only when AddAllYes is on, and it fills bAdd0 to bAdd3; bAdd4 to bAdd7
            // are not among its outputs, and bAdd6 and bAdd7 can be switched on later for one
            // login.
            bool bAdd0 = true;
            bool bAdd1 = false;
            bool bAdd2 = false;
            bool bAdd3 = false;
            bool bAdd4 = false;
            bool bAdd5 = false;
            bool bAdd6 = false;
            bool bAdd7 = false;

            if (addsetting.AddAllYes())
            {
                addsetting.GetAddYes(sAddNum, sMallKind, sMallID,
                                     out bAdd0, out bAdd1, out bAdd2, out bAdd3);
            }

            string sProdResponse = string.Empty;
            string sProdRequest = string.Empty;
            // The main-site endpoint is fixed in code and passed to both TransPostProd and
            // ViewProd, so the logged request names the same address that was called.
            string sTransUrl = "http://shop.example/api/ProdMain.php";

            // With bTransTest set, the whole send block is skipped: no main-site send, no save, no
            // add channels and no price log. Only a fixed message goes into sb and sList.
            if (!bTransTest)
            {
                if (bAdd0)
                {
                    //--본사이트 전송
                    string sMallColorInfo = sColorInfoZimg1;
                    // sMallColorInfo is built from sColorInfoZimg1, the color string before
                    // PostColorInfo and lower-casing, and is sent next to the processed
                    // sColorInfo.
                    synccommoncolorinfo.ArrangeColorInfo(sColorInfoZimg1, out sMallColorInfo);

                    //--본분류 변경작업
                    if (!sAddNum.Equals("0") && sAddNum.Length > 0) {
                        // The main-site category codes are replaced only when sAddNum is set to
                        // something other than "0" and GetCcodeCBT returns true; otherwise the
                        // product's own codes are sent. sCorign was already computed from the
                        // codes before this change and is not recomputed.
                        string sCcode1View = string.Empty;
                        string sCcode2View = string.Empty;
                        string sCcode3View = string.Empty;
                        string sCcode4View = string.Empty;
                        // The result named bAddDataErr is used as the go-ahead: the four view
                        // codes are copied over only when it is true.
                        bool bAddDataErr = lorvatra_cate_common.GetCcodeCBT(sCcode1, sCcode2, sCcode3, sCcode4,
                                                                    out sCcode1View, out sCcode2View,
                                                                    out sCcode3View, out sCcode4View);
                        if (bAddDataErr)
                        {
                            sCcode1 = sCcode1View;
                            sCcode2 = sCcode2View;
                            sCcode3 = sCcode3View;
                            sCcode4 = sCcode4View;
                        }
                    }

                    // Sends to the main site. ViewProd below takes the same argument list and its
                    // text is logged as the request, so the two lists must change together.
                    // ViewProd runs after the send with the same local values, so the log reflects
                    // what was passed.
                    sProdResponse = lorvatra_trans_main_cbtdb_tv.TransPostProd(sAddNum,sLoginID,
                                                sMallKind,sMallID,
                                                sServiceID,sProdInc,
                                                sTransUrl, sPname, sBrand, sSku,
                                                sNationTrans, sMaker,
                                                sCcode1, sCcode2, sCcode3, sCcode4, 
                                                sCtxt1, sCtxt2, sCtxt3, sCtxt4,
                                                sCorign, 
                                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                sStock, sStory, 
                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                sTransEtc1, sTransEtc2,
                                                sLsprice, sSsprice, sExchangeRate,
                                                sShipping, sTrate, sWeight,
                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                sCustoms, sAddTax, sPrate, sProfit,
                                                sColorInfo,sMallColorInfo,sStillInfo, 
                                                sSizeInfo, sSizeInfoP,
                                                sMasterBrandID, sSameZimgYes, sMallProdInc,
                                                sMDID,
                                                bDataStockMallYes,false);

                    //--View 출력용
                    sProdRequest = lorvatra_trans_main_cbtdb_tv.ViewProd(sAddNum, sLoginID,
                                                sMallKind,sMallID,
                                                sServiceID,sProdInc,
                                                sTransUrl, sPname, sBrand, sSku,
                                                sNationTrans, sMaker,
                                                sCcode1, sCcode2, sCcode3, sCcode4,
                                                sCtxt1, sCtxt2, sCtxt3, sCtxt4,
                                                sCorign,
                                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                sStock, sStory,
                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                sTransEtc1, sTransEtc2,
                                                sLsprice, sSsprice, sExchangeRate,
                                                sShipping, sTrate, sWeight,
                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                sCustoms, sAddTax, sPrate, sProfit,
                                                sColorInfo, sMallColorInfo, sStillInfo,
                                                sSizeInfo, sSizeInfoP,
                                                sMasterBrandID, sSameZimgYes, sMallProdInc,
                                                sMDID,
                                                bDataStockMallYes,false);

                    sb = new StringBuilder();
                    //--통합코드작업 전송시 치환되는 코드 정보 보기
                    StringBuilder sbTransArrange = new StringBuilder();

                    string sTransArrange = sbTransArrange.ToString();
                    sb.AppendLine("전송치환정보 : \n" + sTransArrange);

                    // Without a retry, sList ends as code, name and raw response. The tagged form
                    // set below in reduced-image mode replaces it.
                    sb.AppendLine("상품전송요청:" + sProdRequest + "\n상품전송응답:" + sProdResponse);
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname
                            + "\n전송결과:" + sProdResponse;

                    //--CBT Save
                    string sSavePimgP = string.Empty;
                    string sSavePimgD = string.Empty;
                    string sQueryCBTSave = string.Empty;

                    // Saves the send record with sMallProdInc from GetTransValue and empty image
                    // arguments, and logs the query it ran. The save comes before the retry check,
                    // so a retried product is saved by this call and again by the inner call.
                    lorvatra_trans_save.SaveCBTMain("F",sMallKind,sMallID,
                                                 sProdInc,sMallProdInc,
                                                 sPname, sSavePimgP, sSavePimgD,
                                                 sStock, out sQueryCBTSave);
                    sb.AppendLine("CBT Save 저장쿼리 :" + sQueryCBTSave);

                    //--간략이미지
                    if (pbImgSimple)
                    {
                        // Only reached in reduced-image mode, which means inside the retry call.
                        // sList becomes the request and response wrapped in tags, the form the
                        // outer call cuts apart with StartEnd.
                        StringBuilder sbSimple = new StringBuilder();
                        sbSimple.Append("[ViewProd]" + sProdRequest + "[/ViewProd]");
                        sbSimple.Append("[ResponseProd]" + sProdResponse + "[/ResponseProd]");
                        sList = sbSimple.ToString();
                    }

                    //--간략 이미지
                    //--옵션 --> 기본연결이 닫혔습니다.
                    //--옵션 --> 작업시간이 초과되었습니다.
                    if (piImgSimple < 1
                       && synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iImgSimple)
                       && (sProdResponse.IndexOf("작업 시간이 초과") > -1
                           || sProdResponse.IndexOf("기본 연결이 닫혔습니다") > -1))
                    {
                        // Turns on reduced-image mode before the recursive call, so that call
                        // reads the shorter image set and skips still cuts. The inner call gets
                        // bAddTransYes false and sends to the main site only; this outer call
                        // still runs the add channels afterwards. The inner call's returned log is
                        // dropped, while its sList and sQueryO overwrite this call's.
                        pbImgSimple = true;
                        piImgSimple++;

                        sb = new StringBuilder();
                        TransPostCBTDB(sAddNum, sMallKind, sMallID, sProdInc, sStockMsg,
                            sOutMsg, bDataStockMallYes, false, bTransTest, bPriceCalViewYes, out sList, out sQueryO, ref iErrCnt);

                        sb.AppendLine("▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶[ImgSimpleTrans]◀◀◀◀◀◀◀◀◀◀▶▶▶▶▶▶▶▶▶▶▶▶");
                        sb.AppendLine("간략이미지 상품전송요청");
                        sb.AppendLine("▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶[ImgSimpleTrans]◀◀◀◀◀◀◀◀◀◀▶▶▶▶▶▶▶▶▶▶▶▶");

                        // Takes the request and response back out of the tagged sList written by
                        // the inner call. The outer log shows these, and sList is rebuilt into the
                        // plain summary form.
                        sProdRequest = tcommon.StartEnd(sList, "[ViewProd]", "[/ViewProd]");
                        sProdResponse = tcommon.StartEnd(sList, "[ResponseProd]", "[/ResponseProd]");

                        sb.AppendLine("상품전송요청:" + sProdRequest + "\n상품전송응답:" + sProdResponse);
                        sList = "상품코드:" + sProdInc + ":상품명:" + sPname
                                + "\n전송결과:" + sProdResponse;
                    }
                    else
                    {
                        // A send that does not retry resets both static fields. This is also how
                        // the inner retry call leaves reduced-image mode before it returns to the
                        // outer call.
                        piImgSimple = 0;
                        pbImgSimple = false;
                    }
                }
                else
                {
                    // With the main site switched off for this mall, only this notice is logged;
                    // the price log and the add channels below still run.
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname
                                    + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                }

                // The price log is written on every real send, whether or not the main site was
                // sent. GetSizeInfoForPriceView formats sSizeInfoP per option, and sbPriceCorrect
                // adds the detail lines collected by the GetSrprice calls for the product and its
                // sizes.
                sb.AppendLine("■■■■■■■■■[ 가격비교 ]■■■■■■■■□□■■");
                sb.AppendLine("가격 계산 내역");
                sb.AppendLine("■■■■■■■■■[ 가격비교 ]■■■■■■■■□□■■");
                sb.AppendLine("옵션별 결과보기====▼▼▼▼▼");
                string sPriceViewLooking = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);
                sb.Append(sPriceViewLooking);
                sb.AppendLine("옵션별 상세내역====▼▼▼▼▼");
                sb.Append(sbPriceCorrect.ToString());

                //--애드주소로 전송
                string sAddResult = string.Empty;
                string sAddView = string.Empty;

                string sCcode1Add = string.Empty;
                string sCcode2Add = string.Empty;
                string sCcode3Add = string.Empty;
                string sCcode4Add = string.Empty;
                string sOpenMarket = string.Empty;

                // Six-slot arrays indexed by channel number, with slot 0 standing for the main
                // site. Only bAllYesAdd and bAddDataOkAdd are read further down.
                bool bAddDataOk = false;
                bool[] bAllYesAdd = new bool[6];
                bool[] bAddDataOkAdd = new bool[6];
                string[] sAddSettingName = new string[6];
                string[] sCcode1Okad = new string[6];
                string[] sCcode2Okad = new string[6];
                string[] sCcode3Okad = new string[6];
                string[] sCcode4Okad = new string[6];

                int iIndAddFirst = 0;
                // Clears all six slots; iIndAddFirst runs alongside i, so pass i clears slot i.
                // new already gives false and null, so in effect this turns the string slots from
                // null into empty strings.
                for (int i = 0; i < 6; i++)
                {
                    bAllYesAdd[iIndAddFirst] = false;
                    bAddDataOkAdd[iIndAddFirst] = false;

                    sAddSettingName[iIndAddFirst] = string.Empty;

                    sCcode1Okad[iIndAddFirst] = string.Empty;
                    sCcode2Okad[iIndAddFirst] = string.Empty;
                    sCcode3Okad[iIndAddFirst] = string.Empty;
                    sCcode4Okad[iIndAddFirst] = string.Empty;

                    iIndAddFirst++;
                }

                // Copies the channel flags into the array so the loop can look them up by number.
                if (bAdd0) { bAllYesAdd[0] = true; }
                if (bAdd1) { bAllYesAdd[1] = true; }
                if (bAdd2) { bAllYesAdd[2] = true; }
                if (bAdd3) { bAllYesAdd[3] = true; }
                if (bAdd4) { bAllYesAdd[4] = true; }
                if (bAdd5) { bAllYesAdd[5] = true; }

                // The loop covers add numbers 1 to 5 only. It overwrites sAddNum on each pass; the
                // ADD2 and ADD3 sends below set it back to "1".
                iIndAddFirst = 0;
                for (int i = 0; i < 5; i++)
                {
                    // iIndAddFirst is increased before use, so the five passes handle channels 1
                    // to 5 and the loop never reads slot 0.
                    iIndAddFirst++;
                    sAddNum = iIndAddFirst.ToString();

                    if (bAllYesAdd[iIndAddFirst])
                    {
                        // The mapping is looked up only for channels that are on. The four
                        // sCcode*Add outputs and sOpenMarket are shared by all passes and by the
                        // ADD2 and ADD3 sends, so each send uses whatever the latest lookup wrote.
                        bAddDataOkAdd[iIndAddFirst] = addcommon.GetCcodeAdd(sAddNum, sCcode1,
                                                                            sCcode2, sCcode3, sCcode4,
                                                                            out sCcode1Add, out sCcode2Add,
                                                                            out sCcode3Add, out sCcode4Add,
                                                                            out sOpenMarket);
                    }

                    // A channel is sent only when all of these hold: the caller asked for add
                    // sending, the channel is set up for this number, its flag is on, and its
                    // category mapping succeeded.
                    if (bAddTransYes && addsetting.AddYes(sAddNum))
                    {
                        if (bAllYesAdd[iIndAddFirst] && bAddDataOkAdd[iIndAddFirst])
                        {
                            //--상품URL
                            string sAddMallSite = addsettingcust.TransUrlProd(sAddNum);

                            // The three view prices are reset from the base prices on each pass.
                            // GetAddPriceResult changes its ref argument, so without the reset a
                            // later channel would get its own adjustment on top of an earlier
                            // channel's.
                            sLrpriceView = sLrprice;
                            sSrpriceView = sSrprice;
                            sSpriceTcolor1View = sSrpriceMinView;

                            //--애드 가격 적용
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice,
                                                              saAddPriceArrange, 
                                                              ref sLrpriceView);

                            // Each view price is adjusted by this channel's rule set, with the
                            // product sale price sSprice as the reference argument.
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice,
                                                              saAddPriceArrange,
                                                              ref sSrpriceView);

                            addpricearrange.GetAddPriceResult(sAddNum, sSprice,
                                                              saAddPriceArrange,
                                                              ref sSpriceTcolor1View);

                            // Unlike the main-site send, a channel send gets both sNation and
                            // sNationTrans, the add-adjusted size string sSizeInfoPA, the seller
                            // ID, and the caller's stock and out-of-stock messages. The tag "ADD1"
                            // is passed on every pass of this loop; the channel number travels in
                            // sAddNum.
                            sAddResult = addtrans.TransPostProd(sAddNum, sLoginID,
                                                                sMallKind, sMallID,
                                                                sServiceID, sProdInc,
                                                                sAddMallSite, sPname,
                                                                sBrand, sSku,
                                                                sNation, sNationTrans, sMaker,
                                                                sCcode1Add, sCcode2Add,
                                                                sCcode3Add, sCcode4Add,
                                                                sCorign, sAddEtc1, sAddEtc2,
                                                                sLprice, sSprice,
                                                                sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                                sStock, sStory,
                                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                                sLsprice, sSsprice, sExchangeRate,
                                                                sShipping, sTrate, sWeight,
                                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                                sCustoms, sAddTax, sPrate, sProfit,
                                                                sColorInfo, sStillInfo,
                                                                sSizeInfo, sSizeInfoPA, sSellerID,
                                                                sStockMsg, sOutMsg,
                                                                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                                sMallProdInc,
                                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                                sTransEtc1, sTransEtc2,
                                                                bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            // ViewProd has no sAddEtc1 and sAddEtc2 arguments and one more string
                            // argument, passed empty here. Otherwise it mirrors TransPostProd, and
                            // a new field has to be added to both calls.
                            sAddView = addtrans.ViewProd(sAddNum, sLoginID,
                                                                sMallKind, sMallID,
                                                                sServiceID, sProdInc,
                                                                sAddMallSite, sPname,
                                                                sBrand, sSku,
                                                                sNation, sNationTrans, sMaker,
                                                                sCcode1Add, sCcode2Add,
                                                                sCcode3Add, sCcode4Add,
                                                                sCorign,
                                                                sLprice, sSprice,
                                                                sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                                sStock, sStory,
                                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                                sLsprice, sSsprice, sExchangeRate,
                                                                sShipping, sTrate, sWeight,
                                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                                sCustoms, sAddTax, sPrate, sProfit,
                                                                sColorInfo, sStillInfo,
                                                                sSizeInfo, sSizeInfoPA, sSellerID,
                                                                sStockMsg, sOutMsg,
                                                                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                                sMallProdInc,
                                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                                sTransEtc1, sTransEtc2, string.Empty,
                                                                bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine("애드[" + sAddNum + "] 전송요청:" + sAddView);
                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine("애드상품전송응답:" + sAddResult);
                        }
                        else
                        {
                            // For a channel that was not sent, the notice depends on bAdd1 and
                            // bAddDataOk, not on this channel's own slots. With bAdd1 off, the
                            // not-configured notice is written. Otherwise, while bAddDataOk is
                            // false, the missing-mapping notice quotes sOpenMarket and the
                            // main-site codes.
                            if (!bAdd1)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("쇼핑몰: " + sMallID + "_" + sMallKind + "은 "
                                                + "애드[" + sAddNum + "]번 전송이 설정되어 있지 않습니다.");
                                sb.AppendLine("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                            else if (!bAddDataOk)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("본분류: " + sOpenMarket
                                                + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") "
                                                + "에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                        }
                    }
                } //--End 1~5 전송처리

                // For one specific login, the ADD2 and ADD3 sends follow bAdd2 and bAdd3. For any
                // other login bAdd6 and bAdd7 stay false, so those blocks, when reached, only
                // write their not-set notice.
                if (sLoginID.Equals("samplemall1"))
                {
                    if (bAdd2)
                    {
                        bAdd6 = true;
                    }
                    if (bAdd3)
                    {
                        bAdd7 = true;
                    }
                }

                sAddNum = "1";
                bAddDataOk = false;
                // The category mapping is looked up again with add number "1" and reused for both
                // the ADD2 and ADD3 sends, which go out as add number 1. When add sending is off,
                // bAddDataOk stays false and both sends are skipped.
                if (bAddTransYes && addsetting.AddAllYes())
                {
                    bAddDataOk = addcommon.GetCcodeAdd("1", sCcode1,
                                                      sCcode2, sCcode3, sCcode4,
                                                      out sCcode1Add, out sCcode2Add,
                                                      out sCcode3Add, out sCcode4Add,
                                                      out sOpenMarket);
                }

                // The single & between the first four tests evaluates all of them, so AddYes("1")
                // is called even when add sending is off. The && then skips AddX2Yes unless all
                // four are true. Besides its own setting, ADD2 needs bAdd1, the channel 1 flag.
                if (addsetting.AddYes("1") & bAddTransYes & bAddDataOk & bAdd1 && addxsetting.AddX2Yes())
                {
                    // When the ADD2 gate passes but bAdd6 is off, only the notice in the else
                    // branch is logged.
                    if (bAdd6)
                    {
                        //--상품URL
                        string sAddMallSite = addxsettingcust.TransUrlProd2();

                        // ADD2 sends sSizeInfoP, the option list without add prices, but uses the
                        // view prices left by the loop, which every channel there sets alike from
                        // saAddPriceArrange, so they are channel 1's.
                        string sResultAdd = addtrans.TransPostProd(sAddNum, sLoginID,
                                                                sMallKind, sMallID,
                                                                sServiceID, sProdInc,
                                                                sAddMallSite, sPname,
                                                                sBrand, sSku,
                                                                sNation, sNationTrans, sMaker,
                                                                sCcode1Add, sCcode2Add,
                                                                sCcode3Add, sCcode4Add,
                                                                sCorign, sAddEtc1, sAddEtc2,
                                                                sLprice, sSprice,
                                                                sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                                sStock, sStory,
                                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                                sLsprice, sSsprice, sExchangeRate,
                                                                sShipping, sTrate, sWeight,
                                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                                sCustoms, sAddTax, sPrate, sProfit,
                                                                sColorInfo, sStillInfo,
                                                                sSizeInfo, sSizeInfoP, sSellerID,
                                                                sStockMsg, sOutMsg,
                                                                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                                sMallProdInc,
                                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                                sTransEtc1, sTransEtc2,
                                                                bDataStockMallYes, bPriceCalViewYes, "ADD2");

                        // The ADD2 request text for the log, built from the same values as the
                        // send above plus an empty extra argument.
                        string sResultXView = addtrans.ViewProd(sAddNum, sLoginID,
                                                                    sMallKind, sMallID,
                                                                    sServiceID, sProdInc,
                                                                    sAddMallSite, sPname,
                                                                    sBrand, sSku,
                                                                    sNation, sNationTrans, sMaker,
                                                                    sCcode1Add, sCcode2Add,
                                                                    sCcode3Add, sCcode4Add,
                                                                    sCorign,
                                                                    sLprice, sSprice,
                                                                    sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                                    sStock, sStory,
                                                                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                                    sLsprice, sSsprice, sExchangeRate,
                                                                    sShipping, sTrate, sWeight,
                                                                    sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                                    sCrate, sCstdD, sCstdK, sCstdType,
                                                                    sCustoms, sAddTax, sPrate, sProfit,
                                                                    sColorInfo, sStillInfo,
                                                                    sSizeInfo, sSizeInfoP, sSellerID,
                                                                    sStockMsg, sOutMsg,
                                                                    sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                                    sMallProdInc,
                                                                    sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                                    sTransEtc1, sTransEtc2, string.Empty,
                                                                    bDataStockMallYes, bPriceCalViewYes, "ADD2");

                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드2전송요청:" + sResultXView);
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");

                        // The raw ADD2 response goes into the log only; sList keeps the main-site
                        // summary.
                        sb.AppendLine("애드2상품전송응답:" + sResultAdd);
                    }
                    else
                    {
                        // Reached when ADD2 is enabled by the settings but bAdd6 is off for this
                        // login or product.
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname
                                        + "\n애드->쇼핑몰매핑->애드X2 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                    }
                }

                // Same gate as ADD2 (add setting for "1", add sending requested, mapping found,
                // bAdd1 on), with AddX3Yes checked last.
                if (addsetting.AddYes("1") & bAddTransYes & bAddDataOk & bAdd1 && addxsetting.AddX3Yes())
                {
                    if (bAdd7)
                    {
                        //--상품URL
                        string sAddMallSite = addxsettingcust.TransUrlProd3();

                        // Same arguments as the ADD2 send except the site address from
                        // TransUrlProd3 and the tag "ADD3". It also reuses the view prices and
                        // category codes left by the channel loop and the lookup above.
                        string sResultAdd3 = addtrans.TransPostProd(sAddNum, sLoginID,
                                                               sMallKind, sMallID,
                                                               sServiceID, sProdInc,
                                                               sAddMallSite, sPname,
                                                               sBrand, sSku,
                                                               sNation, sNationTrans, sMaker,
                                                               sCcode1Add, sCcode2Add,
                                                               sCcode3Add, sCcode4Add,
                                                               sCorign, sAddEtc1, sAddEtc2,
                                                               sLprice, sSprice,
                                                               sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                               sStock, sStory,
                                                               sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                               sLsprice, sSsprice, sExchangeRate,
                                                               sShipping, sTrate, sWeight,
                                                               sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                               sCrate, sCstdD, sCstdK, sCstdType,
                                                               sCustoms, sAddTax, sPrate, sProfit,
                                                               sColorInfo, sStillInfo,
                                                               sSizeInfo, sSizeInfoP, sSellerID,
                                                               sStockMsg, sOutMsg,
                                                               sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                               sMallProdInc,
                                                               sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                               sTransEtc1, sTransEtc2,
                                                               bDataStockMallYes, bPriceCalViewYes, "ADD3");

                        string sResultX3View = addtrans.ViewProd(sAddNum, sLoginID,
                                                                sMallKind, sMallID,
                                                                sServiceID, sProdInc,
                                                                sAddMallSite, sPname,
                                                                sBrand, sSku,
                                                                sNation, sNationTrans, sMaker,
                                                                sCcode1Add, sCcode2Add,
                                                                sCcode3Add, sCcode4Add,
                                                                sCorign,
                                                                sLprice, sSprice,
                                                                sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                                                sStock, sStory,
                                                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMinView,
                                                                sLsprice, sSsprice, sExchangeRate,
                                                                sShipping, sTrate, sWeight,
                                                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                                                sCrate, sCstdD, sCstdK, sCstdType,
                                                                sCustoms, sAddTax, sPrate, sProfit,
                                                                sColorInfo, sStillInfo,
                                                                sSizeInfo, sSizeInfoP, sSellerID,
                                                                sStockMsg, sOutMsg,
                                                                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes,
                                                                sMallProdInc,
                                                                sLrpriceView, sSrpriceView, sSpriceTcolor1View,
                                                                sTransEtc1, sTransEtc2, string.Empty,
                                                                bDataStockMallYes, bPriceCalViewYes, "ADD3");

                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드3전송요청:" + sResultX3View);
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");

                        sb.AppendLine("애드3상품전송응답:" + sResultAdd3);
                    }
                    else
                    {
                        // Reached when ADD3 is enabled by the settings but bAdd7 is off.
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname
                                        + "\n애드->쇼핑몰매핑->애드X3 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                    }
                }

            }
            else
            {
                //--속도테스트
                sb = new StringBuilder();
                // Test mode: no request leaves the program. The log gets an explanatory message,
                // and sList reports the test as completed.
                sb.AppendLine("상품전송요청:코스모스속도테스트-팬지몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.");
                sList = "상품코드:" + sProdInc + ":상품명:" + sPname
                                        + "\n전송결과:속도테스트완료";
            }

            // In test mode the returned log holds only the test message; otherwise it holds the
            // main-site, price and add-channel sections in that order.
            sResult = sb.ToString();

            return sResult;
        }
        #endregion

        #region 상품기본정보
        //--상품 불러오기
        public bool GetTransDataProd(string sMallKind, string sMallID, string sProdInc,
                                     out string sPname, out string sBrand,
                                     out string sSku, out string sNation,
                                     out string sMaker, out string sLprice, out string sSprice,
                                     out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
                                     out string sCtxt1, out string sCtxt2, out string sCtxt3, out string sCtxt4,
                                     out string sPurl, out string sPimg, out string sPimgP, out string sPimgD,
                                     out string sLogoImg, out string sStock, out string sQueryD)
        {
            // Reads one product row. Every out value gets its default before the query, so on a
            // missing row or an exception the caller gets empty text, "0" prices and stock "1".
            // Returns true only when at least one row came back. If several rows match, the last
            // one read wins because each row overwrites the outputs.
            string sQuery = string.Empty;
            sQueryD = string.Empty;

            sPname = string.Empty;
            sBrand = string.Empty;
            sSku = string.Empty;
            sLprice = "0";
            sSprice = "0";
            sCcode1 = string.Empty;
            sCcode2 = string.Empty;
            sCcode3 = string.Empty;
            sCcode4 = string.Empty;
            sCtxt1 = string.Empty;
            sCtxt2 = string.Empty;
            sCtxt3 = string.Empty;
            sCtxt4 = string.Empty;
            sPurl = string.Empty;
            sPimg = string.Empty;
            sPimgP = string.Empty;
            sPimgD = string.Empty;
            sNation = string.Empty;
            sMaker = string.Empty;
            sLogoImg = string.Empty;
            sStock = "1";

            int iCnt = 0;
            string sMallKindID = string.Empty;

            // With per-mall queries on, the table name gets a suffix made of "_", the mall ID with
            // hyphens removed, "_" and the mall kind. Example: mall ID "ab-12" and kind "K" read
            // from cgProdMain_ab12_K. With the setting off, the plain table is read.
            if (settingquery.QueryMallYes())
            {
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // Opens a connection for the current login and gets the schema name. The schema
                // and table suffix are placed into the SQL text, while the product number is bound
                // as @ProdInc, with null sent as empty text.
                SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                #region sqlQuery qSelect
                StringBuilder qSelect = new StringBuilder();
                qSelect.AppendLine(" select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                qSelect.AppendLine("  Nation,Maker,");
                qSelect.AppendLine("  Ccode1,Ccode2,Ccode3,Ccode4,");
                qSelect.AppendLine("  Ctxt1,Ctxt2,Ctxt3,Ctxt4,");
                qSelect.AppendLine("  SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                qSelect.AppendLine("  from [" + sDBO + "].cgProdMain" + sMallKindID);
                qSelect.AppendLine("  where ProdInc = @ProdInc");

                sQuery = qSelect.ToString().Trim(); 
                #endregion

                // The query text, with the parameter name rather than its value, goes back to
                // TransPostCBTDB, which hands it to its caller as sQueryO.
                sQueryD = sQuery;

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    // Name and SKU come from the D columns, while URL and images come from the P
                    // columns. sPimg and sPimgP both take PimgP; TransPostCBTDB later processes
                    // them the same way.
                    sPname = dr["PnameD"].ToString().Trim();
                    sBrand = dr["Brand"].ToString().Trim();
                    sSku = dr["SkuD"].ToString().Trim();
                    sNation = dr["Nation"].ToString().Trim();
                    sMaker = dr["Maker"].ToString().Trim();
                    sLprice = dr["Lprice"].ToString().Trim();
                    sSprice = dr["Sprice"].ToString().Trim();
                    sCcode1 = dr["Ccode1"].ToString().Trim();
                    sCcode2 = dr["Ccode2"].ToString().Trim();
                    sCcode3 = dr["Ccode3"].ToString().Trim();
                    sCcode4 = dr["Ccode4"].ToString().Trim();
                    sCtxt1 = dr["Ctxt1"].ToString().Trim();
                    sCtxt2 = dr["Ctxt2"].ToString().Trim();
                    sCtxt3 = dr["Ctxt3"].ToString().Trim();
                    sCtxt4 = dr["Ctxt4"].ToString().Trim();
                    sPurl = dr["PurlP"].ToString().Trim();
                    sPimg = dr["PimgP"].ToString().Trim();
                    sPimgP = dr["PimgP"].ToString().Trim();
                    sPimgD = dr["PimgD"].ToString().Trim();
                    sLogoImg = dr["LogoImg"].ToString().Trim();
                    sStock = dr["Stock"].ToString().Trim();
                }

                //--'0' 코드처리
                if (sCcode1 == "0") { sCcode1 = string.Empty; }
                // A category code of "0" becomes empty, so later steps see an unset code the same
                // way whether it was stored as empty or as "0".
                if (sCcode2 == "0") { sCcode2 = string.Empty; }
                if (sCcode3 == "0") { sCcode3 = string.Empty; }
                if (sCcode4 == "0") { sCcode4 = string.Empty; }
                // The reader is closed before the connection is handed back to db.Close.
                dr.Close();

                db.Close(cnn);
            }
            catch (Exception e)
            {
                // Errors are shown through msgbox instead of being thrown, and the method returns
                // false. TransPostCBTDB does not check that result, so it carries on with whatever
                // the outputs hold.
                msgbox.Error("전송을 위한 상품가져오기", e, true);
                return false;
            }

            // True only when at least one row was read; outputs from the last row stand.
            bool bResult = false;
            if (iCnt > 0)
            {
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 상품가격정보
        //--상품가격 불러오기
        public bool GetTransDataPrice(string sCustID,
                                        string sMallKind, string sMallID, string sProdInc, 
                                        bool bDataStockMallYes,
                                        out string sLpriceP, out string sSpriceP,
                                        out string sLrprice, out string sSrprice,
                                        out string sLsprice, out string sSsprice,
                                        out string sExchangeRate,
                                        out string sShipping, out string sTrate, out string sWeight,
                                        out string sDeliveryFee, out string sDrate,out string sDadd,
                                        out string sKrate,out string sKadd,
                                        out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                                        out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                                        out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                                        out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
                                        out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, 
                                        out string sCustoms, out string sAddTax, out string sPrate, out string sProfit,
                                        ref int iErrCnt)
        {
            // The save step runs first and GetPrice reads afterwards. The save step's outcome is
            // not checked; the result is GetPrice's alone.
            querymall_saveprice_prod.SavePrice_Prod(sCustID,
                                                    sMallKind, sMallID, sProdInc);

            // All price outputs come straight from GetPrice. This method adds no defaults of its
            // own, so whatever GetPrice assigns when it fails is what TransPostCBTDB receives.
            bool bResult = querymall_saveprice_prod.GetPrice(sCustID,
                                                                    sMallKind, sMallID, sProdInc, bDataStockMallYes,
                                                                    out sLpriceP, out sSpriceP,
                                                                    out sLrprice, out sSrprice,
                                                                    out sLsprice, out sSsprice,
                                                                    out sExchangeRate,
                                                                    out sShipping, out sTrate, out sWeight,
                                                                    out sDeliveryFee, out sDrate,out sDadd,
                                                                    out sKrate,out sKadd,
                                                                    out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                                                                    out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                                                                    out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                                                                    out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                                                                    out sCrate, out sCstdD, out sCstdK, out sCstdType, 
                                                                    out sCustoms, out sAddTax, out sPrate, out sProfit,
                                                                    ref iErrCnt);

            return bResult;
        }
        #endregion

        #region 본사이트 상품설명 세팅
        //--본사이트 상품설명 세팅
        public bool GetTransDataStory( string sMallKind, string sMallID, string sProdInc, out string sStory)
        {
            // Reads the description for one product from the story table, using the same per-mall
            // suffix rule as the product read. Returns true when a row was found. sStory stays
            // empty otherwise, and if several rows match, the last one read wins.
            string sQuery = string.Empty;

            sStory = string.Empty;

            int iCnt = 0;
            string sMallKindID = string.Empty;

            if (settingquery.QueryMallYes())
            {
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // Only the schema and table suffix are concatenated; the product number is bound
                // as @ProdInc.
                sQuery = "select Story from [" + sDBO + "].cgStoryMain" + sMallKindID + " where ProdInc = @ProdInc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    sStory = dr["Story"].ToString().Trim();
                }
                dr.Close();

                db.Close(cnn);
            }
            catch (Exception e)
            {
                // The error message includes the query text, which makes the table name with its
                // mall suffix visible when the read fails.
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, e, true);
                return false;
            }

            // True when at least one story row was read, even if the story text itself is empty.
            bool bResult = false;
            if (iCnt > 0)
            {
                bResult = true;
            }

            return bResult;
        }
        #endregion

        #region 본사이트 옵션 컬러 세팅
        //--본사이트 옵션 컬러 세팅
        public bool GetTransDataColor(string sMallKind, string sMallID, string sProdInc,
                                      string sCcode1, string sCcode2,
                                      string sCcode3, string sCcode4,
                                      bool bImgSimple, int iCntZ,
                                      out string sColorInfo,out string sColorInfoZimg1)
        {
            // Builds the color option string for one product: one entry per non-deleted row of the
            // color table, in Cinc order. Each entry is text~~Bimg^Simg^Zimg1^ to
            // Zimg12^|CINC<Cinc>***. Example: color "Red", Cinc 3, only Bimg "b.jpg" and Simg
            // "s.jpg" set gives "Red~~b.jpg^s.jpg^" followed by twelve "^" and "|CINC3***".
            // Returns true when any row was read.
            string sQuery = string.Empty;

            sColorInfo = string.Empty;
            sColorInfoZimg1 = string.Empty;

            int iCnt = 0;
            string sMallKindID = string.Empty;

            StringBuilder sbTemp = new StringBuilder();
            StringBuilder sbTempNo = new StringBuilder();

            if (settingquery.QueryMallYes())
            {
                // Unlike the other reads, the table suffix here comes from mallid.GetMallKindID
                // instead of being built inline.
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection cnn = db.Open(sLoginID);
                string sKindDbwNDBO = db.GetDBO(sLoginID);

                #region sqlQuery

                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("select ColorTxt,Cinc,");
                // ColorValue is selected only when TransManageOptionYes is on, and the same
                // setting decides below whether an entry is labelled with ColorValue or with the
                // mapped ColorTxt.
                if (datasetting.TransManageOptionYes())
                {
                    sqlQuery.AppendLine(" ColorValue, ");
                }
                // In reduced-image mode the select lists Bimg and Simg followed by the fragment
                // from GetSimpleImg. The fragment therefore has to continue the column list
                // directly after "Simg, " for the SQL to parse.
                if (bImgSimple)
                { 
                    sqlQuery.AppendLine("  Bimg, Simg, ");
                    string sColorInfoZimg = string.Empty;

                    //--간략이미지
                    synccommonimgsimplesetting.GetSimpleImg(iCntZ, out sColorInfoZimg,false);
                    sqlQuery.AppendLine(sColorInfoZimg);
                }
                else
                {
                    // The full image set, read when reduced-image mode is off.
                    sqlQuery.AppendLine(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12");
                }
                sqlQuery.AppendLine(" from [" + sKindDbwNDBO + "].cgColorMain" + sMallKindID);
                sqlQuery.AppendLine(" where ProdInc = @ProdInc");
                // Deleted rows are left out, and Cinc order fixes the order of entries in both
                // output strings.
                sqlQuery.AppendLine(" and DeleteYes = 0");
                sqlQuery.AppendLine(" order by Cinc");
                sQuery = sqlQuery.ToString().Trim();
                #endregion
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader drColorMain = cmd.ExecuteReader();
               
                while (drColorMain.Read())
                {
                    iCnt++;
                    string sColorTxt = drColorMain["ColorTxt"].ToString().Trim();

                    //--쇼핑몰옵션코드
                    if (optcode_setting.OptCodeYes())
                    {
                        // With option codes on, the color text is rewritten through the mall's
                        // option-code mapping, using the product's category codes.
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID,
                                                   sCcode1, sCcode2, sCcode3, sCcode4,
                                                   ref sColorTxt);
                    }
                    string sViewTxt = sColorTxt;
                    if (datasetting.TransManageOptionYes())
                    {
                        // When TransManageOptionYes is on, the entry label is ColorValue and the
                        // mapped color text is not used in the entry.
                        sViewTxt = drColorMain["ColorValue"].ToString().Trim();
                    }

                    string sCinc = drColorMain["Cinc"].ToString().Trim();
                    string sBimg = drColorMain["Bimg"].ToString().Trim();
                    string sSimg = drColorMain["Simg"].ToString().Trim();
                    // Zimg1 to Zimg12 are read by name in both modes. In reduced-image mode the
                    // GetSimpleImg fragment must supply every one of these column names; a missing
                    // one makes the reader indexer throw, and the catch then returns false with
                    // empty outputs.
                    string sZimg = drColorMain["Zimg1"].ToString().Trim();
                    string sZimg2 = drColorMain["Zimg2"].ToString().Trim();
                    string sZimg3 = drColorMain["Zimg3"].ToString().Trim();
                    string sZimg4 = drColorMain["Zimg4"].ToString().Trim();
                    string sZimg5 = drColorMain["Zimg5"].ToString().Trim();
                    string sZimg6 = drColorMain["Zimg6"].ToString().Trim();
                    string sZimg7 = drColorMain["Zimg7"].ToString().Trim();
                    string sZimg8 = drColorMain["Zimg8"].ToString().Trim();
                    string sZimg9 = drColorMain["Zimg9"].ToString().Trim();
                    string sZimg10 = drColorMain["Zimg10"].ToString().Trim();
                    string sZimg11 = drColorMain["Zimg11"].ToString().Trim();
                    string sZimg12 = drColorMain["Zimg12"].ToString().Trim();

                    // Any "^" inside an image name becomes "[SINGLEQUOT]", because "^" separates
                    // the image fields of an entry. Left in place, one name would split into two
                    // slots and shift every later field.
                    GetBimgArrangeChar(ref sBimg);
                    GetBimgArrangeChar(ref sSimg);
                    GetBimgArrangeChar(ref sZimg);
                    GetBimgArrangeChar(ref sZimg2);
                    GetBimgArrangeChar(ref sZimg3);
                    GetBimgArrangeChar(ref sZimg4);
                    GetBimgArrangeChar(ref sZimg5);
                    GetBimgArrangeChar(ref sZimg6);
                    GetBimgArrangeChar(ref sZimg7);
                    GetBimgArrangeChar(ref sZimg8);
                    GetBimgArrangeChar(ref sZimg9);
                    GetBimgArrangeChar(ref sZimg10);
                    GetBimgArrangeChar(ref sZimg11);
                    GetBimgArrangeChar(ref sZimg12);
                    // The two branches differ only in the label (ColorValue or mapped ColorTxt).
                    // In each branch sbTemp and sbTempNo receive identical text.
                    if (datasetting.TransManageOptionYes())
                    {
                        sbTemp.Append(sViewTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbTemp.Append(sZimg + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbTemp.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbTemp.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbTempNo.Append(sViewTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbTempNo.Append(sZimg + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbTempNo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbTempNo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                    else
                    {
                        sbTemp.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbTemp.Append(sZimg + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbTemp.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbTemp.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbTempNo.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbTempNo.Append(sZimg + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbTempNo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbTempNo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                }
                drColorMain.Close();

                db.Close(cnn);
                // Both outputs are equal when built. TransPostCBTDB then post-processes and may
                // lower-case sColorInfo, while sColorInfoZimg1 stays raw and is used for the
                // main-site color argument.
                sColorInfo = sbTemp.ToString();
                sColorInfoZimg1 = sbTempNo.ToString();
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, e, true);
                return false;
            }

            bool bResult = false;
            if (iCnt > 0)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Replaces every "^" with "[SINGLEQUOT]" when at least one is present. Values come from
        /// ToString().Trim() on reader columns, so they are not null here; empty strings are left
        /// as they are.
        /// </summary>
        private void GetBimgArrangeChar(ref string sImg)
        {
            if (sImg.IndexOf("^") > -1)
            {
                sImg = sImg.Replace("^", "[SINGLEQUOT]");
            }
        }
        #endregion

        #region 본사이트 옵션 사이즈 세팅
        //--본사이트 옵션 사이즈 세팅
        public bool GetTransDataSize(string sMallKind, string sMallID, string sProdInc,
                                     string sPname, string sNation,
                                     string sCcode1, string sCcode2,
                                     string sCcode3, string sCcode4,
                                     string sLrprice,string sSrprice,
                                     string sLprice,string sSprice,
                                     string sShipping, string sTrate,string sExchangeRate,
                                     string sPrate, string sDeliveryFee,
                                     string sCustoms, string sAddTax,
                                     string sCrate, string sCstdD, string sCstdK,
                                     string sCstdType,string sProfit,
                                     string sDrate, string sDadd,string sKrate, string sKadd,
                                     string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
                                     string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
                                     string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
                                     string sCKaddP, string sCKaddM, string sCKaddS,string sCKaddF,
                                     string[] asAddPriceArrange,
                                     out string sSizeInfo,out string sSizeInfoP, out string sSizeInfoPA, 
                                     ref int iErrCnt,
                                     bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {
            // sAddNum is fixed at "0" here, independent of the caller's add number. Both
            // GetSrprice and the add-price step below run for add number 0, while
            // asAddPriceArrange is the array the caller filled for its own sAddNum.
            string sAddNum = "0";
            string sQuery = string.Empty;

            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;

            string sColorTxtTemp = string.Empty;

            int iCnt = 0;
            string sMallKindID = string.Empty;

            if (settingquery.QueryMallYes())
            {
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection cnn = db.Open(sLoginID);
                string sKindDbwNDBO = db.GetDBO(sLoginID);

                #region sqlQuery
                StringBuilder qSelect = new StringBuilder();
                // ColorValue and SizeValue are added only with TransManageOptionYes on. Rows come
                // ordered by ColorTxt and then Sinc, so all sizes of one color arrive together,
                // and the grouping below relies on that.
                qSelect.Append("select ColorTxt,SizeTxt,");
                if (datasetting.TransManageOptionYes())
                {
                    qSelect.Append(" ColorValue, SizeValue,");
                }
                qSelect.Append(" Lprice,Sprice");
                qSelect.Append(" from [" + sKindDbwNDBO + "].cgSizeMain" + sMallKindID);
                qSelect.Append(" where ProdInc = @ProdInc");
                // Deleted size rows are left out of all three outputs.
                qSelect.Append(" and DeleteYes = 0");
                qSelect.Append(" order by ColorTxt,Sinc");
                sQuery = qSelect.ToString().Trim();
                #endregion

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader drSizeMain = cmd.ExecuteReader();

                while (drSizeMain.Read())
                {
                    iCnt++;

                    string sColorTxt = drSizeMain["ColorTxt"].ToString().Trim();
                    string sSizeTxt = drSizeMain["SizeTxt"].ToString().Trim();

                    // A size stored as "0" becomes the token "[ZERO]" before option-code mapping,
                    // so the mapping and every output see "[ZERO]" for it.
                    if (sSizeTxt == "0") { sSizeTxt = "[ZERO]"; }

                    string sColorValue = string.Empty;
                    string sSizeValue = string.Empty;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorValue = drSizeMain["ColorValue"].ToString().Trim();
                        sSizeValue = drSizeMain["SizeValue"].ToString().Trim();
                    }

                    string sLprice1 = drSizeMain["Lprice"].ToString().Trim();
                    string sSprice1 = drSizeMain["Sprice"].ToString().Trim();

                    //--쇼핑몰옵션코드
                    if (optcode_setting.OptCodeYes())
                    {
                        // With option codes on, both color and size text are rewritten through the
                        // mall's mapping, using the product's category codes.
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID,
                                                   sCcode1, sCcode2, sCcode3, sCcode4,
                                                   ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID,
                                                   sCcode1, sCcode2, sCcode3, sCcode4,
                                                   ref sSizeTxt);
                    }

                    // The row's own list and sale prices go in by ref beside the product-level
                    // ones, together with the row's color and size names. sLrprice, sSrprice,
                    // sPrate, sDeliveryFee, sCustoms, sAddTax and sProfit are this method's
                    // parameters passed on by ref. A change GetSrprice makes while pricing one row
                    // therefore carries into the next rows, but not back to TransPostCBTDB.
                    string sLrpriceReal = "0";
                    string sSrpriceReal = "0";
                    string sSrpriceRealExtra = "0";
                    //--가격 일치시키기
                    bool bSrpriceFalse = pricecorrect.GetSrprice(sAddNum, "F",
                            sMallKind, sMallID, sProdInc,
                            sCcode1, sCcode2, sCcode3, sCcode4,
                            sPname, sNation, sColorTxt, sSizeTxt, "OpenName",
                            ref sLrprice, ref sSrprice,
                            sLprice, sSprice,
                            ref sLprice1, ref sSprice1,
                            sShipping, sTrate, sExchangeRate,
                            ref sPrate, ref sDeliveryFee,
                            ref sCustoms, ref sAddTax,
                            sCrate, sCstdD, sCstdK, sCstdType, ref sProfit,
                            sDrate, sDadd,
                            sKrate, sKadd,
                            sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                            sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                            sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                            sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                            ref iErrCnt,
                            out sLrpriceReal,
                            out sSrpriceReal,
                            out sSrpriceRealExtra,
                            bPriceCalViewYes, ref sbPriceCorrect);

                    // Entry format is size|L<list>|S<sale>|R<recalculated>, using the row prices
                    // after GetSrprice. Example: "M|L50000|S40000|R38000".
                    string sSizeInfoReal = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sSrpriceReal;

                    // sSizeInfoViewPA starts as the plain entry and differs only in its R price
                    // when add sending is on for number 0. It never gains the SR part, which is
                    // added to sSizeInfoReal after this copy is taken.
                    string sSizeInfoViewPA = sSizeInfoReal;
                    // The add price is worked out on a copy, so the SR entry below is built from
                    // the unadjusted sSrpriceReal.
                    if (addsetting.AddYes(sAddNum))
                    {
                        // The copy is adjusted by the add rules with the product sale price as
                        // reference; the adjusted value appears only in the PA string.
                        string sSrpriceRealAdd = sSrpriceReal;
                        addpricearrange.GetAddPriceResult(sAddNum, sSprice,
                                                          asAddPriceArrange,
                                                          ref sSrpriceRealAdd);

                        sSizeInfoViewPA = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sSrpriceRealAdd;
                    }

                    //--SR가격 추가
                    string sSpriceLrpriceYes = string.Empty;
                    settingprice.SizeLrpriceYes(out sSpriceLrpriceYes);
                    if (sSpriceLrpriceYes.Length > 0)
                    {
                        // When SizeLrpriceYes gives any non-empty text, the plain entry also
                        // carries the recalculated list price. Example:
                        // "M|L50000|S40000|R38000|SR45000".
                        sSizeInfoReal = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sSrpriceReal
                            + "|SR" + sLrpriceReal;
                    }
                    // The first row opens the first color group. Only the first two of these
                    // settings lead to sColorTxtTemp being set to the mapped color text, and the
                    // group check below always compares mapped ColorTxt, not ColorValue.
                    if (iCnt == 1)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                            sSizeInfoPA = sColorTxt + "~~";
                        }
                        sColorTxtTemp = sColorTxt;
                    }

                    // A change in mapped color text closes the group with "***" and opens a new
                    // one. Example: rows (Blue,S), (Blue,M), (Red,L) give sSizeInfo
                    // "Blue~~S^M^***Red~~L^".
                    if (sColorTxtTemp != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxt + "~~";
                        }
                        sColorTxtTemp = sColorTxt;
                    }

                    // With TransManageOptionYes on, only sSizeInfo is built, using ColorValue and
                    // SizeValue; sSizeInfoP and sSizeInfoPA stay empty, and so do the
                    // minimum-price view input and the add-channel size string.
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo = sSizeInfo + sSizeValue + "^";
                    }
                    else
                    {
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";
                        sSizeInfoP = sSizeInfoP + sSizeInfoReal + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeInfoViewPA + "^";
                    }
                     
                }
                drSizeMain.Close();
                db.Close(cnn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, e, true);
                return false;
            }
            // True when any size row was read; on an exception the catch has already returned
            // false with whatever the strings held.
            bool bResult = false;
            if (iCnt > 0)
            {
                bResult = true;
            }
            return bResult;
        }
        //--실소비자가 불일치 체크
        public string GetSrprice(string sMallKind, string sMallID,
                                 string sProdInc,
                                 string sColorTxt, string sSizeTxt,
                                 string sSrprice, string sSprice, string sSpriceSize,
                                 string sDeliveryFee, string sCustoms, string sAddTax,
                                 string sCrate, string sCstdD, string sCstdK,
                                 string sCstdType, string sProfit,
                                 ref int iErrCnt)
        {
            // Scales a product-level recalculated sale price to one option's sale price. The fixed
            // part F (delivery fee, customs, added tax and profit) is kept whole, and only the
            // remainder is scaled by the option-to-product price ratio. The result is rounded to
            // the nearest 100 and capped at the product price.
            string sSrpriceSizeResult = string.Empty;

            double dSapriceSizeDiv = 0;

            // The first input of the seven checked that is not numeric ends the method with the
            // text "[NOT]" instead of a number.
            if(!common.IsNumeric(sSrprice))
            {
                return "[NOT]";
            }
            else if (!common.IsNumeric(sSprice))
            {
                return "[NOT]";
            }
            else if (!common.IsNumeric(sSpriceSize))
            {
                return "[NOT]";
            }
            else if(!common.IsNumeric(sDeliveryFee))
            {
                return "[NOT]";
            }
            else if (!common.IsNumeric(sCustoms))
            {
                return "[NOT]";
            }
            else if (!common.IsNumeric(sAddTax))
            {
                return "[NOT]";
            }
            else if (!common.IsNumeric(sProfit))
            {
                return "[NOT]";
            }
            else
            {
                double dSrprice = double.Parse(sSrprice);
                double dSprice = double.Parse(sSprice);
                double dSpriceSize = double.Parse(sSpriceSize);
                double dDeliveryFee = double.Parse(sDeliveryFee);
                double dCustoms = double.Parse(sCustoms);
                double dAddTax = double.Parse(sAddTax);
                double dProfit = double.Parse(sProfit);

                // A product sale price of zero returns the recalculated price unchanged, which
                // also avoids dividing by zero in the ratio below.
                if (dSprice == 0)
                {
                    return dSrprice.ToString();
                }

                // Worked example: Srprice 50000, delivery fee 5000, profit 5000, customs and tax
                // 0, so F is 10000. With Sprice 40000 and option price 36000: (50000 minus 10000)
                // times 0.9 is 36000, plus 10000 gives 46000.
                dSapriceSizeDiv = (dSrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dSpriceSize / dSprice) + dDeliveryFee + dCustoms + dAddTax + dProfit;
                dSapriceSizeDiv = dSapriceSizeDiv / 100;
                // Rounding is to hundreds through Math.Round, which rounds a .5 to the even
                // neighbour. Example: 46050 gives 460.5 and then 46000, while 46150 gives 461.5
                // and then 46200.
                dSapriceSizeDiv = System.Math.Round(dSapriceSizeDiv, 0);
                dSapriceSizeDiv = dSapriceSizeDiv * 100;

                // The option price may not exceed the product price when that price is positive.
                // Example: option price 44000 in the case above gives 54000, which is capped to
                // 50000. With Srprice 0 no cap applies.
                if (dSapriceSizeDiv > dSrprice && dSrprice > 0)
                {
                    dSapriceSizeDiv = dSrprice;
                }

                sSrpriceSizeResult = dSapriceSizeDiv.ToString().Trim();

                return sSrpriceSizeResult;
            }
        }
        #endregion

        #region 본사이트 옵션 스틸 세팅
        //--본사이트 옵션 스틸 세팅
        public bool GetTransDataStill(string sMallKind, string sMallID, string sProdInc,
                                     bool bImgSimple,
                                     out string sStillInfo)
        {
            // In reduced-image mode the method returns false at once with sStillInfo empty, so the
            // retry send goes out without still cuts.
            sStillInfo = string.Empty;
            //--간략이미지일때는 전송 안함
            if (bImgSimple) { return false; }

            string sQuery = string.Empty;

            int iCnt = 0;
            string sMallKindID = string.Empty;

            // Same per-mall suffix rule as the product and story reads.
            if (settingquery.QueryMallYes())
            {
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection cnn = db.Open(sLoginID);
                string sKindDbwNDBO = db.GetDBO(sLoginID);

                #region sqlQuery
                StringBuilder qSelect = new StringBuilder();
                // Only rows marked visible and not deleted are read, ordered by Sinc, so still
                // cuts keep their stored order in the output.
                qSelect.Append("select Still from [" + sKindDbwNDBO + "].cgStillMain" + sMallKindID);
                qSelect.AppendLine();
                qSelect.Append(" where ProdInc = @ProdInc");
                qSelect.AppendLine();
                qSelect.Append(" and ViewYes = 1 and DeleteYes = 0");
                qSelect.AppendLine();
                qSelect.Append(" order by Sinc");
                qSelect.AppendLine();
                sQuery = qSelect.ToString().Trim();
                #endregion
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader drStillMain = cmd.ExecuteReader();

                while (drStillMain.Read())
                {
                    iCnt++;
                    string sSingImg = drStillMain["Still"].ToString().Trim();

                    // Each still cut that passes StillCutValid for the mall is appended with a
                    // trailing "^". Example: valid "a.jpg" and "b.jpg" give "a.jpg^b.jpg^";
                    // rejected images are left out.
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sSingImg))
                    {
                        sStillInfo = sStillInfo + sSingImg + "^";
                    }
                }
                drStillMain.Close();

                db.Close(cnn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, e, true);
                return false;
            }

            // iCnt counts every row read, including images StillCutValid rejected, so the method
            // can return true while sStillInfo is empty.
            bool bResult = false;
            if (iCnt > 0)
            {
                bResult = true;
            }

            return bResult;
        }
        #endregion
    }
}
