/*
 * Builds one set of form fields for a product sent to an "add" shopping mall, then either posts it
 * to a given address or shows it as an editable HTML form. TransPostProd and ViewProd pass their
 * arguments to GetAddData, which maps them onto fixed field names in a fixed order. After that the
 * two differ: TransPostProd does a UTF-8 form POST and returns the response text, while ViewProd
 * builds HTML whose form posts to the same address. A per-instance settings object decides whether
 * a product-kind field is included, and HtmlText escapes the values written into the preview.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드 쇼핑몰 상품전송: 애드번호별 전송주소(cscAddSettingCust / cscAddXSettingCust)로 상품을 보낸다(TransPostProd),
    /// 보낼 값을 HTML 폼으로 보여준다(ViewProd)
    /// </summary>
    class cscAddTrans
    {
        /// <summary>
        /// Read only in GetAddData, where it decides whether the ProdKind field is added to the
        /// field set.
        /// </summary>
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();

        /// <summary>
        /// 애드 쇼핑몰 응답을 돌려준다. 주소가 없으면(http 가 아니면) 보내지 않고 빈값,
        /// 전송실패는 "TRANS-PROD-UPLOAD-ERROR:" + 오류내용
        /// </summary>
        public string TransPostProd(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sAddMallSite, string sPname, string sBrand, string sSku, string sNation, string sNationTrans, string sMaker,
            string sCcode1Add, string sCcode2Add, string sCcode3Add, string sCcode4Add, string sCorign, string sAddEtc1, string sAddEtc2,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin,
            string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight,
            string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSellerID, string sStockMsg, string sOutMsg,
            string sMDID, string sBrandPass, string sMasterBrandID, string sSameZimgYes, string sMallProdInc,
            string sLrpriceView, string sSrpriceView, string sSpriceTcolor1View, string sTransEtc1, string sTransEtc2,
            bool bDataStockMallYes, bool bPriceCalViewYes, string sAddKind)
        {
            // Field names come from GetAddData, not from these parameter names, so a changed key
            // there changes what the mall receives.
            NameValueCollection data = GetAddData(sAddNum, sLoginID, sMallKind, sMallID, sServiceID, sProdInc,
                sPname, sBrand, sSku, sNationTrans, sMaker, sCcode1Add, sCcode2Add, sCcode3Add, sCcode4Add, sCorign, sAddEtc1, sAddEtc2,
                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP,
                sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sSellerID, sStockMsg, sOutMsg,
                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes, sMallProdInc,
                sLrpriceView, sSrpriceView, sSpriceTcolor1View, sTransEtc1, sTransEtc2, bDataStockMallYes, sAddKind);

            // Stays empty when no send is attempted, so an empty result can mean either "no
            // address" or an empty response body.
            string sResult = string.Empty;
            // Any address that contains "http" anywhere counts as sendable. For example, "" or
            // "none" returns "" without a request. A null address throws here, before anything is
            // sent.
            if (sAddMallSite.IndexOf("http") > -1)
            {
                WebClient wc = new WebClient();
                // Sets the encoding that UploadValues uses for the form values, so non-ASCII names
                // such as Korean product titles are sent as UTF-8 bytes.
                wc.Encoding = Encoding.UTF8;
                try
                {
                    // UploadValues sends the collection as an application/x-www-form-urlencoded
                    // body and blocks until the whole response has arrived.
                    byte[] abResponse = wc.UploadValues(sAddMallSite, "POST", data);
                    // Decodes the reply as UTF-8 whatever charset the server declares.
                    sResult = Encoding.UTF8.GetString(abResponse);
                }
                catch (Exception ex)
                {
                    // Network and HTTP errors become a return value rather than an exception, so
                    // callers must check for this prefix to tell a failure from a mall reply.
                    sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.Message;
                }
            }
            return sResult;
        }

        /// <summary>
        /// 애드 쇼핑몰로 보낼 값을 HTML 폼으로 만든다 (보내지 않음)
        /// </summary>
        public string ViewProd(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sAddMallSite, string sPname, string sBrand, string sSku, string sNation, string sNationTrans, string sMaker,
            string sCcode1Add, string sCcode2Add, string sCcode3Add, string sCcode4Add, string sCorign,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin,
            string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight,
            string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSellerID, string sStockMsg, string sOutMsg,
            string sMDID, string sBrandPass, string sMasterBrandID, string sSameZimgYes, string sMallProdInc,
            string sLrpriceView, string sSrpriceView, string sSpriceTcolor1View, string sTransEtc1, string sTransEtc2, string sViewEtc,
            bool bDataStockMallYes, bool bPriceCalViewYes, string sAddKind)
        {
            // The preview has no AddEtc values, so those two fields always appear empty in the
            // generated form.
            NameValueCollection data = GetAddData(sAddNum, sLoginID, sMallKind, sMallID, sServiceID, sProdInc,
                sPname, sBrand, sSku, sNationTrans, sMaker, sCcode1Add, sCcode2Add, sCcode3Add, sCcode4Add, sCorign, string.Empty, string.Empty,
                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP,
                sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sSellerID, sStockMsg, sOutMsg,
                sMDID, sBrandPass, sMasterBrandID, sSameZimgYes, sMallProdInc,
                sLrpriceView, sSrpriceView, sSpriceTcolor1View, sTransEtc1, sTransEtc2, bDataStockMallYes, sAddKind);

            StringBuilder sbView = new StringBuilder();
            // The address and the shown codes are escaped, so a quote in the address cannot end
            // the action attribute early. The form opens in a new window when submitted.
            sbView.AppendLine("상품코드:" + HtmlText(sMallKind) + " : " + HtmlText(sMallID) + " : " + HtmlText(sProdInc) + "  \n요청:" + HtmlText(sAddKind) + "\n<form action='" + HtmlText(sAddMallSite) + "' method='post' name='MyForm' target=_blank><br>");
            // AllKeys keeps the order in which GetAddData added the keys. Each key is added once,
            // so data[sKey] yields a single value rather than a comma-joined list.
            foreach (string sKey in data.AllKeys)
            {
                // Plain text inputs let a person edit any value before pressing the submit button.
                sbView.AppendLine("<input type='text' name='" + sKey + "' value= '" + HtmlText(data[sKey]) + "'><br>");
            }
            sbView.AppendLine("<input type='submit' value='전송하기'><br>");
            sbView.AppendLine("</form>");
            return sbView.ToString();
        }

        /// <summary>
        /// 애드 전송필드: 분류는 애드 매핑분류, 결과가격(Lrprice/Srprice/SrpriceMin)은 애드가격이 적용된 값,
        /// 옵션목록은 호출한 쪽이 고른 가격 붙은 목록(SizeInfoP)
        /// </summary>
        private NameValueCollection GetAddData(string sAddNum, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sPname, string sBrand, string sSku, string sNationTrans, string sMaker,
            string sCcode1Add, string sCcode2Add, string sCcode3Add, string sCcode4Add, string sCorign, string sAddEtc1, string sAddEtc2,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP,
            string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight,
            string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSellerID, string sStockMsg, string sOutMsg,
            string sMDID, string sBrandPass, string sMasterBrandID, string sSameZimgYes, string sMallProdInc,
            string sLrpriceView, string sSrpriceView, string sSpriceTcolor1View, string sTransEtc1, string sTransEtc2,
            bool bDataStockMallYes, string sAddKind)
        {
            // Keys must stay unique, because a repeated Add would join values with commas in
            // ViewProd and send duplicate fields in the POST.
            NameValueCollection data = new NameValueCollection();
            data.Add("AddNum", sAddNum);
            data.Add("AddKind", sAddKind);
            // The login ID is sent under the name CustID.
            data.Add("CustID", sLoginID);
            data.Add("BrandPass", sBrandPass);
            data.Add("ProdInc", sProdInc);
            // When the setting is off, ProdKind is left out entirely rather than sent empty, so
            // the number of fields depends on configuration.
            if (datasetting.DataStockMallYes())
            {
                data.Add("ProdKind", bDataStockMallYes ? "DATA" : "PROD");
            }
            data.Add("MallKind", sMallKind);
            data.Add("MallID", sMallID);
            data.Add("ServiceID", sServiceID);
            data.Add("SellerID", sSellerID);
            data.Add("MallProdInc", sMallProdInc);
            data.Add("Pname", sPname);
            data.Add("Brand", sBrand);
            data.Add("MasterBrandID", sMasterBrandID);
            data.Add("Sku", sSku);
            // The mall receives the translated nation value under the name Nation.
            data.Add("Nation", sNationTrans);
            data.Add("Maker", sMaker);
            data.Add("Ccode1", sCcode1Add);
            data.Add("Ccode2", sCcode2Add);
            data.Add("Ccode3", sCcode3Add);
            data.Add("Ccode4", sCcode4Add);
            // The value passed as the original category goes out under the name Depth.
            data.Add("Depth", sCorign);
            data.Add("AddEtc1", sAddEtc1);
            data.Add("AddEtc2", sAddEtc2);
            data.Add("Lprice", sLprice);
            data.Add("Sprice", sSprice);
            data.Add("Purl", sPurl);
            // Each "^" is turned back into an apostrophe, e.g. "a^b.jpg" becomes "a'b.jpg". A null
            // image string throws here. The same applies to PimgP and PimgD below.
            data.Add("Pimg", sPimg.Replace("^", "'"));
            data.Add("PimgP", sPimgP.Replace("^", "'"));
            data.Add("PimgD", sPimgD.Replace("^", "'"));
            data.Add("LogoImg", sLogoImg);
            data.Add("Stock", sStock);
            data.Add("StockMsg", sStockMsg);
            data.Add("OutMsg", sOutMsg);
            data.Add("LpriceP", sLpriceP);
            data.Add("SpriceP", sSpriceP);
            // The result price fields take the "View" variants of their values. SrpriceMin is
            // filled from the Tcolor1 view price, not from a minimum-price argument.
            data.Add("Lrprice", sLrpriceView);
            data.Add("Srprice", sSrpriceView);
            data.Add("SrpriceMin", sSpriceTcolor1View);
            data.Add("Lsprice", sLsprice);
            data.Add("Ssprice", sSsprice);
            data.Add("ExchangeRate", sExchangeRate);
            data.Add("Shipping", sShipping);
            data.Add("Trate", sTrate);
            data.Add("Weight", sWeight);
            data.Add("DeliveryFee", sDeliveryFee);
            data.Add("Drate", sDrate);
            data.Add("Dadd", sDadd);
            data.Add("Krate", sKrate);
            data.Add("Kadd", sKadd);
            data.Add("Crate", sCrate);
            data.Add("CstdD", sCstdD);
            data.Add("CstdK", sCstdK);
            data.Add("CstdType", sCstdType);
            data.Add("Customs", sCustoms);
            data.Add("AddTax", sAddTax);
            data.Add("Prate", sPrate);
            data.Add("Profit", sProfit);
            data.Add("MDID", sMDID);
            data.Add("SameZimgYes", sSameZimgYes);
            data.Add("TransEtc1", sTransEtc1);
            data.Add("TransEtc2", sTransEtc2);
            data.Add("Story", sStory);
            data.Add("ColorInfo", sColorInfo);
            data.Add("StillInfo", sStillInfo);
            // SizeInfo carries the option list with prices attached (SizeInfoP), not the plain
            // size list.
            data.Add("SizeInfo", sSizeInfoP);
            return data;
        }

        private static string HtmlText(string value)
        {
            // Null becomes an empty string before encoding, so the preview never shows "null".
            // Characters such as <, & and ' are escaped, e.g. "a'b" becomes "a&#39;b".
            return WebUtility.HtmlEncode(value ?? string.Empty);
        }
    }
}
