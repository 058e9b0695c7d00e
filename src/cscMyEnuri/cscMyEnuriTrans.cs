/*
 * Sends one product's data to the Enuri endpoint, or renders the same data as an HTML form for
 * manual checking. TransPostProd collects the program version, CustPurl and endpoint, and fills a
 * NameValueCollection. It lets GetPimgArrange adjust the image values, picks either the
 * added-price set or the regular price set, and POSTs the result with WebClient. ViewProd walks
 * through nearly the same fields in the same order, but concatenates text inputs into a form
 * string and sends nothing. Both methods take all their data positionally as strings, so callers
 * must keep the long argument order exactly.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace WelraLix.cscMyEnuri
{
    class cscMyEnuriTrans
    {
        /// <summary>
        /// addsetting decides, together with the caller's flag, whether the added prices replace
        /// the regular ones.
        /// </summary>
        WelraLix.cscAdd.cscAddSetting addsetting = new WelraLix.cscAdd.cscAddSetting();
        WelraLix.cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new WelraLix.cscSyncTrans.cscSyncTransCommonSetting();
        WelraLix.cpy0Version.cscVersion version = new WelraLix.cpy0Version.cscVersion();
        WelraLix.cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();
        /// <summary>
        /// These helpers supply the endpoint and CustPurl that both methods below use.
        /// </summary>
        cscMyEnuriSetting market_enurisetting = new cscMyEnuriSetting();
        cscMyEnuriCustPurl myenuricustpurl = new cscMyEnuriCustPurl();
       
        /// <summary>
        /// Posts the product as form fields. It returns one of three things: the endpoint's reply,
        /// the text of any exception prefixed with 'TRANS-TEST-RESULT:', or an empty string when
        /// the endpoint lacks 'http'. Every value arrives as a string already formatted by the
        /// caller, and nothing is parsed or validated here.
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sPname, string sBrand, string sBrandID, string sSku, string sNation, string sMaker, string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4, string sCcode1, string sCcode2, string sCcode3, string sCcode4, 
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue, string sLsprice, string sSsprice,  string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD
            , string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sColorInfoX, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sMDID
            , bool bAddTransYes)
        {
            string sCosVer = version.GetVersion();

            string sCustPurl = myenuricustpurl.GetCustPurl(sProdInc);
            string sTransTestUrl = market_enurisetting.GetTransTestUrl();
           
            string sResult = string.Empty;
            // Depth is always sent as '1', however many of the four category codes are filled.
            string sDepthCnt = "1";

            System.Net.WebClient wc = new System.Net.WebClient();

            System.Collections.Specialized.NameValueCollection c = new System.Collections.Specialized.NameValueCollection();

            c.Add("CustID", sCustID);
            c.Add("ProdInc", sProdInc);
            c.Add("MallKind", sMallKind);
            c.Add("MallID", sMallID);
            c.Add("ServiceID", sServiceID);

            c.Add("Pname", sPname);
            c.Add("Brand", sBrand);
            c.Add("BrandID", sBrandID);
            // The single sSku value fills three keys: ItemCode, Sku and SkuD.
            c.Add("ItemCode", sSku);
            c.Add("Sku", sSku);
            c.Add("SkuD", sSku);
            c.Add("Nation", sNation);
            c.Add("Maker", sMaker);

            c.Add("Lprice", sLprice);
            c.Add("Sprice", sSprice);
            c.Add("Ccode1_Name", sCtxt1);
            c.Add("Ccode2_Name", sCtxt2);
            c.Add("Ccode3_Name", sCtxt3);
            c.Add("Ccode4_Name", sCtxt4);
            c.Add("Ccode1", sCcode1);
            c.Add("Ccode2", sCcode2);
            c.Add("Ccode3", sCcode3);
            c.Add("Ccode4", sCcode4);
            c.Add("Depth", sDepthCnt);

            // CustPurl is 'NOSET' unless the Pansy transfer kind and a '/link/' product URL are
            // both configured.
            c.Add("CustPurl", sCustPurl);
            c.Add("Purl", sPurl);

            // GetPimgArrange may rewrite the three image values by reference for this mall, so it
            // must run before they are added to the collection.
            synctranscommonsetting.GetPimgArrange(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);

            c.Add("Pimg", sPimg);
            c.Add("PimgP", sPimgP);
            c.Add("PimgD", sPimgD);

            c.Add("LogoImg", sLogoImg);
            c.Add("Stock", sStock);

            // Only the exact lowercase '<br>' is rewritten to '[br]'; forms such as '<BR>' or
            // '<br/>' pass through unchanged.
            sStory = sStory.Replace("<br>", "[br]");
            c.Add("Story", sStory);
            c.Add("ColorInfo", sColorInfo);
            c.Add("ColorInfoX", sColorInfoX);
            c.Add("StillInfo", sStillInfo);

            // The SizeInfo key carries sSizeInfoP, not sSizeInfo.
            c.Add("SizeInfo", sSizeInfoP);
            c.Add("MDID", sMDID);

            c.Add("LpriceP", sLpriceP);
            c.Add("SpriceP", sSpriceP);

            // The added prices are used only when both bAddTransYes and the add-price setting for
            // '1' are true. Because of short-circuit evaluation, the setting is not consulted at
            // all when the flag is false. Either way the keys stay Lrprice, Srprice and
            // SrpriceMin, so the receiver gets one set. Example: a true flag with the setting off
            // sends sLrprice, sSrprice and sSrpriceMin, and sends no AddValue or RateValue.
            if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
            {
                c.Add("Lrprice", sLaprice);
                c.Add("Srprice", sSaprice);
                c.Add("SrpriceMin", sSapriceMin);
                c.Add("AddValue", sAddValue);
                c.Add("RateValue", sRateValue);
            }
            else
            {
                c.Add("Lrprice", sLrprice);
                c.Add("Srprice", sSrprice);
                c.Add("SrpriceMin", sSrpriceMin);
            }

            c.Add("Lsprice", sLsprice);
            c.Add("Ssprice", sSsprice);

            c.Add("ExchangeRate", sExchangeRate);
            c.Add("Shipping", sShipping);
            c.Add("Trate", sTrate);
            c.Add("Weight", sWeight);
            c.Add("DeliveryFee", sDeliveryFee);
            c.Add("Drate", sDrate);
            c.Add("Dadd", sDadd);
            c.Add("Krate", sKrate);
            c.Add("Kadd", sKadd);
            c.Add("Crate", sCrate);
            c.Add("CstdD", sCstdD);
            c.Add("CstdK", sCstdK);
            c.Add("CstdType", sCstdType);
            c.Add("Customs", sCustoms);
            c.Add("AddTax", sAddTax);
            c.Add("Prate", sPrate);
            c.Add("Profit", sProfit);
            c.Add("CosVer", sCosVer);

            // When the URL has no 'http', the request is skipped and the method returns an empty
            // string.
            if (sTransTestUrl.IndexOf("http") > -1)
            {
                try
                {
                    // UploadValues sends the collection as a form-encoded POST and blocks until
                    // the reply arrives or fails.
                    byte[] resp = wc.UploadValues(sTransTestUrl, "POST", c);
                    // The reply bytes are decoded as ASCII, so any byte above 127 in the reply
                    // becomes '?'.
                    sResult = System.Text.Encoding.ASCII.GetString(resp);
                }
                catch (Exception exS)
                {
                    // Timeouts, connection failures and HTTP error statuses that WebClient raises
                    // as exceptions all become text here. Callers must inspect the returned string
                    // to tell success from failure.
                    sResult = "TRANS-TEST-RESULT:" + exS.ToString();
                }
            }

            return sResult;
        }
        /// <summary>
        /// Builds an HTML snippet without any network access. It starts with a plain-text header
        /// naming the mall kind, mall ID and ProdInc. Then comes a POST form aimed at the Enuri
        /// endpoint in a new window, with one text input per field and a submit button. Values are
        /// inserted raw inside single-quoted attributes. It runs the same GetPimgArrange call and
        /// the same price choice as TransPostProd, so the prices and images shown match what would
        /// be posted.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sPname, string sBrand, string sBrandID, string sSku, string sNation, string sMaker, string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD
            , string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sColorInfoX, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sMDID
            , bool bAddTransYes)
        {
            string sCosVer = version.GetVersion();

            string sCustPurl = myenuricustpurl.GetCustPurl(sProdInc);

            string sTransTestUrl = market_enurisetting.GetTransTestUrl();

            // The header uses '\n' line breaks before the form markup starts, so the header reads
            // as plain text ahead of the form.
            string sResult = "상품코드:" + sMallKind + " : " + sMallID + " : " + sProdInc + "  \n요청:\n<form action='" + sTransTestUrl + "' method='post' name='MyForm' target=_blank><br>\n";
            sResult = sResult + "<input type='text' name='CustID' value= '" + sCustID + "'><br>\n";
            sResult = sResult + "<input type='text' name='MallKind' value= '" + sMallKind + "'><br>\n";
            sResult = sResult + "<input type='text' name='MallID' value= '" + sMallID + "'><br>\n";
            sResult = sResult + "<input type='text' name='ServiceID' value= '" + sServiceID + "'><br>\n";

            sResult = sResult + "<input type='text' name='ProdInc' value= '" + sProdInc + "'><br>\n";

            sResult = sResult + "<input type='text' name='Pname' value= '" + sPname + "'><br>\n";
            sResult = sResult + "<input type='text' name='Brand' value= '" + sBrand + "'><br>\n";
            sResult = sResult + "<input type='text' name='BrandID' value= '" + sBrandID + "'><br>\n";
            sResult = sResult + "<input type='text' name='ItemCode' value= '" + sSku + "'><br>\n";
            sResult = sResult + "<input type='text' name='Sku' value= '" + sSku + "'><br>\n";
            sResult = sResult + "<input type='text' name='SkuD' value= '" + sSku + "'><br>\n";
            sResult = sResult + "<input type='text' name='Nation' value= '" + sNation + "'><br>\n";
            sResult = sResult + "<input type='text' name='Maker' value= '" + sMaker + "'><br>\n";
            
            sResult = sResult + "<input type='text' name='Lprice' value= '" + sLprice + "'><br>\n";
            sResult = sResult + "<input type='text' name='Sprice' value= '" + sSprice + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode1_Name' value= '" + sCtxt1 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode2_Name' value= '" + sCtxt2 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode3_Name' value= '" + sCtxt3 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode4_Name' value= '" + sCtxt4 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode1' value= '" + sCcode1 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode2' value= '" + sCcode2 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode3' value= '" + sCcode3 + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ccode4' value= '" + sCcode4 + "'><br>\n";

            // Here the link field is named CustUrl, whereas TransPostProd uses CustPurl. The form
            // also has no Depth input and leaves '<br>' in Story unchanged, so submitting it does
            // not reproduce the POST exactly.
            sResult = sResult + "<input type='text' name='CustUrl' value= '" + sCustPurl + "'><br>\n";
            sResult = sResult + "<input type='text' name='Purl' value= '" + sPurl + "'><br>\n";
            
            synctranscommonsetting.GetPimgArrange(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);

            sResult = sResult + "<input type='text' name='Pimg' value= '" + sPimg + "'><br>\n";
            sResult = sResult + "<input type='text' name='PimgP' value= '" + sPimgP + "'><br>\n";
            sResult = sResult + "<input type='text' name='PimgD' value= '" + sPimgD + "'><br>\n";
            sResult = sResult + "<input type='text' name='LogoImg' value= '" + sLogoImg + "'><br>\n";
            sResult = sResult + "<input type='text' name='Stock' value= '" + sStock + "'><br>\n";
            // Single quotes in Story become '*' so they do not end the single-quoted value
            // attribute. No other field gets this replacement.
            sResult = sResult + "<input type='text' name='Story' value= '" + sStory.Replace("'", "*") + "'><br>\n";
            sResult = sResult + "<input type='text' name='LpriceP' value= '" + sLpriceP + "'><br>\n";
            sResult = sResult + "<input type='text' name='SpriceP' value= '" + sSpriceP + "'><br>\n";
            
            
            // Same selection as in TransPostProd: both the flag and the setting must be true for
            // the added prices to appear.
            if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
            {
                sResult = sResult + "<input type='text' name='Lrprice' value= '" + sLaprice + "'><br>\n";
                sResult = sResult + "<input type='text' name='Srprice' value= '" + sSaprice + "'><br>\n";
                sResult = sResult + "<input type='text' name='SrpriceMin' value= '" + sSapriceMin + "'><br>\n";
                sResult = sResult + "<input type='text' name='AddValue' value= '" + sAddValue + "'><br>\n";
                sResult = sResult + "<input type='text' name='RateValue' value= '" + sRateValue + "'><br>\n";
            }
            else
            {
                sResult = sResult + "<input type='text' name='Lrprice' value= '" + sLrprice + "'><br>\n";
                sResult = sResult + "<input type='text' name='Srprice' value= '" + sSrprice + "'><br>\n";
                sResult = sResult + "<input type='text' name='SrpriceMin' value= '" + sSrpriceMin + "'><br>\n";
            }
           
            sResult = sResult + "<input type='text' name='Lsprice' value= '" + sLsprice + "'><br>\n";
            sResult = sResult + "<input type='text' name='Ssprice' value= '" + sSsprice + "'><br>\n";

            sResult = sResult + "<input type='text' name='ExchangeRate' value= '" + sExchangeRate + "'><br>\n";
            sResult = sResult + "<input type='text' name='Shipping' value= '" + sShipping + "'><br>\n";
            sResult = sResult + "<input type='text' name='Trate' value= '" + sTrate + "'><br>\n";
            sResult = sResult + "<input type='text' name='Weight' value= '" + sWeight + "'><br>\n";
            sResult = sResult + "<input type='text' name='DeliveryFee' value= '" + sDeliveryFee + "'><br>\n";
            sResult = sResult + "<input type='text' name='Drate' value= '" + sDrate + "'><br>\n";
            sResult = sResult + "<input type='text' name='Dadd' value= '" + sDadd + "'><br>\n";
            sResult = sResult + "<input type='text' name='Krate' value= '" + sKrate + "'><br>\n";
            sResult = sResult + "<input type='text' name='Kadd' value= '" + sKadd + "'><br>\n";
            sResult = sResult + "<input type='text' name='Crate' value= '" + sCrate + "'><br>\n";
            sResult = sResult + "<input type='text' name='CstdD' value= '" + sCstdD + "'><br>\n";
            sResult = sResult + "<input type='text' name='CstdK' value= '" + sCstdK + "'><br>\n";
            sResult = sResult + "<input type='text' name='CstdType' value= '" + sCstdType + "'><br>\n";
            sResult = sResult + "<input type='text' name='Customs' value= '" + sCustoms + "'><br>\n";
            sResult = sResult + "<input type='text' name='AddTax' value= '" + sAddTax + "'><br>\n";
            sResult = sResult + "<input type='text' name='Prate' value= '" + sPrate + "'><br>\n";
            sResult = sResult + "<input type='text' name='Profit' value= '" + sProfit + "'><br>\n";
            sResult = sResult + "<input type='text' name='ColorInfo' value= '" + sColorInfo + "'><br>\n";
            sResult = sResult + "<input type='text' name='ColorInfoX' value= '" + sColorInfoX + "'><br>\n";
            sResult = sResult + "<input type='text' name='StillInfo' value= '" + sStillInfo + "'><br>\n";
            // As in the POST, SizeInfo shows sSizeInfoP.
            sResult = sResult + "<input type='text' name='SizeInfo' value= '" + sSizeInfoP + "'><br>\n";
            sResult = sResult + "<input type='text' name='CosVer' value= '" + sCosVer + "'><br>\n";
            sResult = sResult + "<input type='text' name='MDID' value= '" + sMDID + "'><br>\n";

            sResult = sResult + "<input type='submit' value='전송하기'><br>";
            sResult = sResult + "</form>";

            return sResult;

        }
    }
}
