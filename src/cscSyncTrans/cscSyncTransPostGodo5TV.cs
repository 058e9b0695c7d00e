/*
 * Builds the fields of a Godo5 product post, then either sends them or renders them for viewing.
 * TransPostProd and ViewProd take the same parameter list and both pass it unchanged to
 * GetProdValues, so any field added there appears in both the post and the preview. GetProdValues
 * always adds the identity, category, image, stock, story, colour, option and name fields. It adds
 * the ProdKind marker only for a data-stock mall, and the price, rate and cost fields only when
 * the PriceMall setting answers true. The class keeps no state of its own beyond its two helper
 * objects, so its methods can be called in any order.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// 고도5 상품 전송 (TransPostProd) 과 전송값 보기 (ViewProd). 두 메서드는 같은 값을 만든다
    /// </summary>
    class cscSyncTransPostGodo5TV
    {
        /// <summary>
        /// Shared helper for both outputs: Post sends the fields to sPostUrl and GetForm renders
        /// them without sending, so both public methods depend on this one object.
        /// </summary>
        cscSyncCommon.cscSyncCommonPostForm postform = new cscSyncCommon.cscSyncCommonPostForm();
        /// <summary>
        /// Read on each GetProdValues call; its PriceMall() result alone decides whether the price
        /// block below is included.
        /// </summary>
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();

        /// <summary>
        /// 상품정보를 상품 전송서버(sPostUrl)에 POST. 가격은 몰가격 사용(PriceMall)일 때만 보낸다
        /// </summary>
        public string TransPostProd(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPostUrl, string sPname, string sBrand, string sSku, string sNationPg, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCateProd, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSpriceASize, string sLrpriceA, string sSrpriceA, string ssSpriceSize, string sSchPriceYesS, string sSchPriceYesA, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sColorInfoBZinc, string sStill, string sSizeInfo, string sSizeInfoP, string sBrandName, string sSameZimgYes, string sMakerName, string sMDID, bool bDataStockMallYes, bool bAddTransYes)
        {
            // The arguments go to GetProdValues by position, in the same order as in ViewProd.
            // Almost all of them are strings, so swapping two compiles but quietly moves a value
            // into the wrong field. Adding a field means changing all three signatures and both
            // calls, or the preview and the post will differ.
            NameValueCollection nvc = GetProdValues(sAddNum, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sPostUrl, sPname, sBrand, sSku, sNationPg, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCateProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sColorInfoBZinc, sStill, sSizeInfo, sSizeInfoP, sBrandName, sSameZimgYes, sMakerName, sMDID, bDataStockMallYes, bAddTransYes);
            // Whatever postform.Post returns is handed back to the caller as is; the
            // "TRANS-PROD-UPLOAD-ERROR:" text is passed to it together with the fields.
            return postform.Post(sPostUrl, nvc, "TRANS-PROD-UPLOAD-ERROR:");
        }

        /// <summary>
        /// TransPostProd 가 보낼 값을 HTML 폼으로 (보내지 않는다)
        /// </summary>
        public string ViewProd(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPostUrl, string sPname, string sBrand, string sSku, string sNationPg, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCateProd, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSpriceASize, string sLrpriceA, string sSrpriceA, string ssSpriceSize, string sSchPriceYesS, string sSchPriceYesA, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sColorInfoBZinc, string sStill, string sSizeInfo, string sSizeInfoP, string sBrandName, string sSameZimgYes, string sMakerName, string sMDID, bool bDataStockMallYes, bool bAddTransYes)
        {
            // Builds exactly the same collection as TransPostProd, but only renders it through
            // GetForm, so nothing reaches the product server.
            return postform.GetForm(sPostUrl, GetProdValues(sAddNum, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sPostUrl, sPname, sBrand, sSku, sNationPg, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCateProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sColorInfoBZinc, sStill, sSizeInfo, sSizeInfoP, sBrandName, sSameZimgYes, sMakerName, sMDID, bDataStockMallYes, bAddTransYes));
        }

        /// <summary>
        /// TransPostProd 이 보내고 ViewProd 가 보여 주는 값
        /// </summary>
        private NameValueCollection GetProdValues(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPostUrl, string sPname, string sBrand, string sSku, string sNationPg, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCateProd, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSpriceASize, string sLrpriceA, string sSrpriceA, string ssSpriceSize, string sSchPriceYesS, string sSchPriceYesA, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sColorInfoBZinc, string sStill, string sSizeInfo, string sSizeInfoP, string sBrandName, string sSameZimgYes, string sMakerName, string sMDID, bool bDataStockMallYes, bool bAddTransYes)
        {
            // Every single quote in the story becomes "^", and a null story becomes empty, before
            // it is added. For example, "it's new" is posted as "it^s new". Because this reassigns
            // sStory, the Story field below carries the replaced text.
            sStory = (sStory ?? string.Empty).Replace("'", "^");
            NameValueCollection nvc = new NameValueCollection();
            // ProdKind=PROD comes first and only for a data-stock mall; for any other mall the key
            // is missing from the post, not sent empty.
            if (bDataStockMallYes) nvc.Add("ProdKind", "PROD");
            // Each value from here falls back to the empty string, so these keys are always
            // present even when the caller passes null.
            nvc.Add("AddNum", sAddNum ?? string.Empty);
            nvc.Add("CustID", sLoginID ?? string.Empty);
            nvc.Add("MallKind", sMallKind ?? string.Empty);
            nvc.Add("MallID", sMallID ?? string.Empty);
            nvc.Add("ServiceID", sServiceID ?? string.Empty);
            nvc.Add("ProdInc", sProdInc ?? string.Empty);
            nvc.Add("Pname", sPname ?? string.Empty);
            nvc.Add("Brand", sBrand ?? string.Empty);
            nvc.Add("Sku", sSku ?? string.Empty);
            // Some posted names differ from their parameters: sNationPg goes as Nation,
            // ssSpriceSize as SpriceSize and sStill as StillInfo. A change on the receiving side
            // must follow these posted names.
            nvc.Add("Nation", sNationPg ?? string.Empty);
            nvc.Add("Maker", sMaker ?? string.Empty);
            nvc.Add("Ccode1", sCcode1 ?? string.Empty);
            nvc.Add("Ccode2", sCcode2 ?? string.Empty);
            nvc.Add("Ccode3", sCcode3 ?? string.Empty);
            nvc.Add("Ccode4", sCcode4 ?? string.Empty);
            nvc.Add("CateProd", sCateProd ?? string.Empty);
            nvc.Add("Lprice", sLprice ?? string.Empty);
            nvc.Add("Sprice", sSprice ?? string.Empty);
            nvc.Add("Purl", sPurl ?? string.Empty);
            nvc.Add("Pimg", sPimg ?? string.Empty);
            nvc.Add("PimgP", sPimgP ?? string.Empty);
            nvc.Add("PimgD", sPimgD ?? string.Empty);
            nvc.Add("LogoImg", sLogoImg ?? string.Empty);
            nvc.Add("Stock", sStock ?? string.Empty);
            nvc.Add("Story", sStory ?? string.Empty);
            nvc.Add("SpriceSize", ssSpriceSize ?? string.Empty);
            nvc.Add("ColorInfo", sColorInfo ?? string.Empty);
            nvc.Add("ColorInfoBZinc", sColorInfoBZinc ?? string.Empty);
            nvc.Add("StillInfo", sStill ?? string.Empty);
            nvc.Add("SizeInfo", sSizeInfo ?? string.Empty);
            nvc.Add("SizeInfoP", sSizeInfoP ?? string.Empty);
            nvc.Add("BrandName", sBrandName ?? string.Empty);
            nvc.Add("SameZimgYes", sSameZimgYes ?? string.Empty);
            nvc.Add("MakerName", sMakerName ?? string.Empty);
            nvc.Add("MDID", sMDID ?? string.Empty);
            // When PriceMall() is false, none of the keys from LpriceP to Profit are added. This
            // includes Weight, the exchange rate and the shipping, customs and profit values, so
            // such a post carries only list and sale prices (Lprice, Sprice) and the option price
            // text.
            if (settingyes.PriceMall())
            {
                // Inside the block the same null-to-empty rule holds, so when PriceMall() is true
                // every price key is present, even with no value.
                nvc.Add("LpriceP", sLpriceP ?? string.Empty);
                nvc.Add("SpriceP", sSpriceP ?? string.Empty);
                nvc.Add("Lrprice", sLrprice ?? string.Empty);
                nvc.Add("Srprice", sSrprice ?? string.Empty);
                nvc.Add("SpriceASize", sSpriceASize ?? string.Empty);
                nvc.Add("LrpriceA", sLrpriceA ?? string.Empty);
                nvc.Add("SrpriceA", sSrpriceA ?? string.Empty);
                nvc.Add("SchPriceYesS", sSchPriceYesS ?? string.Empty);
                nvc.Add("SchPriceYesA", sSchPriceYesA ?? string.Empty);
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
            }
            // The collection keeps its keys in the order they were added, and each key is added
            // once, so every key has exactly one value.
            return nvc;
        }
    }
}

