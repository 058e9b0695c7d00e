/*
 * Builds the set of fields for sending one product's stock and price state to an add site's
 * server, then either posts it or renders it as a form. The long TransPostStock overload assembles
 * its own NameValueCollection with one key scheme. The other TransPostStock and ViewStock both
 * delegate to GetStockValues, which uses a second scheme; the first posts the result and the
 * second renders it. In every path the price block is added only when settingyes.PriceMall(),
 * bPrice and a stock value of exactly "1" all hold.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드(추가몰) 재고 전송 (TransPostStock) 과 전송값 보기 (ViewStock)
    /// </summary>
    class cscAddStockTrans
    {
        /// <summary>
        /// All three paths use this one instance, each with the URL the caller passes in.
        /// </summary>
        cscSyncCommon.cscSyncCommonPostForm postform = new cscSyncCommon.cscSyncCommonPostForm();
        /// <summary>
        /// Queried on every call for PriceMall(), the first of the three conditions that gate the
        /// price fields.
        /// </summary>
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();

        /// <summary>
        /// 애드 재고정보를 애드 전송서버(sUrlStock_Add1)에 POST. 가격은 몰가격 사용(PriceMall), bPrice, 재고 "1" 일 때만 보낸다
        /// </summary>
        public string TransPostStock(string sAddIndex, string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sOpenName, string sOpenProdID, string sUrlStock_Add1, string sPinc, string sPurl, string sPimg, string sPname, string sBrand, string sSku, string sNation, string sNation_Trans, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTransRateL, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sPcodeChange, string sPnameChange_Trans, string sSellerID, string sMDID, bool bPrice, bool bLogPrice, string sCustID_Trans, string sCountry_Trans, string sSameZimgYes, string sMaker_Trans, string sLrprice1, string sSrprice1, string sSapriceP_Trans, string sPdels_Trans, string sPdelf_Trans, string sAddGubun)
        {
            // Single quotes in the description are replaced with "^" before sending, and a null
            // description becomes empty.
            sStory = (sStory ?? string.Empty).Replace("'", "^");
            // A missing product number falls back to the product code: ProdInc "" or "0" with
            // Pcode "P100" sends ProdInc "P100". sProdInc must not be null here, because its
            // Length is read before any null handling.
            if (sProdInc.Length < 1 || sProdInc.Equals("0")) sProdInc = sPcodeCM;
            // A new collection is built on each call, so nothing carries over from one send to the
            // next.
            NameValueCollection nvc = new NameValueCollection();
            // This scheme names the add site AddIndex, while GetStockValues names it AddYes. The
            // two schemes also differ in Nation_Trans versus NationP and Depth versus Cate1X.
            nvc.Add("AddIndex", sAddIndex ?? string.Empty);
            nvc.Add("CustID", sCustID ?? string.Empty);
            nvc.Add("MallKind", sMallKind ?? string.Empty);
            nvc.Add("MallID", sMallID ?? string.Empty);
            nvc.Add("ServiceID", sServiceID ?? string.Empty);
            nvc.Add("Pcode", sPcodeCM ?? string.Empty);
            nvc.Add("ProdInc", sProdInc ?? string.Empty);
            nvc.Add("OpenName", sOpenName ?? string.Empty);
            nvc.Add("OpenProdID", sOpenProdID ?? string.Empty);
            nvc.Add("Pinc", sPinc ?? string.Empty);
            nvc.Add("Purl", sPurl ?? string.Empty);
            nvc.Add("Pimg", sPimg ?? string.Empty);
            nvc.Add("Pname", sPname ?? string.Empty);
            nvc.Add("Brand", sBrand ?? string.Empty);
            nvc.Add("Sku", sSku ?? string.Empty);
            nvc.Add("Nation", sNation ?? string.Empty);
            nvc.Add("Nation_Trans", sNation_Trans ?? string.Empty);
            nvc.Add("Maker", sMaker ?? string.Empty);
            nvc.Add("Ccode1", sCcode1 ?? string.Empty);
            nvc.Add("Ccode2", sCcode2 ?? string.Empty);
            nvc.Add("Ccode3", sCcode3 ?? string.Empty);
            nvc.Add("Ccode4", sCcode4 ?? string.Empty);
            nvc.Add("Depth", sDepth ?? string.Empty);
            nvc.Add("Lprice", sLprice ?? string.Empty);
            nvc.Add("Sprice", sSprice ?? string.Empty);
            nvc.Add("LpriceL", sLpriceL ?? string.Empty);
            nvc.Add("SpriceL", sSpriceL ?? string.Empty);
            nvc.Add("LpriceChange", sLpriceChange ?? string.Empty);
            nvc.Add("SpriceChange", sSpriceChange ?? string.Empty);
            nvc.Add("LogoImg", sLogoImg ?? string.Empty);
            nvc.Add("Story", sStory ?? string.Empty);
            nvc.Add("Stock", sStock ?? string.Empty);
            nvc.Add("StockL", sStockL ?? string.Empty);
            nvc.Add("StockChange", sStockChange ?? string.Empty);
            nvc.Add("StockMsg", sStockMsg ?? string.Empty);
            nvc.Add("OutMsg", sOutMsg ?? string.Empty);
            nvc.Add("ColorCnt", sColorCnt ?? string.Empty);
            nvc.Add("SizeCnt", sSizeCnt ?? string.Empty);
            nvc.Add("StillCnt", sStillCnt ?? string.Empty);
            // Option details are sent under stock names: sColorInfo as ColorStock, sSizeInfo as
            // SizeStock, sSizeInfoP as SizeStockP and sStillInfo as StillStock.
            nvc.Add("ColorStock", sColorInfo ?? string.Empty);
            nvc.Add("SizeStock", sSizeInfo ?? string.Empty);
            nvc.Add("SizeStockP", sSizeInfoP ?? string.Empty);
            nvc.Add("StillStock", sStillInfo ?? string.Empty);
            // PcodeChange, PnameChange_Trans, SellerID, CustID_Trans, Country_Trans, SameZimgYes,
            // Maker_Trans, Pdels_Trans and Pdelf_Trans appear only in this scheme. MDID and
            // AddGubun are shared with GetStockValues.
            nvc.Add("PcodeChange", sPcodeChange ?? string.Empty);
            nvc.Add("PnameChange_Trans", sPnameChange_Trans ?? string.Empty);
            nvc.Add("SellerID", sSellerID ?? string.Empty);
            nvc.Add("MDID", sMDID ?? string.Empty);
            nvc.Add("CustID_Trans", sCustID_Trans ?? string.Empty);
            nvc.Add("Country_Trans", sCountry_Trans ?? string.Empty);
            nvc.Add("SameZimgYes", sSameZimgYes ?? string.Empty);
            nvc.Add("Maker_Trans", sMaker_Trans ?? string.Empty);
            nvc.Add("Pdels_Trans", sPdels_Trans ?? string.Empty);
            nvc.Add("Pdelf_Trans", sPdelf_Trans ?? string.Empty);
            nvc.Add("AddGubun", sAddGubun ?? string.Empty);
            // sStock must be exactly "1". A stock of "0" or "2" sends the product without any
            // price fields, even when PriceMall() and bPrice are both true.
            if (settingyes.PriceMall() && bPrice && sStock.Equals("1"))
            {
                // This scheme's price block includes SrpriceMin, TransRateL, Lrprice1, Srprice1
                // and SapriceP_Trans. The other scheme has OLprice, Trate, LrpriceAdd, SrpriceAdd
                // and OLprice1 in their place.
                nvc.Add("LpriceP", sLpriceP ?? string.Empty);
                nvc.Add("SpriceP", sSpriceP ?? string.Empty);
                nvc.Add("Lrprice", sLrprice ?? string.Empty);
                nvc.Add("Srprice", sSrprice ?? string.Empty);
                nvc.Add("SrpriceMin", sSrpriceMin ?? string.Empty);
                nvc.Add("Lsprice", sLsprice ?? string.Empty);
                nvc.Add("Ssprice", sSsprice ?? string.Empty);
                nvc.Add("ExchangeRate", sExchangeRate ?? string.Empty);
                nvc.Add("Shipping", sShipping ?? string.Empty);
                nvc.Add("TransRateL", sTransRateL ?? string.Empty);
                nvc.Add("Weight", sWeight ?? string.Empty);
                nvc.Add("DeliveryFee", sDeliveryFee ?? string.Empty);
                nvc.Add("Drate", sDrate ?? string.Empty);
                nvc.Add("Dadd", sDadd ?? string.Empty);
                nvc.Add("Krate", sKrate ?? string.Empty);
                nvc.Add("Kadd", sKadd ?? string.Empty);
                nvc.Add("Crate", sCrate ?? string.Empty);
                nvc.Add("CstdD", sCstdD ?? string.Empty);
                nvc.Add("CstdK", sCstdK ?? string.Empty);
                nvc.Add("CstdType", sCstdType ?? string.Empty);
                nvc.Add("Customs", sCustoms ?? string.Empty);
                nvc.Add("AddTax", sAddTax ?? string.Empty);
                nvc.Add("Prate", sPrate ?? string.Empty);
                nvc.Add("Profit", sProfit ?? string.Empty);
                nvc.Add("Lrprice1", sLrprice1 ?? string.Empty);
                nvc.Add("Srprice1", sSrprice1 ?? string.Empty);
                nvc.Add("SapriceP_Trans", sSapriceP_Trans ?? string.Empty);
            }
            // Returns whatever postform.Post returns; the error prefix is passed along with the
            // URL and fields.
            return postform.Post(sUrlStock_Add1, nvc, "TRANS-STOCK-UPLOAD-ERROR:");
        }

        /// <summary>
        /// 애드 재고정보를 애드 전송서버(sAddUrl)에 POST. 가격은 몰가격 사용(PriceMall), bPrice, 재고 "1" 일 때만 보낸다
        /// </summary>
        public string TransPostStock(string addYes, string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sOpenName, string sOpenProdID, string sAddUrl, string sPinc, string sPurl, string sPimg, string sPname, string sBrand, string sSku, string sNation, string sNationP, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate1X, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sOLprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sPnameArrange1, string sPnameAdd, string sSellerMallID, string sMDID, bool bPrice, bool bLogPrice, bool bPriceCalViewYes, string sCustIDP, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sLrpriceAdd, string sSrpriceAdd, string sOLprice1, string sSaleYN, string sOptionOrderShow, string sAddGubun)
        {
            // Passes null for PimgP and PimgD and false for bPimgPD, so the posted set never
            // carries those two keys. Otherwise the fields are the same ones ViewStock shows for
            // the same arguments.
            NameValueCollection nvc = GetStockValues(addYes, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddUrl, sPinc, sPurl, sPimg, null, null, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sOLprice1, sSaleYN, sOptionOrderShow, sAddGubun, false);
            // Uses the same error prefix as the long overload, so both posting paths pass an
            // identical prefix to postform.Post.
            return postform.Post(sAddUrl, nvc, "TRANS-STOCK-UPLOAD-ERROR:");
        }

        /// <summary>
        /// TransPostStock(sAddUrl) 이 보낼 값을 HTML 폼으로 (보내지 않는다)
        /// </summary>
        public string ViewStock(string addYes, string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sOpenName, string sOpenProdID, string sAddUrl, string sPinc, string sPurl, string sPimg, string sPimgP, string sPimgD, string sPname, string sBrand, string sSku, string sNation, string sNationP, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate1X, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sOLprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sPnameArrange1, string sPnameAdd, string sSellerMallID, string sMDID, bool bPrice, string sCustIDP, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sLrpriceAdd, string sSrpriceAdd, string sOLprice1, string sSaleYN, string sOptionOrderShow, string sAddGubun)
        {
            // Only builds the form for display; no request is sent. Passing true for bPimgPD adds
            // the PimgP and PimgD values, so the view shows two keys the post never sends.
            return postform.GetForm(sAddUrl, GetStockValues(addYes, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddUrl, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sOLprice1, sSaleYN, sOptionOrderShow, sAddGubun, true));
        }

        /// <summary>
        /// TransPostStock(sAddUrl) 이 보내고 ViewStock 가 보여 주는 값 (bPimgPD : 보기에만 PimgP, PimgD)
        /// </summary>
        private NameValueCollection GetStockValues(string addYes, string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sOpenName, string sOpenProdID, string sAddUrl, string sPinc, string sPurl, string sPimg, string sPimgP, string sPimgD, string sPname, string sBrand, string sSku, string sNation, string sNationP, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate1X, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sOLprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sPnameArrange1, string sPnameAdd, string sSellerMallID, string sMDID, bool bPrice, string sCustIDP, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sLrpriceAdd, string sSrpriceAdd, string sOLprice1, string sSaleYN, string sOptionOrderShow, string sAddGubun, bool bPimgPD)
        {
            // Same rules as the long overload: quotes in the description become "^", and an empty
            // or "0" ProdInc takes the product code.
            sStory = (sStory ?? string.Empty).Replace("'", "^");
            if (sProdInc.Length < 1 || sProdInc.Equals("0")) sProdInc = sPcodeCM;
            // Each key is added exactly once, so every key maps to a single value in both the post
            // and the view.
            NameValueCollection nvc = new NameValueCollection();
            // addYes is sent under the key AddYes; like every field here, null becomes an empty
            // string.
            nvc.Add("AddYes", addYes ?? string.Empty);
            nvc.Add("CustID", sCustID ?? string.Empty);
            nvc.Add("MallKind", sMallKind ?? string.Empty);
            nvc.Add("MallID", sMallID ?? string.Empty);
            nvc.Add("ServiceID", sServiceID ?? string.Empty);
            nvc.Add("Pcode", sPcodeCM ?? string.Empty);
            // ProdInc is written after the fallback, so it goes out as "0" only when the product
            // code itself is "0".
            nvc.Add("ProdInc", sProdInc ?? string.Empty);
            nvc.Add("OpenName", sOpenName ?? string.Empty);
            nvc.Add("OpenProdID", sOpenProdID ?? string.Empty);
            nvc.Add("Pinc", sPinc ?? string.Empty);
            nvc.Add("Purl", sPurl ?? string.Empty);
            nvc.Add("Pimg", sPimg ?? string.Empty);
            // Only the view path sets bPimgPD, so these two image values never reach the server.
            if (bPimgPD)
            {
                nvc.Add("PimgP", sPimgP ?? string.Empty);
                nvc.Add("PimgD", sPimgD ?? string.Empty);
            }
            nvc.Add("Pname", sPname ?? string.Empty);
            nvc.Add("Brand", sBrand ?? string.Empty);
            nvc.Add("Sku", sSku ?? string.Empty);
            nvc.Add("Nation", sNation ?? string.Empty);
            // NationP and Cate1X take the places that Nation_Trans and Depth hold in the long
            // overload's scheme.
            nvc.Add("NationP", sNationP ?? string.Empty);
            nvc.Add("Maker", sMaker ?? string.Empty);
            nvc.Add("Ccode1", sCcode1 ?? string.Empty);
            nvc.Add("Ccode2", sCcode2 ?? string.Empty);
            nvc.Add("Ccode3", sCcode3 ?? string.Empty);
            nvc.Add("Ccode4", sCcode4 ?? string.Empty);
            nvc.Add("Cate1X", sCate1X ?? string.Empty);
            nvc.Add("Lprice", sLprice ?? string.Empty);
            nvc.Add("Sprice", sSprice ?? string.Empty);
            nvc.Add("LpriceL", sLpriceL ?? string.Empty);
            nvc.Add("SpriceL", sSpriceL ?? string.Empty);
            nvc.Add("LpriceChange", sLpriceChange ?? string.Empty);
            nvc.Add("SpriceChange", sSpriceChange ?? string.Empty);
            nvc.Add("LogoImg", sLogoImg ?? string.Empty);
            nvc.Add("Story", sStory ?? string.Empty);
            nvc.Add("Stock", sStock ?? string.Empty);
            nvc.Add("StockL", sStockL ?? string.Empty);
            nvc.Add("StockChange", sStockChange ?? string.Empty);
            nvc.Add("StockMsg", sStockMsg ?? string.Empty);
            nvc.Add("OutMsg", sOutMsg ?? string.Empty);
            nvc.Add("ColorCnt", sColorCnt ?? string.Empty);
            nvc.Add("SizeCnt", sSizeCnt ?? string.Empty);
            nvc.Add("StillCnt", sStillCnt ?? string.Empty);
            nvc.Add("ColorStock", sColorInfo ?? string.Empty);
            nvc.Add("SizeStock", sSizeInfo ?? string.Empty);
            nvc.Add("SizeStockP", sSizeInfoP ?? string.Empty);
            nvc.Add("StillStock", sStillInfo ?? string.Empty);
            // PnameArrange1, PnameAdd, SellerMallID, CustIDP, UserIdP, ColorInfoZimg1Same,
            // CommuCodeP, SaleYN and OptionOrderShow belong only to this scheme.
            nvc.Add("PnameArrange1", sPnameArrange1 ?? string.Empty);
            nvc.Add("PnameAdd", sPnameAdd ?? string.Empty);
            nvc.Add("SellerMallID", sSellerMallID ?? string.Empty);
            nvc.Add("MDID", sMDID ?? string.Empty);
            nvc.Add("CustIDP", sCustIDP ?? string.Empty);
            nvc.Add("UserIdP", sUserIdP ?? string.Empty);
            nvc.Add("ColorInfoZimg1Same", sColorInfoZimg1Same ?? string.Empty);
            nvc.Add("CommuCodeP", sCommuCodeP ?? string.Empty);
            nvc.Add("SaleYN", sSaleYN ?? string.Empty);
            nvc.Add("OptionOrderShow", sOptionOrderShow ?? string.Empty);
            nvc.Add("AddGubun", sAddGubun ?? string.Empty);
            // Same three-part gate as the long overload. With PriceMall() off, bPrice false or a
            // stock other than "1", none of the keys below appear in either the post or the view.
            if (settingyes.PriceMall() && bPrice && sStock.Equals("1"))
            {
                nvc.Add("LpriceP", sLpriceP ?? string.Empty);
                nvc.Add("SpriceP", sSpriceP ?? string.Empty);
                nvc.Add("Lrprice", sLrprice ?? string.Empty);
                nvc.Add("Srprice", sSrprice ?? string.Empty);
                nvc.Add("OLprice", sOLprice ?? string.Empty);
                nvc.Add("Lsprice", sLsprice ?? string.Empty);
                nvc.Add("Ssprice", sSsprice ?? string.Empty);
                nvc.Add("ExchangeRate", sExchangeRate ?? string.Empty);
                nvc.Add("Shipping", sShipping ?? string.Empty);
                nvc.Add("Trate", sTrate ?? string.Empty);
                nvc.Add("Weight", sWeight ?? string.Empty);
                nvc.Add("DeliveryFee", sDeliveryFee ?? string.Empty);
                nvc.Add("Drate", sDrate ?? string.Empty);
                nvc.Add("Dadd", sDadd ?? string.Empty);
                nvc.Add("Krate", sKrate ?? string.Empty);
                nvc.Add("Kadd", sKadd ?? string.Empty);
                nvc.Add("Crate", sCrate ?? string.Empty);
                nvc.Add("CstdD", sCstdD ?? string.Empty);
                nvc.Add("CstdK", sCstdK ?? string.Empty);
                nvc.Add("CstdType", sCstdType ?? string.Empty);
                nvc.Add("Customs", sCustoms ?? string.Empty);
                nvc.Add("AddTax", sAddTax ?? string.Empty);
                nvc.Add("Prate", sPrate ?? string.Empty);
                nvc.Add("Profit", sProfit ?? string.Empty);
                // The add-site list and sale prices are part of the gated price block, so they are
                // withheld whenever the gate fails.
                nvc.Add("LrpriceAdd", sLrpriceAdd ?? string.Empty);
                nvc.Add("SrpriceAdd", sSrpriceAdd ?? string.Empty);
                nvc.Add("OLprice1", sOLprice1 ?? string.Empty);
            }
            // Returned to the caller, which either posts it or renders it. This method does no
            // network or database work itself.
            return nvc;
        }
    }
}

