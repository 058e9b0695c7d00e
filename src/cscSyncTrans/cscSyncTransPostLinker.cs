/*
 * Builds the upload log for one product on the PostLinker sync path. It normalizes the product
 * fields through shared sync helpers and works out category depth, seller mall ID and the add
 * price variants. It then either runs the mall-mapped main transfer plus up to three add
 * transfers, or, in test mode, skips every transfer. Add transfer 1 applies price arrangement
 * rules loaded at the start, and add transfers 2 and 3 also need global switches. The returned
 * string is the readable log; sList carries a short summary, and sQueryO and iErrCnt are set only
 * by the main transfer call.
 */
using System;
using System.Collections;
using System.Text;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransPostLinker
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddPriceArrange addpricearrange = new cscAdd.cscAddPriceArrange();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCust addsettingcust = new cscAdd.cscAddSettingCust();
        cscAdd.cscAddTrans addtrans = new cscAdd.cscAddTrans();
        cscAdd.cscAddXSetting addxsetting = new cscAdd.cscAddXSetting();
        cscAdd.cscAddXSettingCust addxsettingcust = new cscAdd.cscAddXSettingCust();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscMyShopTrans.cscMyShopTrans myshoptrans = new cscMyShopTrans.cscMyShopTrans();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();

        /// <summary>
        /// bTransTest chooses between the real path and the test message, and bAddTransYes gates
        /// all add transfers; the other flags are only forwarded to the transfer calls.
        /// </summary>
        public string TransPostLinker(string sMallKind, string sMallID, string sProdInc, string sStockMsg, string sOutMsg, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes, bool bOutStockInStockTransYes, out string sList, out string sQueryO, ref int iErrCnt)
        {

            String sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            StringBuilder sb = new StringBuilder();
            sList = string.Empty;
            string sPname = string.Empty;
            string sProdDescript = string.Empty;
            string sBasicDescript = string.Empty;
            // sPrice and sPriceB start as "0" rather than empty, so the IsNumeric check at the
            // delivery rule holds for them; the other fields start empty and are then reshaped by
            // the sync helpers.
            string sPrice = "0";
            string sPriceB = "0";
            string sPurl = string.Empty;
            string sImg = string.Empty;
            string sImgL = string.Empty;
            string sImgM = string.Empty;
            string sPcode = string.Empty;
            string sMaker = string.Empty;
            string sMinAmount = string.Empty;
            string sStory = string.Empty;
            string sColorInfo = string.Empty;
            string sOptionInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSrprice = string.Empty;
            string sDelvCondition = string.Empty;
            string sDefaultCateCode1 = string.Empty;
            string sDefaultCateCode2 = string.Empty;
            string sDefaultCateCode3 = string.Empty;
            string sDefaultCateCode4 = string.Empty;
            string sDelvYes = string.Empty;
            string sSale = string.Empty;
            string sSalePart = string.Empty;
            string sSprice = string.Empty;
            string sSapriceMin = string.Empty;
            string sStockI = string.Empty;
            string sSpecial = string.Empty;
            string sDiscount = string.Empty;
            string sNew = string.Empty;
            string sBest = string.Empty;
            string sRecom = string.Empty;
            string sOptionAdd1 = string.Empty;
            string sOptionAdd2 = string.Empty;
            string sOptionAdd3 = string.Empty;
            string sSearchKey1 = string.Empty;
            string sSubIdx1 = string.Empty;
            string sSubIdx2 = string.Empty;
            string sSubIdx3 = string.Empty;
            string sOriginArea = string.Empty;
            string sTaxFreeGubun = string.Empty;
            string sSpriceS = string.Empty;
            string sSpriceE = string.Empty;
            string sPolicy = string.Empty;
            string sCcode_sAdd = string.Empty;
            string sSellerMallGubun = string.Empty;
            string sAddTypeGroup = string.Empty;

            sQueryO = string.Empty;
            // sAdd selects which add configuration a setting call reads: "0" here fetches the
            // price arrangement rules, and it is switched to "1" before the add flags are read.
            string sAdd = "0";

            // The list stays empty when add 0 is off; it is consumed only by the add-1 price
            // arrangement further down.
            ArrayList alAddPriceArrange = new ArrayList();
            if (addsetting.AddYes(sAdd))
            {
                addpricearrange.GetArrayAddPriceArrange(sAdd, sMallKind, sMallID, ref alAddPriceArrange);
            }

            // PimgClearSKU runs per mall on the small and large image paths; the medium image
            // sImgM is touched later, only by PimgHttps.
            sImg = synccommon.PimgClearSKU(sMallKind, sMallID, sImg);
            sImgL = synccommon.PimgClearSKU(sMallKind, sMallID, sImgL);
            sImg = sImg.Replace("'", "^");
            sImgL = sImgL.Replace("'", "^");
            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);
            // Lower-casing happens before GetSameZimgYes, so when LowerOptionMall is set that
            // value is computed from the lower-cased color info.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }
            
            string sSameZImg = synctranscommon.GetSameZimgYes(sColorInfo);

            // A base price that parses as 0 with delivery code "1" switches the code to "3". A
            // non-numeric price leaves the code unchanged, because IsNumeric is checked before
            // double.Parse.
            if (common.IsNumeric(sPriceB) && double.Parse(sPriceB) == 0 && sDelvYes.Equals("1"))
            {
                sDelvYes = "3";
            }

            settingyes.TransDefaultCcode(ref sDefaultCateCode1, ref sDefaultCateCode2, ref sDefaultCateCode3, ref sDefaultCateCode4);

            // Category depth is the highest level whose code is non-empty and not "0". Each check
            // is independent, so codes "10", "0", "30", "" give "3", and four blank codes give
            // "1".
            string sCatetype = "1";
            if (sDefaultCateCode2.Length > 0 && sDefaultCateCode2 != "0")
            {
                sCatetype = "2";
            }
            if (sDefaultCateCode3.Length > 0 && sDefaultCateCode3 != "0")
            {
                sCatetype = "3";
            }
            if (sDefaultCateCode4.Length > 0 && sDefaultCateCode4 != "0")
            {
                sCatetype = "4";
            }

            // sPnameTrans and sProdDescriptTrans keep copies of the name and description before
            // GetTransValue rewrites sPname and sProdDescript through its out parameters;
            // sPnameTrans is later sent alongside the rewritten sPname. sSpriceAdd and
            // sSapriceMinAdd start as the base prices and change only on the add-1 path.
            string sTransLoginID = sLoginID;
            string sPcodeMall = sPcode;
            string sSubIdxMallID = string.Empty;
            string sSubIdxDelvYes = string.Empty;
            string sSpriceAdd = sSprice;
            string sSapriceMinAdd = sSapriceMin;
            bool bPriceMall = settingyes.PriceMall();
            string sProdDescriptTrans = sProdDescript;
            string sPnameTrans = sPname;
            string sRank1 = string.Empty;
            string sRank2 = string.Empty;

            synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc, sDefaultCateCode1, sDefaultCateCode2, sDefaultCateCode3, sDefaultCateCode4, sPcode, sColorInfo, sSizeInfo, sPriceB, sPrice, sSprice, sSapriceMin, sProdDescriptTrans, sPnameTrans, sRecom, bPriceMall, out sTransLoginID, out sPcodeMall, out sSubIdxMallID, out sSubIdxDelvYes, out sProdDescript, out sPname);
            // With the BrandSingleQutoClear setting on, both single quotes and ^ are stripped from
            // the rewritten description.
            if (synctranscommonsetting.BrandSingleQutoClear())
            {
                sProdDescript = sProdDescript.Replace("'", string.Empty).Replace("^", string.Empty);
            }

            // sSellerMallID stays empty unless the seller-mall setting is on.
            string sSellerMallID = string.Empty;
            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
            }

            // The maximum sale price defaults to the minimum, so without this setting both ends
            // are equal; GetTransValueSrpriceMin replaces it using sSapriceMin and sSrprice.
            string sSapriceMax = sSapriceMin;
            if (settingprice.SpriceSizeYesElvarex())
            {
                synctranscommon.GetTransValueSrpriceMin(sSapriceMin, sSrprice, out sSapriceMax);
            }

            // sSapriceMaxAdd starts as that maximum. It is recomputed from the min, min-add and
            // max values when add price arrangement is enabled, and sAdd is still "0" at this
            // check.
            string sSapriceMaxAdd = sSapriceMax;
            if (addsetting.AddPriceArrangeYes(sAdd))
            {
                synctranscommon.GetTransValueSapriceMin(sSapriceMin, sSapriceMinAdd, sSapriceMax, out sSapriceMaxAdd);
            }

            // These three helpers rewrite the image URLs, the product URL, and the name,
            // description and story in place, so everything after this point sees the final
            // values.
            synccommon.PimgHttps(sMallKind, sMallID, ref sImg, ref sImgL, ref sImgM);
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);
            synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sPurl, sColorInfo, sSizeInfo, ref sPname, ref sProdDescript, ref sStory);

            // bAdd gates the main transfer and defaults to true, so the main transfer runs when
            // add 1 is off. bAdd21 to bAdd23 default to false, so add transfers 1 to 3 need
            // GetAddYes to enable them. sAdd stays "1" for the rest of the method.
            bool bAdd = true;
            bool bAdd21 = false;
            bool bAdd22 = false;
            bool bAdd23 = false;
            bool bAdd24 = false;
            bool bAdd25 = false;
            sAdd = "1";
            if (addsetting.AddYes(sAdd))
            {
                addsetting.GetAddYes(sAdd, sMallKind, sMallID, out bAdd, out bAdd21, out bAdd22, out bAdd23, out bAdd24, out bAdd25);
            }

            string sUrlProd = string.Empty;
            string sFile = string.Empty;
            settingcust.TransUrlProd(sMallKind, sMallID);

            //상품전송(쇼핑몰 매핑)
            if (!bTransTest)
            {
                // When bAdd is false the main transfer is skipped and only a note that it is set
                // off is logged; the add transfers below do not depend on bAdd.
                if (bAdd)
                {
                    // Sold-out items are not excluded on this path; the flag is fixed to false.
                    bool bAddSoldOutExceptYes = false;
                    // TransPostLinkerMyTrans with "F" sets sList, sQueryO and iErrCnt. Afterwards
                    // sb is replaced by a fresh builder and sList by a summary line, so only
                    // sQueryO and iErrCnt keep what that call produced.
                    myshoptrans.TransPostLinkerMyTrans(sAdd, "F", sMallKind, sMallID, sProdInc, sDefaultCateCode1, sDefaultCateCode2, sDefaultCateCode3, sDefaultCateCode4, sStockMsg, sOutMsg, sSellerMallGubun, sAddTypeGroup, bAddSoldOutExceptYes, bDataStockMallYes, bAddTransYes, bTransTest, bProtNoApply, bPriceCalViewYes, bOutStockInStockTransYes, out sList, out sQueryO, ref iErrCnt);

                    sb = new StringBuilder();
                    sb.Append("상품전송요청:" + sFile + "\n상품전송응답:" + sUrlProd);
                    sb.AppendLine();

                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:" + sUrlProd;

                }
                else
                {
                    sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sb.AppendLine();
                    sb.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sb.AppendLine();
                    sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sb.AppendLine();
                }
                string sMsgInfo_PostProd = string.Empty;
                string sMsgInfo_ViewProd = string.Empty;
                // The add-1 endpoint is read once here and used only for add transfer 1; add 2 and
                // add 3 fetch their own URLs.
                string sUrlProdAdd = addsettingcust.TransUrlProd(sAdd);

                string sCcode1 = string.Empty;
                string sCcode2 = string.Empty;
                string sCcode3 = string.Empty;
                string sCcode4 = string.Empty;
                string sMappingCname1 = string.Empty;

                // Category mapping is attempted only when at least one of add 1 to 3 is enabled.
                // Otherwise bMapping stays false, and the else branch below reports that add 1 is
                // not set.
                bool bMapping = false;
                if ((bAdd21 || bAdd22 || bAdd23))
                {
                    sAdd = "1";
                    bMapping = addcommon.GetCcodeAdd(sAdd, sDefaultCateCode1, sDefaultCateCode2, sDefaultCateCode3, sDefaultCateCode4, out sCcode1, out sCcode2, out sCcode3, out sCcode4, out sMappingCname1);
                }

                // Add transfers need both the add-1 setting and the caller's bAddTransYes; if
                // either is false, nothing more is logged.
                if (addsetting.AddYes(sAdd) && bAddTransYes)
                {
                    if (bMapping)
                    {
                        if (bAdd21)
                        {
                            // The add prices are reset to the base values before the arrangement
                            // rules are applied, so the rules act on sSprice, sSapriceMin and
                            // sSapriceMax. This reset also discards the sSapriceMaxAdd value
                            // computed earlier by GetTransValueSapriceMin.
                            sSpriceAdd = sSprice;
                            sSapriceMinAdd = sSapriceMin;
                            sSapriceMaxAdd = sSapriceMax;

                            addpricearrange.GetAddPriceResult(sAdd, sPriceB, alAddPriceArrange, ref sSpriceAdd);
                            addpricearrange.GetAddPriceResult(sAdd, sPriceB, alAddPriceArrange, ref sSapriceMinAdd);
                            addpricearrange.GetAddPriceResult(sAdd, sPriceB, alAddPriceArrange, ref sSapriceMaxAdd);

                            //애드상품전송
                            sMsgInfo_PostProd = addtrans.TransPostProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProdAdd, sPnameTrans, sPname, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sSellerMallGubun, sAddTypeGroup, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sDelvCondition, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD1");

                            //애드상품전송(조회형)
                            sMsgInfo_ViewProd = addtrans.ViewProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProdAdd, sPname, sPnameTrans, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, string.Empty, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD1");

                            // The log lists the ViewProd text as the request and the TransPostProd
                            // text as the response, both sent with the "ADD1" tag.
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("애드전송요청:" + sMsgInfo_ViewProd);
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("애드상품전송응답:" + sMsgInfo_PostProd);
                            sb.AppendLine();
                        }
                        else
                        {
                            // A mapping exists but add 1 is off for this mall, so only a note is
                            // logged; add 2 and add 3 are still checked.
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅");
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                        }

                        // Add 2 needs the global AddX2Yes switch as well as the per-mall bAdd22;
                        // with the switch off, nothing is logged for add 2.
                        if (addxsetting.AddX2Yes())
                        {
                            if (bAdd22)
                            {
                                // Add 2 reuses the add-1 category codes and sends sSpriceAdd,
                                // sSapriceMinAdd and sSapriceMaxAdd as they stand. These are the
                                // arranged prices when add 1 ran above; otherwise they are the
                                // base prices and the max computed before the transfers.
                                string sUrlProd2 = addxsettingcust.TransUrlProd2();

                                string sMsgInfo_PostProd2 = addtrans.TransPostProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProd2, sPnameTrans, sPname, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sSellerMallGubun, sAddTypeGroup, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sDelvCondition, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD2");
                                // ViewProd takes the name pair as sPname then sPnameTrans, the
                                // reverse of TransPostProd. It has no sSellerMallGubun,
                                // sAddTypeGroup or sDelvCondition and takes an extra empty string
                                // before the flags, so keep each call matched to its own
                                // signature.
                                string sMsgInfo_ViewProd2 = addtrans.ViewProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProd2, sPname, sPnameTrans, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, string.Empty, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD2");

                                sb.Append("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("애드2전송요청:" + sMsgInfo_ViewProd2);
                                sb.AppendLine();
                                sb.Append("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("애드2상품전송응답:" + sMsgInfo_PostProd2);
                                sb.AppendLine();
                            }
                            else
                            {
                                sb.Append("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드2 전송X로 세팅");
                                sb.AppendLine();
                                sb.Append("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                            }
                        }

                        // Add 3 mirrors add 2, with its own global switch, per-mall flag, endpoint
                        // and "ADD3" tag, and sends the same add price values.
                        if (addxsetting.AddX3Yes())
                        {
                            if (bAdd23)
                            {
                                string sUrlProd3 = addxsettingcust.TransUrlProd3();
                                string sMsgInfo_PostProd3 = addtrans.TransPostProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProd3, sPnameTrans, sPname, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sSellerMallGubun, sAddTypeGroup, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sDelvCondition, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD3");
                                string sMsgInfo_ViewProd3 = addtrans.ViewProd(sAdd, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sUrlProd3, sPname, sPnameTrans, sProdDescript, sBasicDescript, sPcode, sPcodeMall, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCatetype, sPrice, sPriceB, sPurl, sImg, sImgL, sImgM, sMinAmount, sDelvYes, sStory, sSale, sSalePart, sSprice, sSapriceMin, sSapriceMax, sStockI, sSpecial, sDiscount, sNew, sBest, sRecom, sOptionAdd1, sOptionAdd2, sOptionAdd3, sSearchKey1, sSubIdx1, sSubIdx2, sSubIdx3, sOriginArea, sTaxFreeGubun, sSpriceS, sSpriceE, sPolicy, sCcode_sAdd, sColorInfo, sOptionInfo, sSizeInfo, sSrprice, sSellerMallID, sStockMsg, sOutMsg, sMDID, sTransLoginID, sSubIdxDelvYes, sSameZImg, sSubIdxMallID, sSpriceAdd, sSapriceMinAdd, sSapriceMaxAdd, sRank1, sRank2, string.Empty, bDataStockMallYes, bPriceCalViewYes, bOutStockInStockTransYes, "ADD3");

                                sb.Append("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("애드3전송요청:" + sMsgInfo_ViewProd3);
                                sb.AppendLine();
                                sb.Append("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("애드3상품전송응답:" + sMsgInfo_PostProd3);
                                sb.AppendLine();
                            }
                            else
                            {
                                sb.Append("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                                sb.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드3 전송X로 세팅");
                                sb.AppendLine();
                                sb.Append("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine();
                            }
                        }
                    }
                    else
                    {
                        // Without a mapping, the chain reports only the first of add 1, 2 and 3
                        // that is not enabled for the mall. Only when all three are on is the
                        // missing category mapping reported, naming the four default codes.
                        if (!bAdd21)
                        {
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("쇼핑몰: " + sMallID + "_" + sMallKind + "은 애드1번 전송이 설정되어 있지 않습니다.");
                            sb.AppendLine();
                            sb.Append("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                        }
                        else if (!bAdd22)
                        {
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("쇼핑몰: " + sMallID + "_" + sMallKind + "은 애드2번 전송이 설정되어 있지 않습니다");
                            sb.AppendLine();
                            sb.Append("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                        }
                        else if (!bAdd23)
                        {
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("쇼핑몰: " + sMallID + "_" + sMallKind + "은 애드3번 전송이 설정되어 있지 않습니다.");
                            sb.AppendLine();
                            sb.Append("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                        }
                        else
                        {
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                            sb.Append("본분류: " + sMappingCname1 + " (" + sDefaultCateCode1 + "." + sDefaultCateCode2 + "." + sDefaultCateCode3 + "." + sDefaultCateCode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                            sb.AppendLine();
                            sb.Append("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine();
                        }
                    }
                }
            }
            else
            {
                // Test mode: no transfer or add call runs, and sb is replaced before the method
                // returns at once. sQueryO stays empty and iErrCnt is unchanged.
                sb = new StringBuilder();
                sb.Append("상품전송요청:코스모스전송안함-팬지몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 전송안함 체크 박스를 해제해 주세요.");
                sb.AppendLine();

                sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:전송안함완료";

                return sb.ToString();
            }

            // The returned log starts with the main-transfer line or the note that it is off,
            // followed by any add sections that were written.
            return sb.ToString();
        }
    }
}
