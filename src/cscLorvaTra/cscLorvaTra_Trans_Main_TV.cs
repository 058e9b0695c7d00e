namespace WelraLix.cscLorvaTra
{
    using System;
    using System.Collections.Specialized;
    using System.Net;
    using System.Text;

    /// <summary>
    /// 마이티 쇼핑몰로 상품 한 건을 보낸다(TransPostProd) / 보낼 값을 HTML 폼으로 보여준다(ViewProd).
    /// 둘 다 GetPostData 의 같은 정리 과정을 거치므로 보기와 전송값이 같다.
    /// 전송주소는 쇼핑몰 본사이트 주소 설정(LorvaTraUrlMain)이 있으면 그 주소 아래의 같은 경로로 바꿔 보낸다
    /// </summary>
    internal class cscLorvaTra_Trans_Main_TV
    {
        private WelraLix.cscAdd.cscAddSetting addsetting = new WelraLix.cscAdd.cscAddSetting();
        private WelraLix.cscAdd.cscAddSettingTrans addsettingtrans = new WelraLix.cscAdd.cscAddSettingTrans();
        private WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        private WelraLix.cscCommon.cscMallKind mallkind = new WelraLix.cscCommon.cscMallKind();
        private WelraLix.cscData.cscDataSetting datasetting = new WelraLix.cscData.cscDataSetting();
        private WelraLix.cscDouble.cscDoubleSavePnameDoubleLog doublesavepnamedoublelog = new WelraLix.cscDouble.cscDoubleSavePnameDoubleLog();
        private WelraLix.cscDouble.cscDoubleSavePnameProt doublesavepnameprot = new WelraLix.cscDouble.cscDoubleSavePnameProt();
        private WelraLix.cscDouble.cscDoubleTransCommon doubletranscommon = new WelraLix.cscDouble.cscDoubleTransCommon();
        private WelraLix.cscLog.cscLog_TransMain log_transmain = new WelraLix.cscLog.cscLog_TransMain();
        private WelraLix.cscReplace.cscReplace_Get replace_get = new WelraLix.cscReplace.cscReplace_Get();
        private WelraLix.cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        private WelraLix.cscSyncCommon.cscSyncCommonArrangeLast synccommonarrangelast = new WelraLix.cscSyncCommon.cscSyncCommonArrangeLast();
        private WelraLix.cscSyncCommon.cscSyncCommonClear synccommonclear = new WelraLix.cscSyncCommon.cscSyncCommonClear();
        private WelraLix.cscSyncCommon.cscSyncCommonPimgPDSetting synccommonpimgpdsetting = new WelraLix.cscSyncCommon.cscSyncCommonPimgPDSetting();
        private WelraLix.cscSyncCommon.cscSyncCommonQuto synccommonquto = new WelraLix.cscSyncCommon.cscSyncCommonQuto();
        private WelraLix.cscSyncTrans.cscSyncTransCommon synctranscommon = new WelraLix.cscSyncTrans.cscSyncTransCommon();
        private WelraLix.cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new WelraLix.cscSyncTrans.cscSyncTransCommonSetting();
        private WelraLix.cscTakeCommon.cscTakeEncoding tencoding = new WelraLix.cscTakeCommon.cscTakeEncoding();
        private WelraLix.cscVari.cscVariLorvaTra varilorvatra = new WelraLix.cscVari.cscVariLorvaTra();

        /// <summary>
        /// 상품을 쇼핑몰로 보내고 쇼핑몰 응답 뒤에 치환정보를 붙여 돌려준다.
        /// 전송실패는 "TRANS-PROD-UPLOAD-ERROR:" + 오류내용 (시간초과/연결끊김 문구는 호출한 쪽이 간략이미지 재전송에 쓴다)
        /// </summary>
        public string TransPostProd(
            string sAddNum, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname,
            string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice,
            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sColorInfoZimg1, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSizeLength, string sSameZimgYes, string sDevInfo, string sMDID,
            bool bDataStockMallYes, bool bAddTransYes)
        {
            StringBuilder builder = new StringBuilder();
            string sPostUrl = string.Empty;
            NameValueCollection data = GetPostData(sAddNum, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname,
                sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth,
                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin, sLaprice, sSaprice, sSapriceMin, sAddValue, sRateValue,
                sLsprice, sSsprice,
                sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                sColorInfo, sColorInfoZimg1, sStillInfo, sSizeInfo, sSizeInfoP, sSizeLength, sSameZimgYes, sDevInfo, sMDID,
                bDataStockMallYes, bAddTransYes, true, ref builder, out sPostUrl);

            // 최종 상품명 중복 기록 (상품번호가 바코드)
            string sBarCode = sProdInc;
            doublesavepnamedoublelog.SavePnameTrans("F", data["MallKind"], sMallID, sProdInc, sBarCode, data["Pname"], sColorInfo, sSizeInfo, data["Stock"], string.Empty, sDevInfo, data["Lprice"], data["Sprice"], data["Lrprice"], data["Srprice"]);
            doublesavepnameprot.SavePnameProt("F", data["MallKind"], sMallID, sProdInc, sBarCode, data["Pname"]);

            string sResult = string.Empty;
            // 주소가 http 로 시작하지 않으면(설정 없음) 보내지 않는다
            if (sPostUrl.IndexOf("http") > -1)
            {
                WebClientEx wc = new WebClientEx();
                wc.Encoding = Encoding.UTF8;
                // 쇼핑몰이 accept-language 값을 쓰면 euc-kr 로 보낸다
                if (tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
                {
                    wc.Headers.Add("Accept-Language", "euc-kr");
                }
                try
                {
                    byte[] abResponse = wc.UploadValues(sPostUrl, "POST", data);
                    sResult = Encoding.UTF8.GetString(abResponse);

                    log_transmain.UpdateLogTrans("F", data["MallKind"], sMallID, sProdInc, data["Pname"], data["Lprice"], data["Sprice"], data["Lrprice"], data["Srprice"], sResult, data["Stock"]);
                }
                catch (Exception ex)
                {
                    sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.Message;
                }
            }

            return sResult + "\n전송치환정보 : " + builder.ToString();
        }

        /// <summary>
        /// 보낼 값을 HTML 폼으로 만든다 (보내기/저장 없음)
        /// </summary>
        public string ViewProd(
            string sAddNum, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname,
            string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice,
            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sColorInfoZimg1, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSizeLength, string sSameZimgYes, string sDevInfo, string sMDID,
            bool bDataStockMallYes, bool bAddTransYes)
        {
            StringBuilder builder = new StringBuilder();
            string sPostUrl = string.Empty;
            NameValueCollection data = GetPostData(sAddNum, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname,
                sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth,
                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin, sLaprice, sSaprice, sSapriceMin, sAddValue, sRateValue,
                sLsprice, sSsprice,
                sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                sColorInfo, sColorInfoZimg1, sStillInfo, sSizeInfo, sSizeInfoP, sSizeLength, sSameZimgYes, sDevInfo, sMDID,
                bDataStockMallYes, bAddTransYes, false, ref builder, out sPostUrl);

            StringBuilder sbView = new StringBuilder();
            sbView.AppendLine("치환정보 : " + HtmlText(builder.ToString()));
            sbView.AppendLine("상품코드:" + HtmlText(data["MallKind"]) + " : " + HtmlText(sMallID) + " : " + HtmlText(sProdInc) + "  \n요청:TransKind : PostCBT\n<form action='" + HtmlText(sPostUrl) + "' method='post' name='MyForm' target=_blank><br>");
            foreach (string sKey in data.AllKeys)
            {
                sbView.AppendLine("<input type='text' name='" + sKey + "' value= '" + HtmlText(data[sKey]) + "'><br>");
            }
            sbView.AppendLine("<input type='submit' value='전송하기'><br>");
            sbView.AppendLine("</form>");
            return sbView.ToString();
        }

        /// <summary>
        /// 전송값 정리와 전송필드 만들기. bReplace 이면 상품명/브랜드/설명 치환(치환정보는 builder)부터 한다
        /// </summary>
        private NameValueCollection GetPostData(
            string sAddNum, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname,
            string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice,
            string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sColorInfoZimg1, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSizeLength, string sSameZimgYes, string sDevInfo, string sMDID,
            bool bDataStockMallYes, bool bAddTransYes, bool bReplace, ref StringBuilder builder, out string sPostUrl)
        {
            if (bReplace)
            {
                replace_get.ReplaceMainPname("Result", ref sPname, ref builder);
                replace_get.ReplaceMainBrand("Result", ref sBrand, ref builder);
                replace_get.ReplaceMainStory("Result", ref sStory, ref builder);
            }

            mallkind.GetMallKindArrange(ref sMallKind);
            if ((sSizeInfoP.IndexOf("|LR") > -1) && (sSizeInfoP.IndexOf("|SR") > -1))
            {
                sSizeInfoP = synctranscommon.GetSizePElvarex(sSizeInfoP);
            }

            synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);
            synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);
            synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);
            doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);

            sColorInfo = sColorInfo.Replace("[SINGLEQUOT]", "'");

            // 분류 깊이: 비어있지 않고 "0" 이 아닌 가장 깊은 분류
            sDepth = "1";
            if ((sCcode2.Length > 0) && (sCcode2 != "0")) { sDepth = "2"; }
            if ((sCcode3.Length > 0) && (sCcode3 != "0")) { sDepth = "3"; }
            if ((sCcode4.Length > 0) && (sCcode4 != "0")) { sDepth = "4"; }

            string sCode = sSku;
            synccommonarrangelast.ArrangeTVLastDetail("F", sMallKind, sMallID, sProdInc, string.Empty, sPurl, sStock, sColorInfo, sSizeInfo, ref sPname, ref sSku, ref sCode, ref sBrand, ref sMaker, ref sNation, ref sStory, ref builder);
            synccommonarrangelast.ArrangeTVLastPrice("F", sMallKind, sMallID, sProdInc, string.Empty, ref sLprice, ref sSprice, ref sLsprice, ref sSsprice, ref sLrprice, ref sSrprice);
            synccommonarrangelast.ArrangeTVLastUrl("F", sMallKind, sMallID, sProdInc, string.Empty, ref sPurl, ref sPimg);

            sPostUrl = GetPostUrl(sAddNum, sTransUrlProd);

            NameValueCollection data = new NameValueCollection();
            data.Add("CustID", sCustID);
            string sCMID = string.Empty;
            if (synctranscommonsetting.AmazonTransYes(sCustID, sMallKind, sMallID, out sCMID))
            {
                data.Add("CMID", sCMID);
            }
            data.Add("ProdInc", sProdInc);
            if (datasetting.DataStockMallYes())
            {
                data.Add("ProdKind", bDataStockMallYes ? "DATA" : "PROD");
            }
            data.Add("MallKind", sMallKind);
            data.Add("MallID", sMallID);
            data.Add("ServiceID", sServiceID);

            sPname = sPname.Replace("&quot;", "\"");

            data.Add("Pname", sPname);
            data.Add("Brand", sBrand);
            data.Add("ItemCode", sCode);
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

            synccommonpimgpdsetting.GetPimgArrange(sAddNum, "F", sMallKind, sMallID, sProdInc, sProdInc, sPurl, sColorInfo, ref sPimg, ref sPimgP, ref sPimgD);
            sPimg = sPimg.Replace("^", "'");
            sPimgP = sPimgP.Replace("^", "'");
            sPimgD = sPimgD.Replace("^", "'");

            data.Add("Pimg", sPimg);
            data.Add("PimgP", sPimgP);
            data.Add("PimgD", sPimgD);
            data.Add("LogoImg", sLogoImg);
            data.Add("Stock", sStock);

            data.Add("LpriceP", sLpriceP);
            data.Add("SpriceP", sSpriceP);
            // 애드가격배열 전송이면 애드가격을 결과가격 이름으로 보낸다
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
            // 옵션별가격 설정이면 옵션마다 결과가격이 붙은 옵션목록을 보낸다
            if (settingprice.SpriceSizeYesElvarex())
            {
                data.Add("SizeInfo", sSizeInfoP);
            }
            else
            {
                data.Add("SizeInfo", sSizeInfo);
            }
            return data;
        }

        /// <summary>
        /// 본사이트(애드번호 0) 주소 설정 또는 애드번호별 주소 설정이 있으면 전송주소를 그 주소 아래 같은 경로로 바꾼다.
        /// 예: 설정 "http://127.0.0.1:18650/" + "http://shop.example/api/ProdMain.php" -> "http://127.0.0.1:18650/api/ProdMain.php"
        /// </summary>
        private string GetPostUrl(string sAddNum, string sTransUrlProd)
        {
            string sUrlMain = string.Empty;
            int iAddNum = 0;
            if (common.IsNumeric(sAddNum)) { iAddNum = int.Parse(sAddNum); }
            if (iAddNum > 0)
            {
                sUrlMain = WelraLix.cscVari.cscVariLorvaTra.gasCustSetLorvaTraUrlMainAdd[iAddNum] ?? addsettingtrans.LorvaTraUrlMain(sAddNum);
            }
            else
            {
                sUrlMain = varilorvatra.GetCustSetLorvaTraUrlMain();
            }

            Uri uriMain;
            Uri uriTrans;
            if (Uri.TryCreate(sUrlMain, UriKind.Absolute, out uriMain) && Uri.TryCreate(sTransUrlProd, UriKind.Absolute, out uriTrans))
            {
                return new Uri(uriMain, uriTrans.PathAndQuery.TrimStart('/')).ToString();
            }
            return sTransUrlProd;
        }

        private static string HtmlText(string value)
        {
            return WebUtility.HtmlEncode(value ?? string.Empty);
        }
    }
}
