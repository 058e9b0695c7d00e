/*
 * Builds one product's upload record for the connected shop and decides whether it is saved for
 * upload. QueryProd derives each field from the passed product data, with helper classes supplying
 * prices, description, options, keywords and name. Stored protection values may then overwrite
 * fields through cscMyShopTransProtMain, and the six prices go through MathRound100. The transfer
 * filter runs unless protection is to be ignored. Finally the product either gets its save query
 * from cscMyShopSyncTransSave or is recorded as rejected. Protection comes before rounding and
 * filtering, so protected values are rounded and checked like computed ones.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using System;
using System.Data.SqlClient;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// Holds one instance of every helper the pipeline calls; QueryProd is its only method.
    /// </summary>
    class cscMyShopSyncTransMain
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMyShopArrangeData myshoparrangedata = new cscMyShopArrangeData();
        cscMyShopMain_DetailDesc myshopmain_detaildesc = new cscMyShopMain_DetailDesc();
        cscMyShopMain_ImageUrl myshopmain_imageurl = new cscMyShopMain_ImageUrl();
        cscMyShopMain_Keyword myshopmain_keyword = new cscMyShopMain_Keyword();
        cscMyShopMain_OptInfo myshopmain_optinfo = new cscMyShopMain_OptInfo();
        cscMyShopMain_Price myshopmain_price = new cscMyShopMain_Price();
        cscMyShopMain_ProductName myshopmain_productname = new cscMyShopMain_ProductName();
        cscMyShopSetting myshopsetting = new cscMyShopSetting();
        cscMyShopSyncStockTransOpenFee myshopsyncstocktransopenfee = new cscMyShopSyncStockTransOpenFee();
        cscMyShopSyncTransSave myshopsynctranssave = new cscMyShopSyncTransSave();
        cscMyShopSyncTransUrlSet myshopsynctransurlset = new cscMyShopSyncTransUrlSet();
        cscMyShopTransFilterMain myshoptransfiltermain = new cscMyShopTransFilterMain();
        cscMyShopTransProtMain myshoptransprotmain = new cscMyShopTransProtMain();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void QueryProd(string sAddNum, string sPkind, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sOpenName, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCname1, string sCname2, string sCname3, string sCname4, string sDepth, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sAddValue, string sRateValue, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sDevInfo, string sSellerMallID, string sMDID, bool bDataStockMallYes, bool bAddTransYes, bool bProtNoApply, out string sProductName, out string sDetailDesc, out string sOptInfo, out bool bFilterYes, out string sFilterCol, out string sFilterMsg, out string sProtMsg, out string sQuerySave, out string sSizeResult)
        {
            // Outputs that no helper assigns are cleared first. sFilterMsg, sProductName,
            // sDetailDesc, sOptInfo and sProtMsg are all assigned further down on every path.
            bFilterYes = false;
            sQuerySave = string.Empty;
            sFilterCol = string.Empty;
            sSizeResult = string.Empty;

            // Category name used for keywords: it starts at Cname4 and drops to Cname3 when Cname4
            // is empty. The later branches run only when Cname4 has text. So names "A","B","","D"
            // give "B", and names "A","B","C","" give "C".
            string sCname = sCname4;
            if (sCname4.Length < 1)
            {
                sCname = sCname3;
            }
            else if (sCname3.Length < 1)
            {
                sCname = sCname2;
            }
            else if (sCname2.Length < 1)
            {
                sCname = sCname1;
            }

            // The shop customer ID comes from the numbered add slot or from the default settings;
            // see cscMyShopSyncTransUrlSet.GetCustomerID.
            string sCustIDMainTain = myshopsynctransurlset.GetCustomerID(sAddNum);
            string sCountryCode = string.Empty;

            //먼저 커스텀 상품코드를 보낸다.
            string sCustKey1 = sProdInc;

            //판매상태
            string sSaleStatus = "001";
            // The status code switches from "001" to "004" only when the stock text is exactly
            // "0"; "00", an empty string or any other value keeps "001".
            if (sStock.Equals("0"))
            {
                sSaleStatus = "004";
            }

            //분류코드 4개
            string sCustCateCode1 = sCcode1;
            string sCustCateCode2 = sCcode2;
            string sCustCateCode3 = sCcode3;
            string sCustCateCode4 = sCcode4;

            //제조사
            if (sMaker.Length < 1)
            {
                // An empty maker falls back to the brand before cleanup, so sMaker1 holds the
                // cleaned brand when no maker was given.
                sMaker = sBrand;
            }
            string sMaker1 = sMaker;
            sMaker1 = myshoparrangedata.ArrangeDataCommonMyShop(sMaker1);

            //생성일자
            DateTime oDateTime = System.DateTime.Today;
            // The creation date is today in eight-digit year-month-day form; for one customer ID
            // it is sent empty.
            string sMaker_Dt = oDateTime.ToString("yyyyMMdd");
            if (sCustID.Equals("sample_corp_a"))
            {
                sMaker_Dt = string.Empty;

            }

            //원산지 
            string sOrgNation = "상세설명참조";

            //원산지가 없다면 OEM제품
            if (sNation.Length < 1)
            {
                sOrgNation = "상세설명참조";
            }

            //(컬러 + 정면 + 사이즈 이미지
            string sCustImage = myshopmain_imageurl.GetImageUrl1(sAddNum, sMallKind, sMallID, sProdInc);
            // Image names are assembled from the first image URL. The part StartEnd picks out with
            // the given markers is combined with the color code as base_color_z1.jpg. The detail
            // image swaps "p.jpg" for "p400.jpg".
            string sColorInfo2 = tcommon.StartEnd(sColorInfo, "~", "^");
            string sImage2 = tcommon.StartEnd(sCustImage, "(^^*)", "_0_p");
            string sImage_P = sImage2 + "_" + sColorInfo2 + "_z1.jpg";
            string sImage_D = sCustImage.Replace("p.jpg", "p400.jpg");
            string sImage_K = string.Empty;

            //AddImage1Url , AddImage2Url
            string sAddImage1Url = sImage2 + "_" + sColorInfo2 + "_z1.jpg";
            string sAddImage2Url = string.Empty;
            string sImageOrigin = sCustImage;
            string sUnique = string.Empty;

            // These initial values do not survive: GetPriceMain assigns all six through out
            // parameters, so afterwards they hold its results.
            string sLrprice_new = sSrpriceMin;
            string sSrprice_new = sSrpriceMin;
            string sSrpriceMin_new = sSrpriceMin;
            string sLrpriceP = sLrprice;
            string sSrpriceP = sSsprice;
            string sSrpriceMinP = sLsprice;

            myshopmain_price.GetPriceMain(sLsprice, sSsprice, sLrprice, sSrprice, sSrpriceMin, out sLrprice_new, out sSrprice_new, out sSrpriceMin_new, out sLrpriceP, out sSrpriceP, out sSrpriceMinP);

            double dAddPrice = 0;
            double dAddRule = 1;
            myshopsyncstocktransopenfee.GetAddRateValue(sAddNum, sOpenName, out dAddPrice, out dAddRule);

            //배송비유형
            string sDeliveryChargeType = "001";
            //배송비
            string sDeliveryCharge = "0";
            //과세여부
            string sTaxYn = "002";
            // The tax code defaults to "002" and is "001" for one customer ID; protection values
            // may still replace it later.
            if (sCustID.Equals("sample_corp_b"))
            {
                sTaxYn = "001";
            }

            //DetailDesc  
            sDetailDesc = myshopmain_detaildesc.GetDetailDesc(sAddNum, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            string sDetailDesc1 = sDetailDesc;

            string sNewDescCenter = string.Empty;
            string sNewDescBottom = string.Empty;
            string sDescTypeTag = string.Empty;

            //수량
            string sQuantity = "5000";

            string sSaleArea = string.Empty;
            string sPartnerIdTmp = string.Empty;
            string sSex = "001";

            //Keyword
            String sKeyword = myshopmain_keyword.GetKeyword(sMallKind, sMallID, sBrand, sPname, sCname);

            //모델
            string sModel = sSku;
            string sModelNo = sSku;

            //OptKind
            string sOptKind = "002";

            // Option text is built from colors, sizes and prices, and the size result goes back to
            // the caller through sSizeResult.
            sOptInfo = myshopmain_optinfo.GetOptInfo(sPkind, sOpenName, sMallKind, sMallID, sCcode1, sColorInfo, sSizeInfo, sSizeInfoP, sLprice, sSprice, sLrprice, sSrprice, out sSizeResult);

            string sManufacturer = sBrand;
            // Apostrophes are stripped from the manufacturer here, so the later replacement with
            // '^' finds none in it. The brand instead keeps its apostrophes, turned into '^'.
            sManufacturer = sManufacturer.Replace("'", string.Empty);

            string sAuthNo = string.Empty;
            string sExpiryDate = string.Empty;

            //납품내역처리구분
            string sDelivery = string.Empty;

            //납품경로
            string sDelvPath = string.Empty;

            //납품코드
            string sDelvCode = string.Empty;

            // sDeliveryInfo copies the story before escaping and then gets the same
            // apostrophe-to-'^' replacement itself.
            string sDeliveryInfo = sStory;
            sBrand = sBrand.Replace("'", "^");
            sManufacturer = sManufacturer.Replace("'", "^");
            sDetailDesc = sDetailDesc.Replace("'", "^");
            sDeliveryInfo = sDeliveryInfo.Replace("'", "^");
            sKeyword = sKeyword.Replace("'", string.Empty);
            sDetailDesc1 = sDetailDesc1.Replace("'", "^");


            sStory = sStory.Replace("'", "^");




            sBrand = myshoparrangedata.ArrangeDataCommonMyShop(sBrand);
            sManufacturer = myshoparrangedata.ArrangeDataCommonMyShop(sManufacturer);
            // Commas in keywords are swapped for a placeholder token around
            // ArrangeDataCommonMyShop and restored afterwards, so they come through that cleanup
            // as they were. A keyword that already contains the token text also comes out as a
            // comma.
            sKeyword = sKeyword.Replace(",", "cccommaa");
            sKeyword = myshoparrangedata.ArrangeDataCommonMyShop(sKeyword);
            sKeyword = sKeyword.Replace("cccommaa", ",");

            // The name is built from the brand after that brand was escaped and cleaned. It is
            // then cleaned again for names and passed to GetOverSeaAdd, which can change it by
            // ref.
            sProductName = myshopmain_productname.GetProductName(sMallKind, sMallID, sPname, sBrand, sSku);
            sProductName = myshoparrangedata.ArrangeDataProductNameMyShop(sProductName);
            myshopmain_productname.GetOverSeaAdd(ref sProductName);

            //전송설정보호정보를 먼저 적용한다.
            sProtMsg = string.Empty;

            // Protection values replace fields by ref before rounding and filtering. The argument
            // order maps the names: sMaker1 fills Maker and sOrgNation fills Orign. The three _new
            // prices fill the maker, sale and supply prices. sDetailDesc1 fills the top
            // description and sManufacturer the brand; the local sBrand is not passed.
            myshoptransprotmain.GetProtMain(sMallKind, sMallID, sProdInc, ref sProductName, ref sSaleStatus, ref sMaker1, ref sMaker_Dt, ref sOrgNation, ref sLrprice_new, ref sSrprice_new, ref sSrpriceMin_new, ref sLrpriceP, ref sSrpriceP, ref sSrpriceMinP, ref sDeliveryChargeType, ref sDeliveryCharge, ref sTaxYn, ref sDetailDesc, ref sDetailDesc1, ref sNewDescCenter, ref sNewDescBottom, ref sDescTypeTag, ref sQuantity, ref sSaleArea, ref sPartnerIdTmp, ref sSex, ref sKeyword, ref sModel, ref sModelNo, ref sManufacturer, ref sAuthNo, ref sExpiryDate, out sProtMsg);

            // All six prices, whether computed or protected, go through MathRound100 by ref before
            // the filter sees them.
            myshopmain_price.MathRound100(ref sLrprice_new);
            myshopmain_price.MathRound100(ref sSrprice_new);
            myshopmain_price.MathRound100(ref sSrpriceMin_new);
            myshopmain_price.MathRound100(ref sLrpriceP);
            myshopmain_price.MathRound100(ref sSrpriceP);
            myshopmain_price.MathRound100(ref sSrpriceMinP);

            // With bProtNoApply the filter is skipped and the product always passes with its own
            // message. Otherwise GetFilerYes decides and supplies the message.
            if (bProtNoApply)
            {
                bFilterYes = true;
                sFilterMsg = "보호무시";
            }
            else
            {
                sFilterCol = string.Empty;
                bFilterYes = myshoptransfiltermain.GetFilerYes(sMallKind, sMallID, sProdInc, sCustIDMainTain, sCustKey1, sProductName, sSaleStatus, sCustCateCode1, sCustCateCode2, sCustCateCode3, sCustCateCode4, sMaker1, sMaker_Dt, sOrgNation, sImage_P, sImage_D, sImage_K, sAddImage1Url, sAddImage2Url, sImageOrigin, sUnique, sLrprice_new, sSrprice_new, sSrpriceMin_new, sLrpriceP, sSrpriceP, sSrpriceMinP, sDeliveryChargeType, sDeliveryCharge, sTaxYn, sDetailDesc, sDetailDesc1, sNewDescCenter, sNewDescBottom, sDescTypeTag, sQuantity, sSaleArea, sPartnerIdTmp, sSex, sKeyword, sModel, sModelNo, sOptKind, sOptInfo, sManufacturer, sAuthNo, sExpiryDate, sDelivery, sDelvPath, sDelvCode, sDeliveryInfo, sStory, out sFilterMsg);
            }        

            // A passing product gets its upload query in sQuerySave, with sFilterCol always empty
            // at this point. A rejected one is recorded by SaveFliterNo, and sQuerySave stays
            // empty.
            if (bFilterYes)
            {
                //상품정보를 업로드에 사용할 쿼리 생성하는 부분이다.
                myshopsynctranssave.SaveQueryProd(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sStock, sCustIDMainTain, sCustKey1, sProductName, sSaleStatus, sCustCateCode1, sCustCateCode2, sCustCateCode3, sCustCateCode4, sMaker1, sMaker_Dt, sOrgNation, sImage_P, sImage_D, sImage_K, sAddImage1Url, sAddImage2Url, sImageOrigin, sUnique, sLrprice_new, sSrprice_new, sSrpriceMin_new, sLrpriceP, sSrpriceP, sSrpriceMinP, sDeliveryChargeType, sDeliveryCharge, sTaxYn, sDetailDesc, sDetailDesc1, sNewDescCenter, sNewDescBottom, sDescTypeTag, sQuantity, sSaleArea, sPartnerIdTmp, sSex, sKeyword, sModel, sModelNo, sOptKind, sOptInfo, sManufacturer, sAuthNo, sExpiryDate, sDelivery, sDelvPath, sDelvCode, sDeliveryInfo, sStory, sFilterCol, sFilterMsg, out sQuerySave);    
            }
            else
            {
                myshopsynctranssave.SaveFliterNo(sAddNum, sPkind, sMallKind, sMallID, sProdInc);
            }




            return;
        }
    }
}
