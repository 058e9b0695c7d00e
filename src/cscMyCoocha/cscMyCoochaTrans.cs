/*
 * Posts one product's full field set as a form to a configured URL, and builds a matching HTML
 * form for viewing the same request. TransPostProd and ViewProd take the same parameter list and
 * make the same two adjustments. First, the image fields pass through GetPimgArrange. Second, when
 * bAddTransYes is true and AddPriceArrangeYes("1") holds, the added-price values replace the
 * regular ones under the Lrprice, Srprice and SrpriceMin names. TransPostProd posts only when the
 * test URL contains "http", and returns the response as ASCII text, an error text or an empty
 * string. ViewProd sends nothing; it encodes each value into an input element of a form aimed at
 * the same URL.
 */
using System;
using System.Text;

namespace WelraLix.cscMyCoocha
{
    class cscMyCoochaTrans
    {
        /// <summary>
        /// Supplies AddPriceArrangeYes, which decides whether the added-price fields replace the
        /// regular price fields.
        /// </summary>
        WelraLix.cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();

        cscMyCoochaSetting market_coochasetting = new cscMyCoochaSetting();

        /// <summary>
        /// Called with the product number to produce the customer URL value.
        /// </summary>
        cscMyCoochaCustPurl mycoochacustpurl = new cscMyCoochaCustPurl();

        /// <summary>
        /// Provides GetPimgArrange, which may rewrite the three image values for a mall before they
        /// are sent or shown.
        /// </summary>
        cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTrans.cscSyncTransCommonSetting();

        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();

        /// <summary>
        /// Source of the value sent as CosVer.
        /// </summary>
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

        /// <summary>
        /// Each named value is added to a form collection and posted once. sSizeInfo is taken but
        /// not sent; SizeInfo carries sSizeInfoP. sSku is sent three times, and sLaprice, sSaprice,
        /// sSapriceMin, sAddValue and sRateValue are used only on the added-price branch.
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID,
                            string sProdInc, string sPname, string sBrand, string sSku, string sNation, string sMaker,
                            string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4,
                            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
                            string sLpriceP, string sSpriceP,
                            string sLrprice, string sSrprice, string sSrpriceMin,
                            string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
                            string sLsprice, string sSsprice,
                            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee,
                            string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType,
                            string sCustoms, string sAddTax, string sPrate, string sProfit,
                            string sColorInfo,
                            string sStillInfo, string sSizeInfo, string sSizeInfoP,
                            string sMDID,
                            bool bAddTransYes
                            )
        {
            string sVersion = version.GetVersion();
            string sCustPurl = mycoochacustpurl.GetCustPurl(sProdInc);
            // Read on every call. A value without "http" makes the method skip the request and
            // return an empty string.
            string sTransTestUrl = market_coochasetting.GetTransTestUrl();//테스트 URL

            string sRtnResult = string.Empty;
            // Fixed at "1" and sent as Depth. ViewProd's form has no Depth field.
            string sDepth = "1"; //차수

            System.Net.WebClient client = new System.Net.WebClient();

            // NameValueCollection keeps insertion order, so the request body lists the fields in
            // the order they are added below.
            System.Collections.Specialized.NameValueCollection fieldcolection = new System.Collections.Specialized.NameValueCollection();

            fieldcolection.Add("CustID", sCustID);
            fieldcolection.Add("ProdInc", sProdInc);
            fieldcolection.Add("MallKind", sMallKind);
            fieldcolection.Add("MallID", sMallID);
            fieldcolection.Add("ServiceID", sServiceID);

            fieldcolection.Add("Pname", sPname);
            fieldcolection.Add("Brand", sBrand);
            // The same SKU value goes out under three names: ItemCode, Sku and SkuD.
            fieldcolection.Add("ItemCode", sSku);
            fieldcolection.Add("Sku", sSku);
            fieldcolection.Add("SkuD", sSku);
            fieldcolection.Add("Nation", sNation);
            fieldcolection.Add("Maker", sMaker);
            fieldcolection.Add("Lprice", sLprice);
            fieldcolection.Add("Sprice", sSprice);
            // The text values sCtxt1 to sCtxt4 are sent as Ccode1_Name to Ccode4_Name, paired by
            // number with the codes sent as Ccode1 to Ccode4.
            fieldcolection.Add("Ccode1_Name", sCtxt1);
            fieldcolection.Add("Ccode2_Name", sCtxt2);
            fieldcolection.Add("Ccode3_Name", sCtxt3);
            fieldcolection.Add("Ccode4_Name", sCtxt4);
            fieldcolection.Add("Ccode1", sCcode1);
            fieldcolection.Add("Ccode2", sCcode2);
            fieldcolection.Add("Ccode3", sCcode3);
            fieldcolection.Add("Ccode4", sCcode4);
            fieldcolection.Add("Depth", sDepth);
            // Named CustPurl in the request. ViewProd's form names the same value CustUrl.
            fieldcolection.Add("CustPurl", sCustPurl);
            fieldcolection.Add("Purl", sPurl);

            // Must run before the three image fields are added, because it may replace sPimg,
            // sPimgP and sPimgD through ref. The replaced values are the ones posted.
            synctranscommonsetting.GetPimgArrange(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);
            fieldcolection.Add("Pimg", sPimg);
            fieldcolection.Add("PimgP", sPimgP);
            fieldcolection.Add("PimgD", sPimgD);
            fieldcolection.Add("LogoImg", sLogoImg);
            fieldcolection.Add("Stock", sStock);
            // sStory must not be null. Only the exact lowercase "<br>" becomes "[br]", so "<BR>"
            // or "<br/>" pass through unchanged.
            sStory = sStory.Replace("<br>", "[br]");
            fieldcolection.Add("Story", sStory);
            fieldcolection.Add("ColorInfo", sColorInfo);
            fieldcolection.Add("StillInfo", sStillInfo);
            fieldcolection.Add("SizeInfo", sSizeInfoP); //원래사이즈중시에는 가격차수가 달라서 파싱해서 보내야 한다.
            fieldcolection.Add("MDID", sMDID);
            fieldcolection.Add("LpriceP", sLpriceP);
            fieldcolection.Add("SpriceP", sSpriceP);

            // AddPriceArrangeYes is consulted only when bAddTransYes is true. On this branch,
            // Laprice, Saprice and SapriceMin travel under the Lrprice, Srprice and SrpriceMin
            // names, together with AddValue and RateValue. Otherwise the regular r-prices go, and
            // AddValue and RateValue are left out entirely.
            if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
            {
                fieldcolection.Add("Lrprice", sLaprice);
                fieldcolection.Add("Srprice", sSaprice);
                fieldcolection.Add("SrpriceMin", sSapriceMin);
                fieldcolection.Add("AddValue", sAddValue);
                fieldcolection.Add("RateValue", sRateValue);
            }
            else
            {
                fieldcolection.Add("Lrprice", sLrprice);
                fieldcolection.Add("Srprice", sSrprice);
                fieldcolection.Add("SrpriceMin", sSrpriceMin);
            }


            fieldcolection.Add("Lsprice", sLsprice);
            fieldcolection.Add("Ssprice", sSsprice);
            fieldcolection.Add("ExchangeRate", sExchangeRate);
            fieldcolection.Add("Shipping", sShipping);
            fieldcolection.Add("Trate", sTrate);
            fieldcolection.Add("Weight", sWeight);
            fieldcolection.Add("DeliveryFee", sDeliveryFee);
            fieldcolection.Add("Drate", sDrate);
            fieldcolection.Add("Dadd", sDadd);
            fieldcolection.Add("Krate", sKrate);
            fieldcolection.Add("Kadd", sKadd);
            fieldcolection.Add("Crate", sCrate);
            fieldcolection.Add("CstdD", sCstdD);
            fieldcolection.Add("CstdK", sCstdK);
            fieldcolection.Add("CstdType", sCstdType);

            fieldcolection.Add("Customs", sCustoms);
            fieldcolection.Add("AddTax", sAddTax);
            fieldcolection.Add("Prate", sPrate);
            fieldcolection.Add("Profit", sProfit);

            fieldcolection.Add("CosVer", sVersion);


            // IndexOf is case-sensitive and matches anywhere in the string. A value beginning with
            // "https" passes, while one beginning with "HTTP" does not.
            if (sTransTestUrl.IndexOf("http") > -1)
            {
                try
                {
                    // UploadValues sends the collection as a form-urlencoded body with the given
                    // method and blocks until the response body arrives.
                    byte[] responsebytes = client.UploadValues(sTransTestUrl, "POST", fieldcolection);
                    // Decoded as ASCII, so any byte above 127 in the response, such as Korean
                    // text, comes back as "?".
                    sRtnResult = Encoding.ASCII.GetString(responsebytes);
                }
                catch (Exception ex)
                {
                    // A failure is returned as this prefix plus the full exception text instead of
                    // being thrown. Callers have to inspect the string to tell success from
                    // failure.
                    sRtnResult = "TRANS-TEST-RESULT:" + ex.ToString();
                }
            }

            return sRtnResult;
        }


        /// <summary>
        /// Returns markup for a form holding the same fields TransPostProd would post, without
        /// sending anything. Each value goes through HtmlValue, so a quote or angle bracket in a
        /// value is encoded rather than ending the single-quoted value attribute. The form differs
        /// from the request in three ways: no Depth field, CustUrl instead of CustPurl, and a
        /// different Story rewrite.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID,
                                            string sProdInc, string sPname, string sBrand, string sSku, string sNation, string sMaker,
                                            string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4,
                                            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
                                            string sLpriceP, string sSpriceP,
                                            string sLrprice, string sSrprice, string sSrpriceMin,
                                            string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
                                            string sLsprice, string sSsprice,
                                            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee,
                                            string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType,
                                            string sCustoms, string sAddTax, string sPrate, string sProfit,
                                            string sColorInfo,
                                            string sStillInfo, string sSizeInfo, string sSizeInfoP,
                                            string sMDID,
                                            bool bAddTransYes
                            )
        {
            string sVersion = version.GetVersion();
            string sCustPurl = mycoochacustpurl.GetCustPurl(sProdInc);
            string sTransTestUrl = market_coochasetting.GetTransTestUrl();//테스트 URL

            // The header shows kind, ID and product number separated by colons. It then opens a
            // form named MyForm that posts to the test URL in a new window.
            string sReturn = "상품코드:" + HtmlValue(sMallKind) + " : " + HtmlValue(sMallID) + " : " + HtmlValue(sProdInc) + "  \n요청:" + "\n<form action='" + HtmlValue(sTransTestUrl) + "' method='post' name='MyForm' target=_blank><br>\n";
            sReturn = sReturn + "<input type='text' name='CustID' value= '" + HtmlValue(sCustID) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='MallKind' value= '" + HtmlValue(sMallKind) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='MallID' value= '" + HtmlValue(sMallID) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='ServiceID' value= '" + HtmlValue(sServiceID) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='ProdInc' value= '" + HtmlValue(sProdInc) + "'><br>\n";

            sReturn = sReturn + "<input type='text' name='Pname' value= '" + HtmlValue(sPname) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Brand' value= '" + HtmlValue(sBrand) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='ItemCode' value= '" + HtmlValue(sSku) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Sku' value= '" + HtmlValue(sSku) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='SkuD' value= '" + HtmlValue(sSku) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Nation' value= '" + HtmlValue(sNation) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Maker' value= '" + HtmlValue(sMaker) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Lprice' value= '" + HtmlValue(sLprice) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Sprice' value= '" + HtmlValue(sSprice) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode1_Name' value= '" + HtmlValue(sCtxt1) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode2_Name' value= '" + HtmlValue(sCtxt2) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode3_Name' value= '" + HtmlValue(sCtxt3) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode4_Name' value= '" + HtmlValue(sCtxt4) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode1' value= '" + HtmlValue(sCcode1) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode2' value= '" + HtmlValue(sCcode2) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode3' value= '" + HtmlValue(sCcode3) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ccode4' value= '" + HtmlValue(sCcode4) + "'><br>\n";
            // Named CustUrl here, while TransPostProd posts the same value as CustPurl. Submitting
            // this form therefore sends a different field name.
            sReturn = sReturn + "<input type='text' name='CustUrl' value= '" + HtmlValue(sCustPurl) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Purl' value= '" + HtmlValue(sPurl) + "'><br>\n";
            // Same image adjustment as in TransPostProd, so the shown image values match what
            // would be posted.
            synctranscommonsetting.GetPimgArrange(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);
            sReturn = sReturn + "<input type='text' name='Pimg' value= '" + HtmlValue(sPimg) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='PimgP' value= '" + HtmlValue(sPimgP) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='PimgD' value= '" + HtmlValue(sPimgD) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='LogoImg' value= '" + HtmlValue(sLogoImg) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Stock' value= '" + HtmlValue(sStock) + "'><br>\n";
            // Apostrophes become "*" before encoding, and "<br>" is left as is, so the encoding
            // displays it literally. The POST instead keeps apostrophes and turns "<br>" into
            // "[br]". sStory must not be null here: Replace runs before HtmlValue's null handling.
            sReturn = sReturn + "<input type='text' name='Story' value= '" + HtmlValue(sStory.Replace("'", "*")) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='LpriceP' value= '" + HtmlValue(sLpriceP) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='SpriceP' value= '" + HtmlValue(sSpriceP) + "'><br>\n";

            // Same branch rule as in TransPostProd, so the form shows whichever price set would be
            // posted.
            if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
            {
                sReturn = sReturn + "<input type='text' name='Lrprice' value= '" + HtmlValue(sLaprice) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='Srprice' value= '" + HtmlValue(sSaprice) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='SrpriceMin' value= '" + HtmlValue(sSapriceMin) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='AddValue' value= '" + HtmlValue(sAddValue) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='RateValue' value= '" + HtmlValue(sRateValue) + "'><br>\n";
            }
            else
            {
                sReturn = sReturn + "<input type='text' name='Lrprice' value= '" + HtmlValue(sLrprice) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='Srprice' value= '" + HtmlValue(sSrprice) + "'><br>\n";
                sReturn = sReturn + "<input type='text' name='SrpriceMin' value= '" + HtmlValue(sSrpriceMin) + "'><br>\n";
            }

            sReturn = sReturn + "<input type='text' name='Lsprice' value= '" + HtmlValue(sLsprice) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Ssprice' value= '" + HtmlValue(sSsprice) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='ExchangeRate' value= '" + HtmlValue(sExchangeRate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Shipping' value= '" + HtmlValue(sShipping) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Trate' value= '" + HtmlValue(sTrate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Weight' value= '" + HtmlValue(sWeight) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='DeliveryFee' value= '" + HtmlValue(sDeliveryFee) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Drate' value= '" + HtmlValue(sDrate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Dadd' value= '" + HtmlValue(sDadd) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Krate' value= '" + HtmlValue(sKrate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Kadd' value= '" + HtmlValue(sKadd) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Crate' value= '" + HtmlValue(sCrate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='CstdD' value= '" + HtmlValue(sCstdD) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='CstdK' value= '" + HtmlValue(sCstdK) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='CstdType' value= '" + HtmlValue(sCstdType) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Customs' value= '" + HtmlValue(sCustoms) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='AddTax' value= '" + HtmlValue(sAddTax) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Prate' value= '" + HtmlValue(sPrate) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='Profit' value= '" + HtmlValue(sProfit) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='ColorInfo' value= '" + HtmlValue(sColorInfo) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='StillInfo' value= '" + HtmlValue(sStillInfo) + "'><br>\n";
            // Shows sSizeInfoP, the same value the request sends as SizeInfo.
            sReturn = sReturn + "<input type='text' name='SizeInfo' value= '" + HtmlValue(sSizeInfoP) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='CosVer' value= '" + HtmlValue(sVersion) + "'><br>\n";
            sReturn = sReturn + "<input type='text' name='MDID' value= '" + HtmlValue(sMDID) + "'><br>\n";

            // Submitting sends the form through the browser to the URL in the form's action
            // attribute.
            sReturn += "<input type='submit' value='전송하기'><br>";
            sReturn += "</form>";

            return sReturn;
        }

        /// <summary>
        /// Turns null into an empty string before encoding, so a missing value renders as value=''
        /// without throwing. For example, "Tom's &amp; Co" becomes "Tom&amp;#39;s &amp;amp; Co".
        /// </summary>
        private static string HtmlValue(string sValue)
        {
            return System.Net.WebUtility.HtmlEncode(sValue ?? string.Empty);
        }


    }
}
