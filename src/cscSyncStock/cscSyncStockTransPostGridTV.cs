/*
 * Sends one product's stock, price and descriptive fields to a remote URL as a form POST, or
 * renders the same fields as an HTML form for inspection. Both methods first pass the name, story
 * and brand through the same helper objects, map an empty or "0" ProdInc to the product code, and
 * replace single quotes in the story with "^". They then choose the same optional field groups
 * from the same setting checks: the ProdKind flag, the SizeStock source, the seller mall, the MDID
 * source and the price block. TransPostStock uploads the fields and logs the transfer, while
 * ViewStock only returns markup.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostGridTV
    {
        /// <summary>
        /// Helper objects created once per instance and shared by both methods. Each call queries
        /// them again, so a setting that changes between calls takes effect on the next call.
        /// </summary>
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
        WelraLix.cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        WelraLix.cscSyncCommon.cscSyncCommonClear synccommonclear = new WelraLix.cscSyncCommon.cscSyncCommonClear();
        WelraLix.cscDouble.cscDoubleTransCommon doubletranscommon = new WelraLix.cscDouble.cscDoubleTransCommon();
        WelraLix.cscSyncCommon.cscSyncCommonQuto synccommonquto = new WelraLix.cscSyncCommon.cscSyncCommonQuto();
        WelraLix.cscTakeCommon.cscTakeEncoding tencoding = new WelraLix.cscTakeCommon.cscTakeEncoding();
        WelraLix.cscAdd.cscAddSetting addsetting = new WelraLix.cscAdd.cscAddSetting();
        WelraLix.cscLog.cscLog_TransMain log_transmain = new WelraLix.cscLog.cscLog_TransMain();
        WelraLix.cscData.cscDataSetting datasetting = new WelraLix.cscData.cscDataSetting();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscMiniShop.cscMiniShopSetting minishopsetting = new WelraLix.cscMiniShop.cscMiniShopSetting();
        /// <summary>
        /// Returns the server's response text, an error string beginning with
        /// TRANS-STOCK-UPLOAD-ERROR: when the upload throws, or an empty string when sTransUrlProd
        /// has no "http" in it. sPname, sBrand and sStory can be rewritten by the helpers before
        /// they are posted, because those arguments are passed by ref.
        /// </summary>
        public string TransPostStock(
            string sCustID,
            string sMallKind,
            string sMallID,
            string sServiceID,
            string sPcode,
            string sProdInc,
            string sTransUrlProd,
            string sPinc,
            string sPurl,
            string sPimg,
            string sPimgP,
            string sPimgD,
            string sPname,
            string sBrand,
            string sSku,
            string sNation,
            string sMaker,
            string sLprice,
            string sSprice,
            string sLpriceL,
            string sSpriceL,
            string sLpriceChange,
            string sSpriceChange,
            string sLogoImg,
            string sStory,
            string sStock,
            string sStockL,
            string sStockChange,
            string sStockMsg,
            string sOutMsg,
            string sColorCnt,
            string sSizeCnt,
            string sStillCnt,
            string sColorInfo,
            string sSizeInfo,
            string sSizeInfoP,
            string sStillInfo,
            string sLpriceP,
            string sSpriceP,
            string sLrprice,
            string sSrprice,
            string sSrpriceMin,
            string sLaprice,
            string sSaprice,
            string sSapriceMin,
            string sAddValue,
            string sRateValue,
            string sLsprice,
            string sSsprice,
            string sExchangeRate,
            string sShipping,
            string sTrate,
            string sWeight,
            string sDeliveryFee,
            string sDrate,
            string sDadd,
            string sKrate,
            string sKadd,
            string sCrate,
            string sCstdD,
            string sCstdK,
            string sCstdType,
            string sCustoms,
            string sAddTax,
            string sPrate,
            string sProfit,
            string sDevInfo,
            string sSellerMallID,
            string sMDID,
            bool bPrice,
            bool bAddTransYes
        )
        {
            // Stays empty unless the upload is attempted, so a caller gets "" when no request is
            // sent.
            string info = string.Empty;
            // The quote step runs before the clear step, and both can change sPname and sStory in
            // place. The double step below then receives the results of both.
            synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);
            synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);
            // This step receives sProdInc with the same fallback to sPcode that is applied below,
            // so an empty or "0" ProdInc is seen as the product code, as in ViewStock.
            doubletranscommon.GetDoubleMain(sMallKind, sMallID, (sProdInc.Length < 1 || sProdInc.Equals("0")) ? sPcode : sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);
            // One client is used per call. The headers below are set on it before the single
            // UploadValues request.
            WebClient clientp = new WebClient();
            // The header is added only when the helper returns a non-empty string. The value added
            // is a fixed one, not the returned string.
            if (tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
            {
                clientp.Headers.Add("Accept-Language", "euc-kr");
            }

            // When enabled, sends a fixed browser-style user-agent with the POST.
            if (settingyes.TransUserAgentYes())
            {
                clientp.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            }
            //UTF-8 Except(' >> ^)
            sStory = sStory.Replace("'", "^");
            // If both this check and the earlier one pass, a second Accept-Language value is added
            // to the same header name, so both values are sent.
            if (settingyes.GetMallYes())
            {
                clientp.Headers.Add("Accept-Language", "utf-8");
            }

            // Same fallback that was applied inline for GetDoubleMain, now stored so that the
            // ProdInc field and the log entry use it. Example: ProdInc "0" and Pcode "A123" give
            // "A123".
            if (sProdInc.Length < 1 || sProdInc.Equals("0"))
            {
                sProdInc = sPcode;
            }

            // Keys added here become the form field names of the POST. Add with an existing key
            // appends a value rather than replacing it.
            System.Collections.Specialized.NameValueCollection postClientp = new System.Collections.Specialized.NameValueCollection();

            postClientp.Add("CustID", sCustID);
            postClientp.Add("Pcode", sPcode);
            postClientp.Add("ProdInc", sProdInc);
            // ProdKind is sent with the fixed value PROD only when this setting is on; otherwise
            // the key is absent.
            if (datasetting.DataStockMallYes())
            {
                string stemp = "PROD";
                postClientp.Add("ProdKind", stemp);
            }
            postClientp.Add("MallKind", sMallKind);
            postClientp.Add("MallID", sMallID);
            postClientp.Add("ServiceID", sServiceID);

            postClientp.Add("Purl", sPurl);
            postClientp.Add("Pimg", sPimg);
            postClientp.Add("PimgD", sPimgD);
            postClientp.Add("Pname", sPname);
            postClientp.Add("Brand", sBrand);
            // The SKU is posted twice, under ItemCode and under Sku.
            postClientp.Add("ItemCode", sSku);
            postClientp.Add("Sku", sSku);
            postClientp.Add("Nation", sNation);
            postClientp.Add("Maker", sMaker);
            postClientp.Add("LpriceL", sLpriceL);
            postClientp.Add("SpriceL", sSpriceL);
            postClientp.Add("Lprice", sLprice);
            postClientp.Add("Sprice", sSprice);
            postClientp.Add("LpriceChange", sLpriceChange);
            postClientp.Add("SpriceChange", sSpriceChange);
            postClientp.Add("LogoImg", sLogoImg);
            postClientp.Add("Story", sStory);
            postClientp.Add("Stock", sStock);
            postClientp.Add("StockMsg", sStockMsg);
            postClientp.Add("OutMsg", sOutMsg);
            postClientp.Add("StockL", sStockL);
            postClientp.Add("StockChange", sStockChange);
            postClientp.Add("ColorCnt", sColorCnt);
            postClientp.Add("SizeCnt", sSizeCnt);
            postClientp.Add("StillCnt", sStillCnt);
            postClientp.Add("ColorStock", sColorInfo);
            // The mall-specific setting chooses which size data fills SizeStock: sSizeInfoP when
            // true, sSizeInfo otherwise.
            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))
            {
                postClientp.Add("SizeStock", sSizeInfoP);
            }
            else
            {
                postClientp.Add("SizeStock", sSizeInfo);
            }
            postClientp.Add("StillStock", sStillInfo);
            postClientp.Add("DevInfo", sDevInfo);
            // The seller mall ID is posted under the key SellerMallYes. The preview form in
            // ViewStock labels the same value SellerMallID.
            if (datasetting.SellerMallYes())
            {
                postClientp.Add("SellerMallYes", sSellerMallID);
            }
            // In mini shop mode, MDID comes from the logged-in name returned by login.GetMDName()
            // and the sMDID argument is ignored.
            if (minishopsetting.MiniShopYes())
            {
                string stemp = login.GetMDName();
                postClientp.Add("MDID", stemp);
            }
            else
            {
                postClientp.Add("MDID", sMDID);
            }

            // & binds tighter than &&, so this reads (PriceMall() & bPrice) && sStock == "1".
            // PriceMall() is evaluated even when bPrice is false. Example: PriceMall() true,
            // bPrice true, sStock "0" skips every price field.
            if (settingyes.PriceMall() & bPrice && sStock.Equals("1"))
            {
                postClientp.Add("LpriceP", sLpriceP);
                postClientp.Add("SpriceP", sSpriceP);
                // Mini shop mode sends the a-prices as Lrprice and Srprice and keeps the r-prices
                // under the Admin keys. SrpriceMin still carries sSrpriceMin.
                if (minishopsetting.MiniShopYes())
                {
                    postClientp.Add("Lrprice", sLaprice);
                    postClientp.Add("Srprice", sSaprice);
                    postClientp.Add("LrpriceAdmin", sLrprice);
                    postClientp.Add("SrpriceAdmin", sSrprice);
                    postClientp.Add("SrpriceMin", sSrpriceMin);
                }
                else
                {
                    // With add-transfer on and the add-price setting true for "1", the a-prices
                    // replace the r-prices and AddValue and RateValue are added. Otherwise the
                    // plain r-prices are sent.
                    if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                    {
                        postClientp.Add("Lrprice", sLaprice);
                        postClientp.Add("Srprice", sSaprice);
                        postClientp.Add("SrpriceMin", sSapriceMin);
                        postClientp.Add("AddValue", sAddValue);
                        postClientp.Add("RateValue", sRateValue);
                    }
                    else
                    {
                        postClientp.Add("Lrprice", sLrprice);
                        postClientp.Add("Srprice", sSrprice);
                        postClientp.Add("SrpriceMin", sSrpriceMin);
                    }
                }
                // These cost and rate fields are sent in every price case, after the Lrprice and
                // Srprice variant has been chosen.
                postClientp.Add("Lsprice", sLsprice);
                postClientp.Add("Ssprice", sSsprice);
                postClientp.Add("ExchangeRate", sExchangeRate);
                postClientp.Add("Shipping", sShipping);
                postClientp.Add("Trate", sTrate);
                postClientp.Add("Weight", sWeight);
                postClientp.Add("DeliveryFee", sDeliveryFee);
                postClientp.Add("Drate", sDrate);
                postClientp.Add("Dadd", sDadd);
                postClientp.Add("Krate", sKrate);
                postClientp.Add("Kadd", sKadd);
                postClientp.Add("Crate", sCrate);
                postClientp.Add("CstdD", sCstdD);
                postClientp.Add("CstdK", sCstdK);
                postClientp.Add("CstdType", sCstdType);
                postClientp.Add("Customs", sCustoms);
                postClientp.Add("AddTax", sAddTax);
                postClientp.Add("Prate", sPrate);
                postClientp.Add("Profit", sProfit);
            }

            // This is a substring test, so any URL containing "http" anywhere passes. A URL
            // without it skips the request and the log.
            if (sTransUrlProd.IndexOf("http") > -1)
            {
                try
                {
                    // UploadValues posts the collection form-encoded and blocks until the whole
                    // response body has been read.
                    byte[] responsebytesp = clientp.UploadValues(sTransUrlProd, "POST", postClientp);
                    // The response bytes are decoded as ASCII, so any byte above 0x7F becomes '?'
                    // in the returned text.
                    info = Encoding.ASCII.GetString(responsebytesp);
                    string stemp = string.Empty;
                    // Logged with status "S" only after a successful upload, using the ProdInc
                    // after fallback and the r-prices whichever price variant was posted. The
                    // empty stemp fills one log argument.
                    log_transmain.UpdateLogTrans("S", sMallKind, sMallID, sProdInc, sPname, sLprice, sSprice, sLrprice, sSrprice, stemp, sStock);
                }
                catch (Exception ex)
                {
                    // A failed upload is reported only through the returned string and is not
                    // logged. The full exception text, including its stack trace, is included.
                    info = "TRANS-STOCK-UPLOAD-ERROR:" + ex.ToString();
                }
            }
            // Callers tell the three outcomes apart by content: server text, the error prefix, or
            // an empty string.
            return info;
        }

        /// <summary>
        /// Builds an HTML preview of the request instead of sending it: a caption line, then a form
        /// that posts to sTransUrlProd in a new window, with one text input per field and a submit
        /// button. No request is made and nothing is logged.
        /// </summary>
        public string ViewStock(
            string sCustID,
            string sMallKind,
            string sMallID,
            string sServiceID,
            string sPcode,
            string sProdInc,
            string sTransUrlProd,
            string sPinc,
            string sPurl,
            string sPimg,
            string sPimgP,
            string sPimgD,
            string sPname,
            string sBrand,
            string sSku,
            string sNation,
            string sMaker,
            string sLprice,
            string sSprice,
            string sLpriceL,
            string sSpriceL,
            string sLpriceChange,
            string sSpriceChange,
            string sLogoImg,
            string sStory,
            string sStock,
            string sStockL,
            string sStockChange,
            string sStockMsg,
            string sOutMsg,
            string sColorCnt,
            string sSizeCnt,
            string sStillCnt,
            string sColorInfo,
            string sSizeInfo,
            string sSizeInfoP,
            string sStillInfo,
            string sLpriceP,
            string sSpriceP,
            string sLrprice,
            string sSrprice,
            string sSrpriceMin,
            string sLaprice,
            string sSaprice,
            string sSapriceMin,
            string sAddValue,
            string sRateValue,
            string sLsprice,
            string sSsprice,
            string sExchangeRate,
            string sShipping,
            string sTrate,
            string sWeight,
            string sDeliveryFee,
            string sDrate,
            string sDadd,
            string sKrate,
            string sKadd,
            string sCrate,
            string sCstdD,
            string sCstdK,
            string sCstdType,
            string sCustoms,
            string sAddTax,
            string sPrate,
            string sProfit,
            string sDevInfo,
            string sSellerMallID,
            string sMDID,
            bool bPrice,
            bool bAddTransYes
        )
        {
            // Unlike TransPostStock, the fallback is applied first, so GetDoubleMain below
            // receives the final ProdInc directly.
            if (sProdInc.Length < 1 || sProdInc.Equals("0"))
            {
                sProdInc = sPcode;
            }
            synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);
            // Only the preview rewrites Purl through this extra quote step. TransPostStock posts
            // sPurl unchanged.
            synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);
            synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);
            // Same helper order as TransPostStock, so the previewed Pname matches what would be
            // posted for the same inputs and settings.
            doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);

            //UTF-8 Except(' >> ^)
            sStory = sStory.Replace("'", "^");

            // The caption shows mall kind, mall ID and product code. It precedes the form and is
            // followed by a literal newline.
            string info = "상품코드:" + WebUtility.HtmlEncode(sMallKind) + " : " + WebUtility.HtmlEncode(sMallID) + " : " + WebUtility.HtmlEncode(sPcode) + "  \n요청:\n";
            // Every inserted value goes through WebUtility.HtmlEncode, which turns quotes, angle
            // brackets and ampersands into entities, so a value cannot close the single-quoted
            // attribute. Example: Pname O'Neil renders as O&#39;Neil.
            info = info + "<form action='" + WebUtility.HtmlEncode(sTransUrlProd) + "' method='post' name='MyForm' target=_blank><br>\n";
            info = info + "<input type='text' name='CustID' value= '" + WebUtility.HtmlEncode(sCustID) + "'><br>\n";
            info = info + "<input type='text' name='MallKind' value= '" + WebUtility.HtmlEncode(sMallKind) + "'><br>\n";
            info = info + "<input type='text' name='MallID' value= '" + WebUtility.HtmlEncode(sMallID) + "'><br>\n";
            info = info + "<input type='text' name='ServiceID' value= '" + WebUtility.HtmlEncode(sServiceID) + "'><br>\n";
            info = info + "<input type='text' name='Pcode' value= '" + WebUtility.HtmlEncode(sPcode) + "'><br>\n";
            info = info + "<input type='text' name='ProdInc' value= '" + WebUtility.HtmlEncode(sProdInc) + "'><br>\n";
            // Mirrors the ProdKind rule of the POST. The fixed value PROD is inserted without
            // encoding.
            if (datasetting.DataStockMallYes())
            {
                string stemp = "PROD";
                info = info + "<input type='text' name='ProdKind' value= '" + stemp + "'><br>\n";
            }
            info = info + "<input type='text' name='Pname' value= '" + WebUtility.HtmlEncode(sPname) + "'><br>\n";
            info = info + "<input type='text' name='Purl' value= '" + WebUtility.HtmlEncode(sPurl) + "'><br>\n";
            info = info + "<input type='text' name='Pimg' value= '" + WebUtility.HtmlEncode(sPimg) + "'><br>\n";
            info = info + "<input type='text' name='PimgP' value= '" + WebUtility.HtmlEncode(sPimgP) + "'><br>\n";
            info = info + "<input type='text' name='PimgD' value= '" + WebUtility.HtmlEncode(sPimgD) + "'><br>\n";
            info = info + "<input type='text' name='Brand' value= '" + WebUtility.HtmlEncode(sBrand) + "'><br>\n";
            info = info + "<input type='text' name='ItemCode' value= '" + WebUtility.HtmlEncode(sSku) + "'><br>\n";
            info = info + "<input type='text' name='Sku' value= '" + WebUtility.HtmlEncode(sSku) + "'><br>\n";
            info = info + "<input type='text' name='Nation' value= '" + WebUtility.HtmlEncode(sNation) + "'><br>\n";
            info = info + "<input type='text' name='Maker' value= '" + WebUtility.HtmlEncode(sMaker) + "'><br>\n";
            info = info + "<input type='text' name='Lprice' value= '" + WebUtility.HtmlEncode(sLprice) + "'><br>\n";
            info = info + "<input type='text' name='Sprice' value= '" + WebUtility.HtmlEncode(sSprice) + "'><br>\n";
            info = info + "<input type='text' name='LpriceL' value= '" + WebUtility.HtmlEncode(sLpriceL) + "'><br>\n";
            info = info + "<input type='text' name='SpriceL' value= '" + WebUtility.HtmlEncode(sSpriceL) + "'><br>\n";
            info = info + "<input type='text' name='LpriceChange' value= '" + WebUtility.HtmlEncode(sLpriceChange) + "'><br>\n";
            info = info + "<input type='text' name='SpriceChange' value= '" + WebUtility.HtmlEncode(sSpriceChange) + "'><br>\n";
            info = info + "<input type='text' name='LogoImg' value= '" + WebUtility.HtmlEncode(sLogoImg) + "'><br>\n";
            info = info + "<input type='text' name='Stock' value= '" + WebUtility.HtmlEncode(sStock) + "'><br>\n";
            info = info + "<input type='text' name='StockL' value= '" + WebUtility.HtmlEncode(sStockL) + "'><br>\n";
            info = info + "<input type='text' name='ColorCnt' value= '" + WebUtility.HtmlEncode(sColorCnt) + "'><br>\n";
            info = info + "<input type='text' name='SizeCnt' value= '" + WebUtility.HtmlEncode(sSizeCnt) + "'><br>\n";
            info = info + "<input type='text' name='StillCnt' value= '" + WebUtility.HtmlEncode(sStillCnt) + "'><br>\n";
            info = info + "<input type='text' name='StockMsg' value= '" + WebUtility.HtmlEncode(sStockMsg) + "'><br>\n";
            info = info + "<input type='text' name='OutMsg' value= '" + WebUtility.HtmlEncode(sOutMsg) + "'><br>\n";
            info = info + "<input type='text' name='ColorStock' value= '" + WebUtility.HtmlEncode(sColorInfo) + "'><br>\n";
            // Same SizeStock source choice as the POST, driven by the same mall-specific setting.
            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))
            {
                info = info + "<input type='text' name='SizeStock' value= '" + WebUtility.HtmlEncode(sSizeInfoP) + "'><br>\n";
            }
            else
            {
                info = info + "<input type='text' name='SizeStock' value= '" + WebUtility.HtmlEncode(sSizeInfo) + "'><br>\n";
            }
            info = info + "<input type='text' name='StillStock' value= '" + WebUtility.HtmlEncode(sStillInfo) + "'><br>\n";
            info = info + "<input type='text' name='Story' value= '" + WebUtility.HtmlEncode(sStory) + "'><br>\n";
            // Same grouping as the POST condition, so price inputs appear only for a price mall
            // with bPrice true and sStock "1".
            if (settingyes.PriceMall() & bPrice && sStock.Equals("1"))
            {
                info = info + "<input type='text' name='LpriceP' value= '" + WebUtility.HtmlEncode(sLpriceP) + "'><br>\n";
                info = info + "<input type='text' name='SpriceP' value= '" + WebUtility.HtmlEncode(sSpriceP) + "'><br>\n";
                if (minishopsetting.MiniShopYes())
                {
                    info = info + "<input type='text' name='Lrprice' value= '" + WebUtility.HtmlEncode(sLaprice) + "'><br>\n";
                    info = info + "<input type='text' name='Srprice' value= '" + WebUtility.HtmlEncode(sSaprice) + "'><br>\n";
                    info = info + "<input type='text' name='LrpriceAdmin' value= '" + WebUtility.HtmlEncode(sLrprice) + "'><br>\n";
                    info = info + "<input type='text' name='SrpriceAdmin' value= '" + WebUtility.HtmlEncode(sSrprice) + "'><br>\n";
                    info = info + "<input type='text' name='SrpriceMin' value= '" + WebUtility.HtmlEncode(sSrpriceMin) + "'><br>\n";
                }
                else
                {
                    if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                    {
                        info = info + "<input type='text' name='Lrprice' value= '" + WebUtility.HtmlEncode(sLaprice) + "'><br>\n";
                        info = info + "<input type='text' name='Srprice' value= '" + WebUtility.HtmlEncode(sSaprice) + "'><br>\n";
                        info = info + "<input type='text' name='SrpriceMin' value= '" + WebUtility.HtmlEncode(sSapriceMin) + "'><br>\n";
                        info = info + "<input type='text' name='AddValue' value= '" + WebUtility.HtmlEncode(sAddValue) + "'><br>\n";
                        info = info + "<input type='text' name='RateValue' value= '" + WebUtility.HtmlEncode(sRateValue) + "'><br>\n";
                    }
                    else
                    {
                        info = info + "<input type='text' name='Lrprice' value= '" + WebUtility.HtmlEncode(sLrprice) + "'><br>\n";
                        info = info + "<input type='text' name='Srprice' value= '" + WebUtility.HtmlEncode(sSrprice) + "'><br>\n";
                        info = info + "<input type='text' name='SrpriceMin' value= '" + WebUtility.HtmlEncode(sSrpriceMin) + "'><br>\n";
                    }
                }
                info = info + "<input type='text' name='Lsprice' value= '" + WebUtility.HtmlEncode(sLsprice) + "'><br>\n";
                info = info + "<input type='text' name='Ssprice' value= '" + WebUtility.HtmlEncode(sSsprice) + "'><br>\n";
                info = info + "<input type='text' name='ExchangeRate' value= '" + WebUtility.HtmlEncode(sExchangeRate) + "'><br>\n";
                info = info + "<input type='text' name='Shipping' value= '" + WebUtility.HtmlEncode(sShipping) + "'><br>\n";
                info = info + "<input type='text' name='Trate' value= '" + WebUtility.HtmlEncode(sTrate) + "'><br>\n";
                info = info + "<input type='text' name='Weight' value= '" + WebUtility.HtmlEncode(sWeight) + "'><br>\n";
                info = info + "<input type='text' name='DeliveryFee' value= '" + WebUtility.HtmlEncode(sDeliveryFee) + "'><br>\n";
                info = info + "<input type='text' name='Drate' value= '" + WebUtility.HtmlEncode(sDrate) + "'><br>\n";
                info = info + "<input type='text' name='Dadd' value= '" + WebUtility.HtmlEncode(sDadd) + "'><br>\n";
                info = info + "<input type='text' name='Krate' value= '" + WebUtility.HtmlEncode(sKrate) + "'><br>\n";
                info = info + "<input type='text' name='Kadd' value= '" + WebUtility.HtmlEncode(sKadd) + "'><br>\n";
                info = info + "<input type='text' name='Crate' value= '" + WebUtility.HtmlEncode(sCrate) + "'><br>\n";
                info = info + "<input type='text' name='CstdD' value= '" + WebUtility.HtmlEncode(sCstdD) + "'><br>\n";
                info = info + "<input type='text' name='CstdK' value= '" + WebUtility.HtmlEncode(sCstdK) + "'><br>\n";
                info = info + "<input type='text' name='CstdType' value= '" + WebUtility.HtmlEncode(sCstdType) + "'><br>\n";
                info = info + "<input type='text' name='Customs' value= '" + WebUtility.HtmlEncode(sCustoms) + "'><br>\n";
                info = info + "<input type='text' name='AddTax' value= '" + WebUtility.HtmlEncode(sAddTax) + "'><br>\n";
                info = info + "<input type='text' name='Prate' value= '" + WebUtility.HtmlEncode(sPrate) + "'><br>\n";
                info = info + "<input type='text' name='Profit' value= '" + WebUtility.HtmlEncode(sProfit) + "'><br>\n";
                // Here DevInfo appears only inside the price block. TransPostStock posts DevInfo
                // in every case.
                info = info + "<input type='text' name='DevInfo' value= '" + WebUtility.HtmlEncode(sDevInfo) + "'><br>\n";
            }
            // The preview names this input SellerMallID, while the POST sends the same value as
            // SellerMallYes.
            if (datasetting.SellerMallYes())
            {
                info = info + "<input type='text' name='SellerMallID' value= '" + WebUtility.HtmlEncode(sSellerMallID) + "'><br>\n";
            }
            // Mini shop mode shows the logged-in name from login.GetMDName(), matching the MDID
            // rule of the POST.
            if (minishopsetting.MiniShopYes())
            {
                string stemp = login.GetMDName();
                info = info + "<input type='text' name='MDID' value= '" + WebUtility.HtmlEncode(stemp) + "'><br>\n";
            }
            else
            {
                info = info + "<input type='text' name='MDID' value= '" + WebUtility.HtmlEncode(sMDID) + "'><br>\n";
            }
            // The button caption is a fixed label and is inserted without encoding.
            info = info + "<input type='submit' value='전송하기'><br>\n";
            info = info + "</form>";

            // The caller receives the form as a single string and decides where to display it.
            return info;
        }
    }
}
