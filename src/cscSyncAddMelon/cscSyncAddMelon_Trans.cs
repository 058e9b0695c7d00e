/*
 * Turns one product's values into a single form-field collection through GetFields, then either
 * posts it to the address in the AddMelonUrlProd app setting (TransPostProd) or renders the same
 * fields as an HTML form to check and send by hand (ViewProd). Both public methods take the same
 * parameter list and hand it unchanged to GetFields. A new field therefore has to be added to
 * GetFields and to both signatures. The address is read from configuration on every call, and no
 * state is kept between calls.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;

namespace WelraLix.cscSyncAddMelon
{
    /// <summary>
    /// 멜론센터 추가 전송: posts a product to the Melon center's product address (App.config
    /// AddMelonUrlProd), or shows the post as a form to send by hand.
    /// </summary>
    class cscSyncAddMelon_Trans
    {
        /// <summary>
        /// Posts the product (form-urlencoded, UTF-8) and returns the reply; "" without an http
        /// address, "TRANS-PROD-UPLOAD-ERROR:" and the error when the post fails.
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sMDID, bool bDataStockMallYes)
        {
            // GetTransUrlProd turns a missing key into "", so sUrl is never null here.
            string sUrl = GetTransUrlProd();
            if (sUrl.IndexOf("http") < 0)
            {
                // An empty result means "not configured". A failed post returns the error prefix
                // instead, so callers can tell the two cases apart.
                return string.Empty;
            }
            // The fields are built only after the address check, so an unconfigured call does no
            // work.
            NameValueCollection nvc = GetFields(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sStillInfo, sSizeInfo, sMDID, bDataStockMallYes);
            string sResult;
            try
            {
                // The using block disposes the WebClient after this single upload.
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // UploadValues sends the collection as application/x-www-form-urlencoded,
                    // blocks until the server answers, and returns the raw reply bytes.
                    byte[] abReply = wc.UploadValues(sUrl, "POST", nvc);
                    // The reply is decoded as UTF-8 whatever charset the server declares.
                    sResult = Encoding.UTF8.GetString(abReply);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the upload, including an HTTP error status that WebClient
                // raises as WebException, becomes this marker plus the full exception text. The
                // method does not throw from the upload, so callers must check the returned string
                // for the prefix.
                sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
            }
            return sResult;
        }

        /// <summary>
        /// The same fields as TransPostProd as an HTML form posting to the Melon address; nothing
        /// is sent.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sMDID, bool bDataStockMallYes)
        {
            // Uses the same GetFields call as TransPostProd, so the form shows exactly what a post
            // would send.
            NameValueCollection nvc = GetFields(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory, sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sStillInfo, sSizeInfo, sMDID, bDataStockMallYes);
            StringBuilder sb = new StringBuilder();
            // The header line is plain text and is not HTML-encoded, unlike the form values below.
            sb.Append("상품코드:" + sMallKind + " : " + sMallID + " : " + sProdInc + "  \n요청:\n");
            // ViewProd does no "http" check, so a missing setting still yields a form whose action
            // is empty. target=_blank opens the submission in a new window.
            sb.Append("<form action='" + WebUtility.HtmlEncode(GetTransUrlProd()) + "' method='post' name='MyForm' target=_blank><br>\n");
            // AllKeys returns the keys in the order GetFields added them, so the inputs appear in
            // that order.
            foreach (string sKey in nvc.AllKeys)
            {
                // Values are HTML-encoded so a quote in a value cannot end the single-quoted
                // attribute. Keys are not encoded; they are the fixed names from GetFields.
                sb.Append(sKey + " : <input type='text' name='" + sKey + "' value='" + WebUtility.HtmlEncode(nvc[sKey]) + "'><br>\n");
            }
            sb.Append("<input type='submit' value='전송'></form>");
            return sb.ToString();
        }

        /// <summary>
        /// The null-coalesce lets callers run IndexOf or HtmlEncode on the result without a null
        /// check.
        /// </summary>
        private string GetTransUrlProd()
        {
            return ConfigurationManager.AppSettings["AddMelonUrlProd"] ?? string.Empty;
        }

        private NameValueCollection GetFields(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCate, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sMDID, bool bDataStockMallYes)
        {
            // Each key is added exactly once, so every key holds a single value.
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("CustID", sCustID);
            // ProdKind is the only field not copied straight from a parameter: true gives "DATA"
            // and false gives "PROD".
            nvc.Add("ProdKind", bDataStockMallYes ? "DATA" : "PROD");
            nvc.Add("MallKind", sMallKind);
            nvc.Add("MallID", sMallID);
            nvc.Add("ServiceID", sServiceID);
            nvc.Add("ProdInc", sProdInc);
            nvc.Add("Pname", sPname);
            nvc.Add("Brand", sBrand);
            nvc.Add("Sku", sSku);
            nvc.Add("Nation", sNation);
            nvc.Add("Maker", sMaker);
            nvc.Add("Ccode1", sCcode1);
            nvc.Add("Ccode2", sCcode2);
            nvc.Add("Ccode3", sCcode3);
            nvc.Add("Ccode4", sCcode4);
            nvc.Add("Cate", sCate);
            nvc.Add("Lprice", sLprice);
            nvc.Add("Sprice", sSprice);
            nvc.Add("Purl", sPurl);
            nvc.Add("Pimg", sPimg);
            nvc.Add("PimgP", sPimgP);
            nvc.Add("PimgD", sPimgD);
            nvc.Add("LogoImg", sLogoImg);
            nvc.Add("Stock", sStock);
            nvc.Add("Story", sStory);
            nvc.Add("LpriceP", sLpriceP);
            nvc.Add("SpriceP", sSpriceP);
            nvc.Add("Lrprice", sLrprice);
            nvc.Add("Srprice", sSrprice);
            nvc.Add("Lsprice", sLsprice);
            nvc.Add("Ssprice", sSsprice);
            nvc.Add("ExchangeRate", sExchangeRate);
            nvc.Add("Shipping", sShipping);
            nvc.Add("Trate", sTrate);
            nvc.Add("Weight", sWeight);
            nvc.Add("DeliveryFee", sDeliveryFee);
            nvc.Add("Drate", sDrate);
            nvc.Add("Dadd", sDadd);
            nvc.Add("Krate", sKrate);
            nvc.Add("Kadd", sKadd);
            nvc.Add("Crate", sCrate);
            nvc.Add("CstdD", sCstdD);
            nvc.Add("CstdK", sCstdK);
            nvc.Add("CstdType", sCstdType);
            nvc.Add("Customs", sCustoms);
            nvc.Add("AddTax", sAddTax);
            nvc.Add("Prate", sPrate);
            nvc.Add("Profit", sProfit);
            nvc.Add("ColorInfo", sColorInfo);
            nvc.Add("StillInfo", sStillInfo);
            nvc.Add("SizeInfo", sSizeInfo);
            nvc.Add("MDID", sMDID);
            return nvc;
        }
    }
}
