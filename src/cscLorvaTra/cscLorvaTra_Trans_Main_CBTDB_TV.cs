/*
 * Normalizes one scraped product record and either stores it or renders it as an HTML form for
 * manual posting. TransPostProd and ViewProd share the same early pipeline: the mall kind is
 * normalized, then the name, story, brand and URL are cleaned, then the category depth is derived
 * and last-stage detail, price and URL rules are applied. Only after that cleanup does
 * ArrangePnameCBT add the category-based prefix, then the image fields are rearranged.
 * TransPostProd then writes duplicate-name logs and saves the record through SaveNHDB, returning
 * the database error text plus a replacement log; ViewProd returns the form markup instead. The
 * methods share only the helper instances held in fields.
 */
namespace WelraLix.cscLorvaTra
{
    using System;
    using System.Collections.Specialized;
    using System.Net;
    using System.Text;

    /// <summary>
    /// Holds one instance of each helper, created with the object; every call on this instance
    /// reuses them.
    /// </summary>
    internal class cscLorvaTra_Trans_Main_CBTDB_TV
    {
        private WelraLix.cscAdd.cscAddNum addnum = new WelraLix.cscAdd.cscAddNum();
        private WelraLix.cscAdd.cscAddCommon addcommon = new WelraLix.cscAdd.cscAddCommon();
        private WelraLix.cscAdd.cscAddSetting addsetting = new WelraLix.cscAdd.cscAddSetting();
        private WelraLix.cscCommon.cscCate cate = new WelraLix.cscCommon.cscCate();
        private WelraLix.cscCommon.cscMallKind mallkind = new WelraLix.cscCommon.cscMallKind();
        private WelraLix.cscData.cscDataSetting datasetting = new WelraLix.cscData.cscDataSetting();
        private WelraLix.cscDouble.cscDoubleSavePnameDoubleLog doublesavepnamedoublelog = new WelraLix.cscDouble.cscDoubleSavePnameDoubleLog();
        private WelraLix.cscDouble.cscDoubleSavePnameProt doublesavepnameprot = new WelraLix.cscDouble.cscDoubleSavePnameProt();
        private WelraLix.cscDouble.cscDoubleTransCommon doubletranscommon = new WelraLix.cscDouble.cscDoubleTransCommon();
        private WelraLix.cscFilter.cscFilterMainSave filtermainsave = new WelraLix.cscFilter.cscFilterMainSave();
        private WelraLix.cscFilter.cscFilterSetting filtersetting = new WelraLix.cscFilter.cscFilterSetting();
        private WelraLix.cscLog.cscLog_TransMain log_transmain = new WelraLix.cscLog.cscLog_TransMain();
        private cscLorvaTra_Cate_Common lorvatra_cate_common = new cscLorvaTra_Cate_Common();
        private WelraLix.cscLorvaTraData.cscLorvaTraData_DB mycbtdata_db = new WelraLix.cscLorvaTraData.cscLorvaTraData_DB();
        private WelraLix.cscReplace.cscReplace_Get replace_get = new WelraLix.cscReplace.cscReplace_Get();
        private WelraLix.cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();
        private WelraLix.cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        private WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
        private WelraLix.cscSyncCommon.cscSyncCommonArrangeLast synccommonarrangelast = new WelraLix.cscSyncCommon.cscSyncCommonArrangeLast();
        private WelraLix.cscSyncCommon.cscSyncCommonClear synccommonclear = new WelraLix.cscSyncCommon.cscSyncCommonClear();
        private WelraLix.cscSyncCommon.cscSyncCommonPimgPDSetting synccommonpimgpdsetting = new WelraLix.cscSyncCommon.cscSyncCommonPimgPDSetting();
        private WelraLix.cscSyncCommon.cscSyncCommonQuto synccommonquto = new WelraLix.cscSyncCommon.cscSyncCommonQuto();
        private WelraLix.cscSyncSetting.cscSyncSettingTimeOut syncsettingtimeout = new WelraLix.cscSyncSetting.cscSyncSettingTimeOut();
        private WelraLix.cscSyncSetting.cscSyncSettingTransEncoding syncsettingtransencoding = new WelraLix.cscSyncSetting.cscSyncSettingTransEncoding();
        private WelraLix.cscSyncTrans.cscSyncTransSetting synctranssetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();
        private WelraLix.cscSyncTrans.cscSyncTransCommon synctranscommon = new WelraLix.cscSyncTrans.cscSyncTransCommon();
        private WelraLix.cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new WelraLix.cscSyncTrans.cscSyncTransCommonSetting();
        private WelraLix.cscTakeCommon.cscTakeEncoding tencoding = new WelraLix.cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// Prefixes the product name in place with the mall kind, mall ID, brand and the deepest
        /// non-empty category text. The branches test only Length, so a category text of "0" still
        /// counts as present, and sCtxt1 is used as the fallback even when it is empty. Example:
        /// sCtxt1 "Bags", sCtxt2 "Totes", sCtxt3 and sCtxt4 empty, kind "A", ID "m1", brand "B",
        /// name "Red Tote" gives "#A#m1#B#Totes#Red Tote". A null category text throws on its
        /// Length check.
        /// </summary>
        public void ArrangePnameCBT(string sMallKind, string sMallID, string sBrandID, string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4, ref string sPname)
        {
            string str = string.Empty;
            if (sCtxt4.Length > 0)
            {
                str = sCtxt4;
            }
            else if (sCtxt3.Length > 0)
            {
                str = sCtxt3;
            }
            else if (sCtxt2.Length > 0)
            {
                str = sCtxt2;
            }
            else
            {
                str = sCtxt1;
            }
            // An empty chosen text still leaves its "#" slots, so the name always carries five "#"
            // separators ahead of the original name.
            sPname = "#" + sMallKind + "#" + sMallID + "#" + sBrandID + "#" + str + "#" + sPname;
        }

        /// <summary>
        /// Runs the full normalization pipeline on the record, logs the final name for duplicate
        /// checks and saves the record. It returns the database error text followed by a label and
        /// the collected replacement notes. Several parameters, such as sDepth, are overwritten
        /// before use, so the values passed in for them are ignored.
        /// </summary>
        public string TransPostProd(
            string sAddNum, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname,
            string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4, string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice,
            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sColorInfoZimg1, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSizeLength, string sSameZimgYes, string sDevInfo, string sMDID,
            bool bDataStockMallYes, bool bAddTransYes)
        {
            // Collects notes from each replacement step, and its text is appended to the returned
            // message, so the caller sees which rewrites fired.
            StringBuilder builder = new StringBuilder();

            // The three replace calls run before any other cleanup, so the quote, clear and
            // duplicate steps below work on already replaced name, brand and story text.
            this.replace_get.ReplaceMainPname("Result", ref sPname, ref builder);
            this.replace_get.ReplaceMainBrand("Result", ref sBrand, ref builder);
            this.replace_get.ReplaceMainStory("Result", ref sStory, ref builder);

            string str = string.Empty;
            // Rewrites sMallKind by reference; every later helper call and the saved record use
            // the normalized kind, not the caller's value.
            this.mallkind.GetMallKindArrange(ref sMallKind);
            // The size-with-price text is rewritten only when it contains both "|LR" and "|SR"
            // markers; ViewProd checks for "|SR" alone.
            if ((sSizeInfoP.IndexOf("|LR") > -1) && (sSizeInfoP.IndexOf("|SR") > -1))
            {
                sSizeInfoP = this.synctranscommon.GetSizePElvarex(sSizeInfoP);
            }

            // The order is quote handling on name and story, then URL quote handling, then
            // clearing of brand, name and story, then the duplicate-name rule. The duplicate rule
            // therefore sees the cleared brand and name.
            this.synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);
            this.synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);
            this.synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);
            this.doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);

            // Restores single quotes from the placeholder token before the color info reaches the
            // detail rule, the image arrangement and the database save.
            sColorInfo = sColorInfo.Replace("[SINGLEQUOT]", "'");

            // For one specific customer ID, the HTML apostrophe entity in the story gets a leading
            // backslash; other customers keep the entity as is.
            if (sCustID.Equals("lorderen"))
            {
                sStory = sStory.Replace("&#39;", "\\&#39;");
            }

            // Depth starts at "1", and each later check overrides the previous one, so the highest
            // category code that is non-empty and not "0" wins even if a lower one is missing.
            // Example: Ccode2 "0", Ccode3 "15", Ccode4 "" gives "3".
            sDepth = "1";
            if ((sCcode2.Length > 0) && (sCcode2 != "0"))
            {
                sDepth = "2";
            }
            if ((sCcode3.Length > 0) && (sCcode3 != "0"))
            {
                sDepth = "3";
            }
            if ((sCcode4.Length > 0) && (sCcode4 != "0"))
            {
                sDepth = "4";
            }

            // sCode starts as a copy of the SKU but is passed by reference separately, so the
            // detail rule can change the code and the SKU independently. SaveNHDB receives both.
            string sCode = sSku;
            // These three rules take flag "F" and an empty fifth argument, and rewrite the detail
            // fields, the six price fields and the URL and main image in place. Later steps read
            // the rewritten values.
            this.synccommonarrangelast.ArrangeTVLastDetail("F", sMallKind, sMallID, sProdInc, string.Empty, sPurl, sStock, sColorInfo, sSizeInfo, ref sPname, ref sSku, ref sCode, ref sBrand, ref sMaker, ref sNation, ref sStory, ref builder);
            this.synccommonarrangelast.ArrangeTVLastPrice("F", sMallKind, sMallID, sProdInc, string.Empty, ref sLprice, ref sSprice, ref sLsprice, ref sSsprice, ref sLrprice, ref sSrprice);
            this.synccommonarrangelast.ArrangeTVLastUrl("F", sMallKind, sMallID, sProdInc, string.Empty, ref sPurl, ref sPimg);

            WebClientEx ex = new WebClientEx();

            if (this.tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
            {
                ex.Headers.Add("Accept-Language", "euc-kr");
            }

            NameValueCollection data = new NameValueCollection();
            data.Add("CustID", sCustID);
            string str2 = string.Empty;
            if (this.synctranscommonsetting.AmazonTransYes(sCustID, sMallKind, sMallID, out str2))
            {
                data.Add("CMID", str2);
            }

            data.Add("ProdInc", sProdInc);
            if (datasetting.DataStockMallYes())
            {
                string ssProdKind = "PROD";
                if (bDataStockMallYes)
                    ssProdKind = "DATA";

                data.Add("ProdKind", ssProdKind);
            }

            data.Add("MallKind", sMallKind);
            data.Add("MallID", sMallID);
            data.Add("ServiceID", sServiceID);
            // Turns the quote entity back into a literal double quote before the prefix is added,
            // so the stored name carries real quotes.
            sPname = sPname.Replace("&quot;", "\"");

            // The prefix is added after all name cleanup, so the duplicate logs and the database
            // below receive the "#kind#ID#brand#category#name" form.
            this.ArrangePnameCBT(sMallKind, sMallID, sBrand, sCtxt1, sCtxt2, sCtxt3, sCtxt4, ref sPname);

            data.Add("Pname", sPname);
            data.Add("Brand", sBrand);
            data.Add("ItemCode", sSku);
            data.Add("Sku", sSku);
            data.Add("Nation", sNation);
            data.Add("Maker", sMaker);
            data.Add("Lprice", sLprice);
            data.Add("Sprice", sSprice);
            data.Add("Ccode1", sCcode1);
            data.Add("Ccode2", sCcode2);
            data.Add("Ccode3", sCcode3);
            data.Add("Ccode4", sCcode4);
            data.Add("Depth", sDepth);
            data.Add("Purl", sPurl);

            // The image arrangement runs after ArrangeTVLastUrl, so it works from the final
            // product URL and the quote-restored color info. The product increment is passed
            // twice, and all three image fields are rewritten by reference.
            this.synccommonpimgpdsetting.GetPimgArrange(sAddNum, "F", sMallKind, sMallID, sProdInc, sProdInc, sPurl, sColorInfo, ref sPimg, ref sPimgP, ref sPimgD);

            // A "^" left in any of the three image strings after arrangement is turned back into
            // an apostrophe.
            sPimg = sPimg.Replace("^", "'");
            sPimgP = sPimgP.Replace("^", "'");
            sPimgD = sPimgD.Replace("^", "'");

            data.Add("Pimg", sPimg);
            data.Add("PimgP", sPimgP);
            data.Add("PimgD", sPimgD);
            data.Add("LogoImg", sLogoImg);
            data.Add("Stock", sStock);

            if (settingyes.PriceMall())
            {
                data.Add("LpriceP", sLpriceP);
                data.Add("SpriceP", sSpriceP);

                if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                {
                    data.Add("Lrprice", sLaprice);
                    data.Add("Srprice", sSaprice);
                    data.Add("AddValue", sAddValue);
                    data.Add("RateValue", sRateValue);
                }
                else
                {
                    data.Add("Lrprice", sLrprice);
                    data.Add("Srprice", sSrprice);
                }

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

                data.Add("SizeLength", sSizeLength);
                data.Add("SameZimgYes", sSameZimgYes);
                data.Add("DevInfo", sDevInfo);
                data.Add("MDID", sMDID);

                data.Add("Story", sStory);
                data.Add("ColorInfo", sColorInfoZimg1);
                data.Add("StillInfo", sStillInfo);
                if (settingprice.SpriceSizeYesElvarex())
                {
                    data.Add("SizeInfo", sSizeInfoP);
                }
                else
                {
                    data.Add("SizeInfo", sSizeInfo);
                }
            }

            // There is no selection code here, and the product increment doubles as the bar code
            // for both duplicate-name logs.
            string sSelCode = string.Empty;
            string sBarCode = sProdInc;

            //상품전환명 중복 발생시 처리
            doublesavepnamedoublelog.SavePnameTrans("F", sMallKind, sMallID, sProdInc, sBarCode, sPname, sColorInfo, sSizeInfo, sStock, sSelCode, sDevInfo, sLprice, sSprice, sLrprice, sSrprice);
            // This runs after the detail log and records the same prefixed name against the mall,
            // product and bar code.
            doublesavepnameprot.SavePnameProt("F", sMallKind, sMallID, sProdInc, sBarCode, sPname);

            // The external-check flag is fixed at "F", and the mall-side name and code are passed
            // empty; sDBError receives the save outcome through its out parameter.
            string sExtCheckYN = "F";
            string sMallPname = string.Empty;
            string sMallPcode = string.Empty;            
            string sDBError = string.Empty;

            //상품정보 입력과 상품이미지 정보 입력 처리
            mycbtdata_db.SaveNHDB(sMallKind, sMallID, sProdInc, sExtCheckYN, sPname, sBrand, sCode, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sLprice, sSprice, sLpriceP, sSpriceP, sLrprice, sSrprice, sAddValue, sRateValue, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sSizeLength, sSameZimgYes, sStory, sColorInfo, sSizeInfo, sStillInfo, sMallPname, sMallPcode, out sDBError);

            // The returned text always ends with the label and the replacement notes, and any
            // database error text comes first with no separator between them.
            string message = sDBError;
            message = message + "전송치환정보 : " + builder.ToString();

            return message;
        }

        /// <summary>
        /// Applies the same normalization as TransPostProd, without the replace_get calls, and
        /// returns HTML. The HTML is the replacement notes, a product code line and a form that
        /// posts to sTransUrlProd in a new window, with every field as a text input and a submit
        /// button. Nothing is saved or logged here.
        /// </summary>
        public string ViewProd(
            string sAddNum, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname,
            string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCtxt1, string sCtxt2, string sCtxt3, string sCtxt4, string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice,
            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sColorInfoZimg1, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSizeLength, string sSameZimgYes, string sDevInfo, string sMDID,
            bool bDataStockMallYes, bool bAddTransYes)
        {
            // The same mall-kind, quote, clear and duplicate-name steps run in the same order as
            // in TransPostProd, so both paths derive the same name up to the prefix.
            this.mallkind.GetMallKindArrange(ref sMallKind);

            this.synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);
            this.synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);
            this.synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);
            this.doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);

            sColorInfo = sColorInfo.Replace("[SINGLEQUOT]", "'");
            // Here a single "|SR" marker is enough to rewrite the size-with-price text.
            if (sSizeInfoP.IndexOf("|SR") > -1)
            {
                sSizeInfoP = this.synctranscommon.GetSizePElvarex(sSizeInfoP);
            }
            // Same depth rule as in TransPostProd: the highest non-empty, non-"0" category code
            // sets the value, from "1" to "4".
            sDepth = "1";
            if ((sCcode2.Length > 0) && (sCcode2 != "0"))
            {
                sDepth = "2";
            }
            if ((sCcode3.Length > 0) && (sCcode3 != "0"))
            {
                sDepth = "3";
            }
            if ((sCcode4.Length > 0) && (sCcode4 != "0"))
            {
                sDepth = "4";
            }
            string sCode = sSku;
            // Created after the depth step, so it holds only the notes from ArrangeTVLastDetail;
            // no replace_get notes appear in the preview.
            StringBuilder builder = new StringBuilder();
            this.synccommonarrangelast.ArrangeTVLastDetail("F", sMallKind, sMallID, sProdInc, string.Empty, sPurl, sStock, sColorInfo, sSizeInfo, ref sPname, ref sSku, ref sCode, ref sBrand, ref sMaker, ref sNation, ref sStory, ref builder);
            this.synccommonarrangelast.ArrangeTVLastPrice("F", sMallKind, sMallID, sProdInc, string.Empty, ref sLprice, ref sSprice, ref sLsprice, ref sSsprice, ref sLrprice, ref sSrprice);
            this.synccommonarrangelast.ArrangeTVLastUrl("F", sMallKind, sMallID, sProdInc, string.Empty, ref sPurl, ref sPimg);
            string sTransKind = this.synctranssetting.TransKind();

            StringBuilder builder2 = new StringBuilder();
            // Every dynamic value goes through HtmlText. WebUtility.HtmlEncode turns an apostrophe
            // into "&#39;", so a value containing one stays inside the single-quoted value
            // attribute.
            builder2.AppendLine("치환정보 : " + HtmlText(builder.ToString()));
            builder2.AppendLine("상품코드:" + HtmlText(sMallKind) + " : " + HtmlText(sMallID) + " : " + HtmlText(sProdInc) + "  \n요청:TransKind : PostCBT\n<form action='" + HtmlText(sTransUrlProd) + "' method='post' name='MyForm' target=_blank><br>");
            builder2.AppendLine("<input type='text' name='CustID' value= '" + HtmlText(sCustID) + "'><br>");
            string str3 = string.Empty;
            // The CMID input appears only when the check returns true, and its value is whatever
            // the out parameter carries.
            if (this.synctranscommonsetting.AmazonTransYes(sCustID, sMallKind, sMallID, out str3))
            {
                builder2.AppendLine("<input type='text' name='CMID' value= '" + HtmlText(str3) + "'><br>");
            }

            builder2.AppendLine("<input type='text' name='MallKind' value= '" + HtmlText(sMallKind) + "'><br>");
            builder2.AppendLine("<input type='text' name='MallID' value= '" + HtmlText(sMallID) + "'><br>");
            builder2.AppendLine("<input type='text' name='ServiceID' value= '" + HtmlText(sServiceID) + "'><br>");
            builder2.AppendLine("<input type='text' name='ProdInc' value= '" + HtmlText(sProdInc) + "'><br>");
            // ProdKind is appended without HtmlText because it can only be one of the two fixed
            // words "PROD" or "DATA".
            if (datasetting.DataStockMallYes())
            {
                string ssProdKind = "PROD";
                if (bDataStockMallYes)
                    ssProdKind = "DATA";

                builder2.AppendLine("<input type='text' name='ProdKind' value= '" + ssProdKind + "'><br>");
            }

            // For one specific customer ID, apostrophes in the name become "^" before the prefix
            // is added, so the mall kind, ID and brand in the prefix keep their own characters.
            if (sCustID == "sollarix")
            {
                sPname = sPname.Replace("'", "^");
            }
            sPname = sPname.Replace("&quot;", "\"");

            // The prefixed name is shown, matching what TransPostProd would store for the same
            // input.
            this.ArrangePnameCBT(sMallKind, sMallID, sBrand, sCtxt1, sCtxt2, sCtxt3, sCtxt4, ref sPname);
            builder2.AppendLine("<input type='text' name='Pname' value= '" + HtmlText(sPname) + "'><br>");

            builder2.AppendLine("<input type='text' name='Brand' value= '" + HtmlText(sBrand) + "'><br>");
            builder2.AppendLine("<input type='text' name='ItemCode' value= '" + HtmlText(sSku) + "'><br>");
            builder2.AppendLine("<input type='text' name='Sku' value= '" + HtmlText(sSku) + "'><br>");
            builder2.AppendLine("<input type='text' name='Nation' value= '" + HtmlText(sNation) + "'><br>");
            builder2.AppendLine("<input type='text' name='Maker' value= '" + HtmlText(sMaker) + "'><br>");
            builder2.AppendLine("<input type='text' name='Lprice' value= '" + HtmlText(sLprice) + "'><br>");
            builder2.AppendLine("<input type='text' name='Sprice' value= '" + HtmlText(sSprice) + "'><br>");
            builder2.AppendLine("<input type='text' name='Ccode1' value= '" + HtmlText(sCcode1) + "'><br>");
            builder2.AppendLine("<input type='text' name='Ccode2' value= '" + HtmlText(sCcode2) + "'><br>");
            builder2.AppendLine("<input type='text' name='Ccode3' value= '" + HtmlText(sCcode3) + "'><br>");
            builder2.AppendLine("<input type='text' name='Ccode4' value= '" + HtmlText(sCcode4) + "'><br>");
            builder2.AppendLine("<input type='text' name='Depth' value= '" + HtmlText(sDepth) + "'><br>");
            builder2.AppendLine("<input type='text' name='Purl' value= '" + HtmlText(sPurl) + "'><br>");

            // As in TransPostProd, images are arranged after the URL rule and before the "^"
            // markers are turned back into apostrophes.
            this.synccommonpimgpdsetting.GetPimgArrange(sAddNum, "F", sMallKind, sMallID, sProdInc, sProdInc, sPurl, sColorInfo, ref sPimg, ref sPimgP, ref sPimgD);

            sPimg = sPimg.Replace("^", "'");
            sPimgP = sPimgP.Replace("^", "'");
            sPimgD = sPimgD.Replace("^", "'");
            builder2.AppendLine("<input type='text' name='Pimg' value= '" + HtmlText(sPimg) + "'><br>");
            builder2.AppendLine("<input type='text' name='PimgP' value= '" + HtmlText(sPimgP) + "'><br>");
            builder2.AppendLine("<input type='text' name='PimgD' value= '" + HtmlText(sPimgD) + "'><br>");
            builder2.AppendLine("<input type='text' name='LogoImg' value= '" + HtmlText(sLogoImg) + "'><br>");
            builder2.AppendLine("<input type='text' name='Stock' value= '" + HtmlText(sStock) + "'><br>");
            // Every price and cost input is rendered only when PriceMall returns true; without it
            // the form carries no pricing at all.
            if (settingyes.PriceMall())
            {
                builder2.AppendLine("<input type='text' name='LpriceP' value= '" + HtmlText(sLpriceP) + "'><br>");
                builder2.AppendLine("<input type='text' name='SpriceP' value= '" + HtmlText(sSpriceP) + "'><br>");

                // When both the flag and the "1" setting hold, the Lrprice and Srprice inputs
                // carry the add-price values, and the AddValue and RateValue inputs are added.
                // Otherwise the regular values fill the same two input names.
                if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                {
                    builder2.AppendLine("<input type='text' name='Lrprice' value= '" + HtmlText(sLaprice) + "'><br>");
                    builder2.AppendLine("<input type='text' name='Srprice' value= '" + HtmlText(sSaprice) + "'><br>");
                    builder2.AppendLine("<input type='text' name='AddValue' value= '" + HtmlText(sAddValue) + "'><br>");
                    builder2.AppendLine("<input type='text' name='RateValue' value= '" + HtmlText(sRateValue) + "'><br>");
                }
                else
                {
                    builder2.AppendLine("<input type='text' name='Lrprice' value= '" + HtmlText(sLrprice) + "'><br>");
                    builder2.AppendLine("<input type='text' name='Srprice' value= '" + HtmlText(sSrprice) + "'><br>");
                }

                builder2.AppendLine("<input type='text' name='Lsprice' value= '" + HtmlText(sLsprice) + "'><br>");
                builder2.AppendLine("<input type='text' name='Ssprice' value= '" + HtmlText(sSsprice) + "'><br>");
                builder2.AppendLine("<input type='text' name='ExchangeRate' value= '" + HtmlText(sExchangeRate) + "'><br>");
                builder2.AppendLine("<input type='text' name='Shipping' value= '" + HtmlText(sShipping) + "'><br>");
                builder2.AppendLine("<input type='text' name='Trate' value= '" + HtmlText(sTrate) + "'><br>");
                builder2.AppendLine("<input type='text' name='Weight' value= '" + HtmlText(sWeight) + "'><br>");
                builder2.AppendLine("<input type='text' name='DeliveryFee' value= '" + HtmlText(sDeliveryFee) + "'><br>");
                builder2.AppendLine("<input type='text' name='Drate' value= '" + HtmlText(sDrate) + "'><br>");
                builder2.AppendLine("<input type='text' name='Dadd' value= '" + HtmlText(sDadd) + "'><br>");
                builder2.AppendLine("<input type='text' name='Krate' value= '" + HtmlText(sKrate) + "'><br>");
                builder2.AppendLine("<input type='text' name='Kadd' value= '" + HtmlText(sKadd) + "'><br>");
                builder2.AppendLine("<input type='text' name='Crate' value= '" + HtmlText(sCrate) + "'><br>");
                builder2.AppendLine("<input type='text' name='CstdD' value= '" + HtmlText(sCstdD) + "'><br>");
                builder2.AppendLine("<input type='text' name='CstdK' value= '" + HtmlText(sCstdK) + "'><br>");
                builder2.AppendLine("<input type='text' name='CstdType' value= '" + HtmlText(sCstdType) + "'><br>");
                builder2.AppendLine("<input type='text' name='Customs' value= '" + HtmlText(sCustoms) + "'><br>");
                builder2.AppendLine("<input type='text' name='AddTax' value= '" + HtmlText(sAddTax) + "'><br>");
                builder2.AppendLine("<input type='text' name='Prate' value= '" + HtmlText(sPrate) + "'><br>");
                builder2.AppendLine("<input type='text' name='Profit' value= '" + HtmlText(sProfit) + "'><br>");
            }
            // These inputs sit outside the PriceMall check here, so they appear even when the
            // price block is skipped; in TransPostProd the same fields sit inside it.
            builder2.AppendLine("<input type='text' name='MDID' value= '" + HtmlText(sMDID) + "'><br>");
            builder2.AppendLine("<input type='text' name='SizeLength' value= '" + HtmlText(sSizeLength) + "'><br>");
            builder2.AppendLine("<input type='text' name='SameZimgYes' value= '" + HtmlText(sSameZimgYes) + "'><br>");
            builder2.AppendLine("<input type='text' name='DevInfo' value= '" + HtmlText(sDevInfo) + "'><br>");
            // Apostrophes in the story become "*" before encoding, so the preview shows "*" where
            // the stored story keeps the apostrophe or its escaped entity.
            builder2.AppendLine("<input type='text' name='Story' value= '" + HtmlText(sStory.Replace("'", "*")) + "'><br>");

            // The ColorInfo input shows the first-image color variant, not the quote-restored
            // sColorInfo that the duplicate check used.
            builder2.AppendLine("<input type='text' name='ColorInfo' value= '" + HtmlText(sColorInfoZimg1) + "'><br>");
            builder2.AppendLine("<input type='text' name='StillInfo' value= '" + HtmlText(sStillInfo) + "'><br>");
            // SpriceSizeYesElvarex decides whether the form shows the price-adjusted size text or
            // the plain size text.
            if (settingprice.SpriceSizeYesElvarex())
            {
                builder2.AppendLine("<input type='text' name='SizeInfo' value= '" + HtmlText(sSizeInfoP) + "'><br>");
            }
            else
            {
                builder2.AppendLine("<input type='text' name='SizeInfo' value= '" + HtmlText(sSizeInfo) + "'><br>");
            }
            // Closing the form last keeps every input above it inside the form, so the submit
            // button posts all rendered fields.
            builder2.AppendLine("<input type='submit' value='전송하기'><br>");
            builder2.AppendLine("</form>");

            return builder2.ToString();
        }

        /// <summary>
        /// A null value maps to an empty string before encoding, so a missing field renders as an
        /// empty attribute and the result is never null.
        /// </summary>
        private static string HtmlText(string value)
        {
            return WebUtility.HtmlEncode(value ?? string.Empty);
        }
    }
}
