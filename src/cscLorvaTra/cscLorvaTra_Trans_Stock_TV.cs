using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// 로바트라 재고 전송 (TransPostStock) 과 전송값 보기 (ViewStock). 두 메서드는 같은 값을 만든다
    /// </summary>
    class cscLorvaTra_Trans_Stock_TV
    {
        cscSyncCommon.cscSyncCommonPostForm postform = new cscSyncCommon.cscSyncCommonPostForm();
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();

        /// <summary>
        /// 재고정보를 판매처 전송서버(sUrlSeller)에 POST. 가격은 몰가격 사용(PriceMall), bPrice, 재고 "1" 일 때만 보낸다
        /// </summary>
        public string TransPostStock(string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sUrlSeller, string sPinc, string sPurl, string sPimg, string sPimgP, string sPimgD, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sColorInfoSell, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSapriceMin, string sLrpriceAdd, string sSrpriceAdd, string sSapriceMinAdd, string sSaleYN, string sSaleYNMsg, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sMDID, bool bPrice, bool bAddTransYes)
        {
            NameValueCollection nvc = GetStockValues(sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sUrlSeller, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sMaker, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sColorInfoSell, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sMDID, bPrice, bAddTransYes);
            return postform.Post(sUrlSeller, nvc, "TRANS-STOCK-UPLOAD-ERROR:");
        }

        /// <summary>
        /// TransPostStock 이 보낼 값을 HTML 폼으로 (보내지 않는다)
        /// </summary>
        public string ViewStock(string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sUrlSeller, string sPinc, string sPurl, string sPimg, string sPimgP, string sPimgD, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sColorInfoSell, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSapriceMin, string sLrpriceAdd, string sSrpriceAdd, string sSapriceMinAdd, string sSaleYN, string sSaleYNMsg, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sMDID, bool bPrice, bool bAddTransYes)
        {
            return postform.GetForm(sUrlSeller, GetStockValues(sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sUrlSeller, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sMaker, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sColorInfoSell, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sMDID, bPrice, bAddTransYes));
        }

        /// <summary>
        /// TransPostStock 이 보내고 ViewStock 가 보여 주는 값
        /// </summary>
        private NameValueCollection GetStockValues(string sCustID, string sMallKind, string sMallID, string sServiceID, string sPcodeCM, string sProdInc, string sUrlSeller, string sPinc, string sPurl, string sPimg, string sPimgP, string sPimgD, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sLprice, string sSprice, string sLpriceL, string sSpriceL, string sLpriceChange, string sSpriceChange, string sLogoImg, string sStory, string sStock, string sStockL, string sStockChange, string sStockMsg, string sOutMsg, string sColorCnt, string sSizeCnt, string sStillCnt, string sColorInfo, string sColorInfoSell, string sSizeInfo, string sSizeInfoP, string sStillInfo, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSapriceMin, string sLrpriceAdd, string sSrpriceAdd, string sSapriceMinAdd, string sSaleYN, string sSaleYNMsg, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sUserIdP, string sColorInfoZimg1Same, string sCommuCodeP, string sMDID, bool bPrice, bool bAddTransYes)
        {
            sStory = (sStory ?? string.Empty).Replace("'", "^");
            if (sProdInc.Length < 1 || sProdInc.Equals("0")) sProdInc = sPcodeCM;
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("CustID", sCustID ?? string.Empty);
            nvc.Add("MallKind", sMallKind ?? string.Empty);
            nvc.Add("MallID", sMallID ?? string.Empty);
            nvc.Add("ServiceID", sServiceID ?? string.Empty);
            nvc.Add("Pcode", sPcodeCM ?? string.Empty);
            nvc.Add("ProdInc", sProdInc ?? string.Empty);
            nvc.Add("Pinc", sPinc ?? string.Empty);
            nvc.Add("Purl", sPurl ?? string.Empty);
            nvc.Add("Pimg", sPimg ?? string.Empty);
            nvc.Add("PimgP", sPimgP ?? string.Empty);
            nvc.Add("PimgD", sPimgD ?? string.Empty);
            nvc.Add("Pname", sPname ?? string.Empty);
            nvc.Add("Brand", sBrand ?? string.Empty);
            nvc.Add("Sku", sSku ?? string.Empty);
            nvc.Add("Nation", sNation ?? string.Empty);
            nvc.Add("Maker", sMaker ?? string.Empty);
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
            nvc.Add("ColorStockSell", sColorInfoSell ?? string.Empty);
            nvc.Add("SizeStock", sSizeInfo ?? string.Empty);
            nvc.Add("SizeStockP", sSizeInfoP ?? string.Empty);
            nvc.Add("StillStock", sStillInfo ?? string.Empty);
            nvc.Add("SaleYN", sSaleYN ?? string.Empty);
            nvc.Add("SaleYNMsg", sSaleYNMsg ?? string.Empty);
            nvc.Add("UserIdP", sUserIdP ?? string.Empty);
            nvc.Add("ColorInfoZimg1Same", sColorInfoZimg1Same ?? string.Empty);
            nvc.Add("CommuCodeP", sCommuCodeP ?? string.Empty);
            nvc.Add("MDID", sMDID ?? string.Empty);
            if (settingyes.PriceMall() && bPrice && sStock.Equals("1"))
            {
                nvc.Add("LpriceP", sLpriceP ?? string.Empty);
                nvc.Add("SpriceP", sSpriceP ?? string.Empty);
                nvc.Add("Lrprice", sLrprice ?? string.Empty);
                nvc.Add("Srprice", sSrprice ?? string.Empty);
                nvc.Add("SapriceMin", sSapriceMin ?? string.Empty);
                nvc.Add("LrpriceAdd", sLrpriceAdd ?? string.Empty);
                nvc.Add("SrpriceAdd", sSrpriceAdd ?? string.Empty);
                nvc.Add("SapriceMinAdd", sSapriceMinAdd ?? string.Empty);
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
            return nvc;
        }
    }
}

