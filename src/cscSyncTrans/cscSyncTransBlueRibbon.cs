/*
 * Sends one product from a local store to a mall's product-upload URL. It reads the product from
 * the customer's database through five stored procedures: product, story, color, still and size.
 * TransBlueRibbon drives the flow. The product read must return a row, or nothing is posted. The
 * other loaders then fill the option strings and the HTML fragments that are joined into one
 * combined story. When the price setting and the checkbox both allow it, the price module's
 * figures are added. TransPostProd posts the form fields with WebClient, and ViewProd renders the
 * same fields as an HTML form for display. Each loader opens and closes its own connection, so the
 * methods share only the readonly helper objects declared at the top of the class.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscDataValid;
using WelraLix.cscPrice;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// All per-product data travels through locals, out parameters and method arguments. The
    /// class's only fields are the helper objects below.
    /// </summary>
    class cscSyncTransBlueRibbon
    {
        /// <summary>
        /// Database helper. Each loader calls Open with the login ID and takes the schema prefix
        /// for the stored procedure name from GetDBO.
        /// </summary>
        readonly cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Source of the customer, service and MD identifiers. TransBlueRibbon reads them for the
        /// posted fields, and each loader reads the customer and service IDs again for its own
        /// procedure parameters.
        /// </summary>
        readonly cscLogin login = new cscLogin();
        /// <summary>
        /// Shows the error box when a loader's database work throws, just before that loader
        /// returns false.
        /// </summary>
        readonly cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Decides, for each still image, whether it is added to StillInfo. The HTML still story
        /// uses its own separate test.
        /// </summary>
        readonly cscDataValid_Still datavalidstill = new cscDataValid_Still();
        /// <summary>
        /// Computes the price-related strings, and is reached only through GetTransDataPrice.
        /// </summary>
        readonly cscPriceMain pricemain = new cscPriceMain();

        /// <summary>
        /// Supplies the product-upload URL for a mall kind and mall ID. TransPostProd only sends
        /// when that URL contains "http".
        /// </summary>
        readonly cscSettingCust settingcust = new cscSettingCust();
        /// <summary>
        /// Its PriceMall result is tested together with the checkbox in three places: when loading
        /// prices, when posting, and when building the view. Its LowerOptionMall result switches
        /// lowercasing of the option strings.
        /// </summary>
        readonly cscSettingYes settingyes = new cscSettingYes();

        readonly cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        /// <summary>
        /// Only the length of AcceptLanguage's result is used. A non-empty result adds a fixed
        /// Accept-Language header to the upload request.
        /// </summary>
        readonly cscTakeEncoding tencoding = new cscTakeEncoding();

        /// <summary>
        /// Runs one full send for a single product code. Returns "request view + newline + server
        /// reply", or an empty string when the product row is not found. sList receives a one-line
        /// record of code, name and reply, and iErrCnt is increased by one here when the product
        /// read fails. iErrCnt is also passed on to the price module.
        /// </summary>
        public string TransBlueRibbon(string sMallKind, string sMallID, string sProdInc, out string sList, ref int iErrCnt, CheckBox chkPrice)
        {
            // These identifiers go into the posted form. The loaders look up the login and service
            // IDs again for their own queries.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sRes = string.Empty;
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            // The prices start as "0" rather than empty, matching the defaults GetTransDataProd
            // assigns before it reads.
            string sLprice = "0";
            string sSprice = "0";
            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;
            string sStory = string.Empty;
            string sStoryH = string.Empty;
            string sStock = string.Empty;
            string sStockMsg = string.Empty;
            string sLpriceP = string.Empty;
            string sSpriceP = string.Empty;
            string sLrprice = string.Empty;
            string sSrprice = string.Empty;
            string sLsprice = string.Empty;
            string sSsprice = string.Empty;
            string sExchangeRate = string.Empty;
            string sShipping = string.Empty;
            string sTrate = string.Empty;
            string sWeight = string.Empty;
            string sDeliveryFee = string.Empty;
            string sDrate = string.Empty;
            string sDadd = string.Empty;
            string sKrate = string.Empty;
            string sKadd = string.Empty;
            string sCrate = string.Empty;
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;
            string sPrate = string.Empty;
            string sProfit = string.Empty;
            string sColorInfo = string.Empty;
            string sStoryC = string.Empty;
            string sColorImg = string.Empty;
            string sStillInfo = string.Empty;
            string sStillImg = string.Empty;
            string sStoryS = string.Empty;
            string sSizeInfo = string.Empty;

            // When the product row cannot be read, nothing is sent. The boolean results of the
            // other loaders are ignored, so their out values keep their defaults ("" or "0").
            if (!GetTransDataProd(sMallKind, sMallID, sProdInc,
                             out sPname, out sBrand, out sSku, out sNation, out sMaker, out sLprice, out sSprice, out sCcode1, out sCcode2, out sCcode3, out sCcode4, out sPurl, out sPimg, out sLogoImg))
            {
                // A missing product row counts as one error. Failures in the story, color, still
                // or size loaders do not change the count.
                iErrCnt++;
                // The record ends after the last label with no reply text, because nothing was
                // posted.
                sList = "상품코드:" + sProdInc + ":" + "상품명:" + sPname + ":" + "결과:" + "상품:";
                return sRes;
            }
            // The story, color, still and size loads run only after the product row is confirmed.
            // Each opens its own connection, so their order among themselves does not matter.
            GetTransDataStory(sMallKind, sMallID, sProdInc,
                             out sStory);
            GetTransDataColor(sMallKind, sMallID, sProdInc,
                             out sColorInfo, out sColorImg, out sStoryC);
            GetTransDataStill(sMallKind, sMallID, sProdInc,
                             out sStillInfo, out sStillImg, out sStoryS);
            GetTransDataSize(sMallKind, sMallID, sProdInc,
                             out sSizeInfo);

            // The combined story joins the plain story, the color zoom-image tables and the
            // still-image tables with "<br>" between them. With story "A" and no color or still
            // rows, the result is "A<br><br>".
            sStoryH = sStory + "<br>" + sStoryC + "<br>" + sStoryS;

            // Lowercasing runs after sStoryH is built, so the HTML story keeps its case. It covers
            // the whole ColorInfo string, including the image URLs embedded in it, as well as
            // SizeInfo.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            // When this test fails, every price string stays empty. TransPostProd and ViewProd
            // repeat the same test, so those empty values are neither posted nor shown.
            if (settingyes.PriceMall() && chkPrice.Checked)
            {
                GetTransDataPrice(sMallKind, sMallID, sProdInc,
                                  out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                                  out sExchangeRate, out sShipping,
                                  out sTrate, out sWeight,
                                  out sDeliveryFee, out sDrate, out sDadd,
                                  out sKrate, out sKadd,
                                  out string sDrateP, out string sDrateM, out string sDrateS, out string sDrateF,
                                  out string sDaddP, out string sDaddM, out string sDaddS, out string sDaddF,
                                  out string sKrateP, out string sKrateM, out string sKrateS, out string sKrateF,
                                  out string sKaddP, out string sKaddM, out string sKaddS, out string sKaddF,
                                  out sCrate, out sCstdD, out sCstdK, out sCstdType,
                                  out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);
            }

            // 1. Prod 서비스 Url
            string sTransUrlProd = settingcust.TransUrlProd(sMallKind, sMallID);

            // Depth is the highest category level whose code is non-empty and not "0". It does not
            // check that the levels are filled in order. Ccode1="10", Ccode2="20" and the rest
            // empty gives "2". Ccode2 empty with Ccode3="30" gives "3".
            string sDepth = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0")
            {
                sDepth = "2";
            }
            if (sCcode3.Length > 0 && sCcode3 != "0")
            {
                sDepth = "3";
            }
            if (sCcode4.Length > 0 && sCcode4 != "0")
            {
                sDepth = "4";
            }

            // The post goes out before the view is built. ViewProd only builds text, so the order
            // affects nothing sent.
            string sPostProd = TransPostProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc,
                                           sTransUrlProd, sPname, sBrand, sSku,
                                           sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth, sLprice,
                                           sSprice, sPurl, sPimg, sLogoImg, sStory, sStoryH, sStock, sStockMsg,
                                           sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice,
                                           sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType,
                                           sCustoms, sAddTax,
                                           sPrate,
                                           sProfit, sColorInfo, sStillInfo, sSizeInfo, sMDID, chkPrice);
            // ViewProd receives the same values plus sExchangeRate, which the post does not carry.
            string sViewProd = ViewProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc,
                                      sTransUrlProd, sPname, sBrand, sSku,
                                      sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth, sLprice,
                                      sSprice, sPurl, sPimg, sLogoImg, sStory, sStoryH, sStock, sStockMsg,
                                      sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice,
                                      sExchangeRate, sShipping, sTrate,
                                      sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType,
                                      sCustoms, sAddTax,
                                      sPrate,
                                      sProfit, sColorInfo, sStillInfo, sSizeInfo, sMDID, chkPrice);

            // The result holds the HTML form view and the server reply or error text, on separate
            // labelled lines.
            sRes = "상품전송요청:" + sViewProd + "\n" + "상품전송응답:" + sPostProd;
            // The reply text goes into the list record as it is. It is empty when the upload URL
            // did not contain "http".
            sList = "상품코드:" + sProdInc + ":" + "상품명:" + sPname + ":" + "결과:" + "상품:" + sPostProd;

            return sRes;
        }

        /// <summary>
        /// Posts the product as an application/x-www-form-urlencoded body and returns the reply
        /// decoded as text. On an exception it returns an error line that starts with a fixed
        /// prefix. It returns an empty string, with no request made, when the URL has no "http" in
        /// it.
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
                                    string sTransUrlProd, string sPname, string sBrand, string sSku,
                                    string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice,
                                    string sSprice, string sPurl, string sPimg, string sLogoImg, string sStory, string sStoryH, string sStock, string sStockMsg,
                                    string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLsprice, string sSsprice,
                                    string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType,
                                    string sCustoms, string sAddTax,
                                    string sPrate,
                                    string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sMDID, CheckBox chkPrice)
        {
            string sRes = string.Empty;

            WebClient wcli = new WebClient();
            // The header value is fixed. The setting's result only decides whether the header is
            // added.
            if (tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
            {
                wcli.Headers.Add("Accept-Language", "euc-kr");
            }

            // Each Add call gives the field name the receiving script reads. Renaming a key
            // changes the wire format.
            NameValueCollection datatopost = new NameValueCollection();

            datatopost.Add("CustID", sCustID);
            datatopost.Add("ProdInc", sProdInc);

            datatopost.Add("MallKind", sMallKind);
            datatopost.Add("MallID", sMallID);
            datatopost.Add("ServiceID", sServiceID);

            datatopost.Add("Pname", sPname);
            datatopost.Add("Brand", sBrand);
            // The same SKU value is sent under two keys, ItemCode and Sku.
            datatopost.Add("ItemCode", sSku);
            datatopost.Add("Sku", sSku);
            datatopost.Add("Nation", sNation);
            datatopost.Add("Maker", sMaker);
            datatopost.Add("Lprice", sLprice);
            datatopost.Add("Sprice", sSprice);
            datatopost.Add("Ccode1", sCcode1);
            datatopost.Add("Ccode2", sCcode2);
            datatopost.Add("Ccode3", sCcode3);
            datatopost.Add("Ccode4", sCcode4);
            datatopost.Add("Depth", sDepth);
            datatopost.Add("Purl", sPurl);
            datatopost.Add("Pimg", sPimg);
            datatopost.Add("LogoImg", sLogoImg);

            // Apostrophes in the story texts are replaced with "*" before sending, so "it's" is
            // posted as "it*s". ViewProd applies the same replacement, so the view matches the
            // post for these fields.
            datatopost.Add("Story", sStory.Replace("'", "*"));
            datatopost.Add("StoryH", sStoryH.Replace("'", "*"));

            datatopost.Add("Stock", sStock);
            datatopost.Add("StockMsg", sStockMsg);

            datatopost.Add("ColorInfo", sColorInfo);
            datatopost.Add("StillInfo", sStillInfo);
            datatopost.Add("SizeInfo", sSizeInfo);

            datatopost.Add("MDID", sMDID);

            // Price fields are added only under the same setting-and-checkbox test used when they
            // were loaded. Otherwise they are left out of the body entirely, not sent empty.
            if (settingyes.PriceMall() && chkPrice.Checked)
            {
                datatopost.Add("LpriceP", sLpriceP);
                datatopost.Add("SpriceP", sSpriceP);
                datatopost.Add("Lrprice", sLrprice);
                datatopost.Add("Srprice", sSrprice);
                datatopost.Add("Lsprice", sLsprice);
                datatopost.Add("Ssprice", sSsprice);

                datatopost.Add("Shipping", sShipping);
                datatopost.Add("Trate", sTrate);
                datatopost.Add("Weight", sWeight);
                datatopost.Add("DeliveryFee", sDeliveryFee);
                datatopost.Add("Drate", sDrate);
                datatopost.Add("Dadd", sDadd);
                datatopost.Add("Krate", sKrate);
                datatopost.Add("Kadd", sKadd);
                datatopost.Add("Crate", sCrate);
                datatopost.Add("CstdD", sCstdD);
                datatopost.Add("CstdK", sCstdK);
                datatopost.Add("CstdType", sCstdType);
                datatopost.Add("Customs", sCustoms);
                datatopost.Add("AddTax", sAddTax);

                datatopost.Add("Prate", sPrate);
                datatopost.Add("Profit", sProfit);
            }

            if (sTransUrlProd.IndexOf("http") > -1)
            {
                try
                {
                    // UploadValues blocks until the reply arrives. A network failure or an HTTP
                    // error status throws, and is handled below.
                    byte[] responseArray = wcli.UploadValues(sTransUrlProd, "POST", datatopost);
                    // The reply bytes are decoded with the charset the reply declares, or with
                    // the client's encoding when it declares none.
                    sRes = cscSyncTransCommon.ReplyEncoding(wcli).GetString(responseArray);
                }
                catch (Exception exp)
                {
                    // The exception text becomes the reply string, so the caller still builds its
                    // result and list record. It does not increase the error count.
                    sRes = "TRANS-PROD-UPLOAD-ERROR:" + exp.ToString();
                }
            }

            return sRes;
        }

        /// <summary>
        /// Builds an HTML form that mirrors the posted fields. The form submits to the same URL in
        /// a new window, so a request can be repeated by hand. Every value is placed inside a
        /// single-quoted attribute.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
                               string sTransUrlProd, string sPname, string sBrand, string sSku,
                               string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice,
                               string sSprice, string sPurl, string sPimg, string sLogoImg, string sStory, string sStoryH, string sStock, string sStockMsg,
                               string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLsprice, string sSsprice, string sExchangeRate,
                               string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType,
                               string sCustoms, string sAddTax,
                               string sPrate,
                               string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sMDID, CheckBox chkPrice)
        {
            // The heading line carries mall kind, mall ID and product code, followed by the
            // opening form tag.
            string sRes = "상품코드:" + sMallKind + " : " + sMallID + " : " + sProdInc + "  " +
                          "\n" + "요청:" + "\n" +
                          "<form action='" + sTransUrlProd + "' method='post' name='MyForm' target=_blank>" +
                          "<br>" + "\n";

            sRes = sRes + "<input type='text' name='CustID' value= '" + sCustID + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='MallKind' value= '" + sMallKind + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='MallID' value= '" + sMallID + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='ServiceID' value= '" + sServiceID + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='ProdInc' value= '" + sProdInc + "'>" + "<br>" + "\n";

            sRes = sRes + "<input type='text' name='Pname' value= '" + sPname + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Brand' value= '" + sBrand + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='ItemCode' value= '" + sSku + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Sku' value= '" + sSku + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Nation' value= '" + sNation + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Maker' value= '" + sMaker + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Lprice' value= '" + sLprice + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Sprice' value= '" + sSprice + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Ccode1' value= '" + sCcode1 + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Ccode2' value= '" + sCcode2 + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Ccode3' value= '" + sCcode3 + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Ccode4' value= '" + sCcode4 + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Depth' value= '" + sDepth + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Purl' value= '" + sPurl + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='Pimg' value= '" + sPimg + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='LogoImg' value= '" + sLogoImg + "'>" + "<br>" + "\n";

            sRes = sRes + "<input type='text' name='Story' value= '" + sStory.Replace("'", "*") + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='StoryH' value= '" + sStoryH.Replace("'", "*") + "'>" + "<br>" + "\n";

            // In the view, Stock and StockMsg also get the apostrophe replacement. TransPostProd
            // posts these two fields unchanged.
            sRes = sRes + "<input type='text' name='Stock' value= '" + sStock.Replace("'", "*") + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='StockMsg' value= '" + sStockMsg.Replace("'", "*") + "'>" + "<br>" + "\n";

            if (settingyes.PriceMall() && chkPrice.Checked)
            {
                sRes = sRes + "<input type='text' name='LpriceP' value= '" + sLpriceP + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='SpriceP' value= '" + sSpriceP + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Lrprice' value= '" + sLrprice + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Srprice' value= '" + sSrprice + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Lsprice' value= '" + sLsprice + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Ssprice' value= '" + sSsprice + "'>" + "<br>" + "\n";
                // ExchangeRate appears only in this view. TransPostProd has no parameter for it,
                // so it is never in the posted body.
                sRes = sRes + "<input type='text' name='ExchangeRate' value= '" + sExchangeRate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Shipping' value= '" + sShipping + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Trate' value= '" + sTrate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Weight' value= '" + sWeight + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='DeliveryFee' value= '" + sDeliveryFee + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Drate' value= '" + sDrate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Dadd' value= '" + sDadd + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Krate' value= '" + sKrate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Kadd' value= '" + sKadd + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Crate' value= '" + sCrate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='CstdD' value= '" + sCstdD + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='CstdK' value= '" + sCstdK + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='CstdType' value= '" + sCstdType + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Customs' value= '" + sCustoms + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='AddTax' value= '" + sAddTax + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Prate' value= '" + sPrate + "'>" + "<br>" + "\n";
                sRes = sRes + "<input type='text' name='Profit' value= '" + sProfit + "'>" + "<br>" + "\n";
            }

            // In the view, the option strings come after the price block. In the posted body they
            // come before it, so field order differs between the two.
            sRes = sRes + "<input type='text' name='ColorInfo' value= '" + sColorInfo + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='StillInfo' value= '" + sStillInfo + "'>" + "<br>" + "\n";
            sRes = sRes + "<input type='text' name='SizeInfo' value= '" + sSizeInfo + "'>" + "<br>" + "\n";

            sRes = sRes + "<input type='text' name='MDID' value= '" + sMDID + "'>" + "<br>" + "\n";

            // The submit button and closing tag end the form. Without them the copied form could
            // not be posted from a browser.
            sRes = sRes + "<input type='submit' value='전송하기'>" + "<br>";
            sRes = sRes + "</form>";

            return sRes;
        }

        /// <summary>
        /// Reads the main product row through the product stored procedure. Returns true only when
        /// at least one row came back. If the procedure returns several rows, the last row's values
        /// are the ones kept.
        /// </summary>
        public bool GetTransDataProd(string sMallKind, string sMallID, string sProdInc,
                                     out string sPname, out string sBrand, out string sSku,
                                     out string sNation, out string sMaker,
                                     out string sLprice, out string sSprice,
                                     out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
                                     out string sPurl, out string sPimg,
                                     out string sLogoImg)
        {
            // All outputs are set before the try block. Every return path, including the exception
            // path, then hands the caller defined values: empty strings and "0" prices.
            sPname = string.Empty;
            sBrand = string.Empty;
            sSku = string.Empty;
            sLprice = "0";
            sSprice = "0";
            sCcode1 = string.Empty;
            sCcode2 = string.Empty;
            sCcode3 = string.Empty;
            sCcode4 = string.Empty;
            sPurl = string.Empty;
            sPimg = string.Empty;

            sNation = string.Empty;
            sMaker = string.Empty;
            sLogoImg = string.Empty;

            int icnt = 0;
            bool bok = false;

            try
            {
                string sCustId = login.GetLoginID();
                string sServiceId = login.GetServiceID();
                SqlConnection cnn1 = db.Open(sCustId);
                string sDboB1 = db.GetDBO(sCustId);
                string sSql;
                // The procedure name is qualified with the schema prefix from db.GetDBO for this
                // customer.
                sSql = sDboB1 + "." + "cgcSyncTransBlueRibbon_List_Prod";
                SqlCommand cmd = new SqlCommand(sSql, cnn1) { CommandType = CommandType.StoredProcedure };
                {
                    cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustId;
                    cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceId;
                    cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                    cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    // The product code string is bound to an Int parameter. SqlClient converts it
                    // when the command runs, so a non-numeric code throws and is caught below.
                    cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    // Each row overwrites the previous values, and icnt counts the rows for the
                    // final success test.
                    while (rdr1.Read())
                    {
                        icnt++;

                        sPname = rdr1["PnameD"].ToString().Trim();
                        sBrand = rdr1["Brand"].ToString().Trim();
                        sSku = rdr1["SkuD"].ToString().Trim();
                        sNation = rdr1["Nation"].ToString().Trim();
                        sMaker = rdr1["Maker"].ToString().Trim();
                        sLprice = rdr1["Lprice"].ToString().Trim();
                        sSprice = rdr1["Sprice"].ToString().Trim();
                        sCcode1 = rdr1["Ccode1"].ToString().Trim();
                        sCcode2 = rdr1["Ccode2"].ToString().Trim();
                        sCcode3 = rdr1["Ccode3"].ToString().Trim();
                        sCcode4 = rdr1["Ccode4"].ToString().Trim();
                        sPurl = rdr1["PurlD"].ToString().Trim();
                        sPimg = rdr1["PimgP"].ToString().Trim();
                        sLogoImg = rdr1["LogoImg"].ToString().Trim();
                    }

                    // A category code of "0" is turned into an empty string. For example
                    // "10","0","0","0" becomes "10","","","". The depth calculation in
                    // TransBlueRibbon then treats those levels as absent.
                    if (sCcode1 == "0")
                    {
                        sCcode1 = string.Empty;
                    }
                    if (sCcode2 == "0")
                    {
                        sCcode2 = string.Empty;
                    }
                    if (sCcode3 == "0")
                    {
                        sCcode3 = string.Empty;
                    }
                    if (sCcode4 == "0")
                    {
                        sCcode4 = string.Empty;
                    }

                    rdr1.Close();
                }
                db.Close(cnn1);
            }
            catch (Exception exp)
            {
                // This shows an error box and returns false, and the caller then sends nothing.
                msgbox.Error("전송을 위한 상품가져오기", exp, true);
                return false;
            }

            // Zero rows without an exception also return false. In that case the outputs keep
            // their initial defaults.
            bok = false;
            if (icnt > 0)
            {
                bok = true;
            }

            return bok;
        }

        /// <summary>
        /// Passes the product through the price module with fixed arguments "F", "" and false, and
        /// returns its outputs unchanged. This method returns true in every case, and
        /// TransBlueRibbon does not read the result.
        /// </summary>
        public bool GetTransDataPrice(string sMallKind, string sMallID, string sProdInc,
                              out string sLpriceP, out string sSpriceP,
                              out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
                              out string sExchangeRate, out string sShipping,
                              out string sTrate, out string sWeight,
                              out string sDeliveryFee, out string sDrate, out string sDadd,
                              out string sKrate, out string sKadd,
                              out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                              out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                              out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                              out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
                              out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType,
                              out string sCustoms, out string sAddTax,
                              out string sPrate,
                              out string sProfit, ref int iErrCnt)
        {
            bool bok = true;

            pricemain.GetPrice(sMallKind, sMallID, "F", sProdInc, "", false,
                              out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping,
                              out sTrate, out sWeight,
                              out sDeliveryFee, out sDrate, out sDadd,
                              out sKrate, out sKadd,
                              out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                              out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                              out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                              out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                              out sCrate, out sCstdD, out sCstdK, out sCstdType,
                              out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);

            return bok;
        }

        /// <summary>
        /// Reads the product's story text. When several rows come back, the last row's Story is
        /// kept. Returns true when at least one row was read.
        /// </summary>
        public bool GetTransDataStory(string sMallKind, string sMallID, string sProdInc, out string sStory)
        {
            sStory = string.Empty;

            int icnt = 0;
            bool bok = false;

            try
            {
                string sCustId = login.GetLoginID();
                string sServiceId = login.GetServiceID();
                SqlConnection cnn1 = db.Open(sCustId);
                string sDboB1 = db.GetDBO(sCustId);
                string sSql;
                sSql = sDboB1 + "." + "cgcSyncTransBlueRibbon_List_Story";
                SqlCommand cmd = new SqlCommand(sSql, cnn1) { CommandType = CommandType.StoredProcedure };
                {
                    cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustId;
                    cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceId;
                    cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                    cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    while (rdr1.Read())
                    {
                        icnt++;

                        sStory = rdr1["Story"].ToString().Trim();
                    }

                    rdr1.Close();
                }
                db.Close(cnn1);
            }
            catch (Exception exp)
            {
                msgbox.Error("전송을 위한 상품설명가져오기", exp, true);
                return false;
            }

            bok = false;
            if (icnt > 0)
            {
                bok = true;
            }

            return bok;
        }

        /// <summary>
        /// Builds one ColorInfo segment and one block of HTML zoom images for each color row. The
        /// segments are concatenated in the row order the procedure returns.
        /// </summary>
        public bool GetTransDataColor(string sMallKind, string sMallID, string sProdInc, out string sColorInfo, out string sColorImg, out string sStoryC)
        {
            sColorInfo = string.Empty;
            sColorImg = string.Empty;
            sStoryC = string.Empty;
            int icnt = 0;
            bool bok = false;

            try
            {
                string sCustId = login.GetLoginID();
                string sServiceId = login.GetServiceID();
                SqlConnection cnn1 = db.Open(sCustId);
                string sDboB1 = db.GetDBO(sCustId);
                string sSql;
                sSql = sDboB1 + "." + "cgcSyncTransBlueRibbon_List_Color";
                SqlCommand cmd = new SqlCommand(sSql, cnn1) { CommandType = CommandType.StoredProcedure };
                {
                    cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustId;
                    cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceId;
                    cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                    cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    while (rdr1.Read())
                    {
                        // Each row is one color with a big image, a small image and twelve
                        // zoom-image slots. Empty slots still keep their position in the segment.
                        icnt++;
                        string sColorTxt = rdr1["ColorTxt"].ToString().Trim();
                        string sBimg = rdr1["Bimg"].ToString().Trim();
                        string sSimg = rdr1["Simg"].ToString().Trim();
                        string sZimg1 = rdr1["Zimg1"].ToString().Trim();
                        string sZimg2 = rdr1["Zimg2"].ToString().Trim();
                        string sZimg3 = rdr1["Zimg3"].ToString().Trim();
                        string sZimg4 = rdr1["Zimg4"].ToString().Trim();
                        string sZimg5 = rdr1["Zimg5"].ToString().Trim();
                        string sZimg6 = rdr1["Zimg6"].ToString().Trim();
                        string sZimg7 = rdr1["Zimg7"].ToString().Trim();
                        string sZimg8 = rdr1["Zimg8"].ToString().Trim();
                        string sZimg9 = rdr1["Zimg9"].ToString().Trim();
                        string sZimg10 = rdr1["Zimg10"].ToString().Trim();
                        string sZimg11 = rdr1["Zimg11"].ToString().Trim();
                        string sZimg12 = rdr1["Zimg12"].ToString().Trim();

                        // Segment layout: "color~~big^small^z1^...^z12***". For example, "Red"
                        // with only z1 set gives "Red~~b.jpg^s.jpg^z1.jpg^^^^^^^^^^^***". There
                        // are always fourteen slots, each followed by a caret except the last,
                        // which is followed by "***".
                        sColorInfo = sColorInfo + sColorTxt + "~~" + sBimg + "^" + sSimg + "^";
                        sColorInfo = sColorInfo + sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                        sColorInfo = sColorInfo + sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                        sColorInfo = sColorInfo + sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";

                        // The first zoom image is always added, even when empty. Attribute values
                        // in this HTML use "|" as delimiters instead of quotes.
                        sStoryC =sStoryC +  "<table><tr><td align=|center|><img src=|" + sZimg1 + "| name=|zoom|></td></tr></table><br>";
                        // The "ttp" substring matches both http and https URLs. Slots 2 to 12 are
                        // added only when they hold such a URL.
                        if (sZimg2.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg2 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg3.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg3 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg4.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg4 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg5.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg5 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg6.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg6 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg7.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg7 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg8.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg8 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg9.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg9 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg10.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg10 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg11.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg11 + "| name=|zoom|></td></tr></table><br>";
                        }
                        if (sZimg12.IndexOf("ttp") > -1)
                        {
                            sStoryC = sStoryC + "<table><tr><td align=|center|><img src=|" + sZimg12 + "| name=|zoom|></td></tr></table><br>";
                        }
                    }

                    rdr1.Close();
                }
                db.Close(cnn1);
            }
            catch (Exception exp)
            {
                msgbox.Error("전송을 위한 Color가져오기", exp, true);
                return false;
            }

            bok = false;
            if (icnt > 0)
            {
                bok = true;
            }

            return bok;
        }

        /// <summary>
        /// Reads the still images, one per row. Each image is tested separately for the StillInfo
        /// list and for the HTML still story, so an image can appear in one and not the other.
        /// </summary>
        public bool GetTransDataStill(string sMallKind, string sMallID, string sProdInc, out string sStillInfo, out string sStillImg, out string sStoryS)
        {
            sStillInfo = string.Empty;
            sStillImg = string.Empty;
            sStoryS = string.Empty;
            int icnt = 0;
            bool bok = false;

            try
            {
                string sCustId = login.GetLoginID();
                string sServiceId = login.GetServiceID();
                SqlConnection cnn1 = db.Open(sCustId);
                string sDboB1 = db.GetDBO(sCustId);
                string sSql;
                sSql = sDboB1 + "." + "cgcSyncTransBlueRibbon_List_Still";
                SqlCommand cmd = new SqlCommand(sSql, cnn1) { CommandType = CommandType.StoredProcedure };
                {
                    cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustId;
                    cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceId;
                    cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                    cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    while (rdr1.Read())
                    {
                        icnt++;

                        // The whole Still column is treated as one image reference.
                        string sSPimg = rdr1["Still"].ToString().Trim();

                        if (datavalidstill.StillCutValid(sMallKind, sMallID, sSPimg))
                        {
                            // Accepted images are joined with trailing carets. Two valid stills
                            // "a" and "b" give "a^b^".
                            sStillInfo = sStillInfo + sSPimg + "^";
                        }

                        // This uses the same "ttp" test as the color zoom images. An image that
                        // fails StillCutValid can still appear in the HTML story.
                        if (sSPimg.IndexOf("ttp") > -1)
                        {
                            sStoryS = sStoryS + "<table><tr><td align=center><img src=|" + sSPimg + "| name=still></td></tr></table><br>";
                        }
                    }

                    rdr1.Close();
                }
                db.Close(cnn1);
            }
            catch (Exception exp)
            {
                msgbox.Error("전송을 위한 Color가져오기", exp, true);
                return false;
            }

            bok = false;
            if (icnt > 0)
            {
                bok = true;
            }

            return bok;
        }

        /// <summary>
        /// Builds SizeInfo by grouping consecutive rows that share a color. Returns true when at
        /// least one row was read.
        /// </summary>
        public bool GetTransDataSize(string sMallKind, string sMallID, string sProdInc, out string sSizeInfo)
        {
            sSizeInfo = string.Empty;
            string sTmp = string.Empty;
            int icnt = 0;
            bool bok = false;

            try
            {
                string sCustId = login.GetLoginID();
                string sServiceId = login.GetServiceID();
                SqlConnection cnn1 = db.Open(sCustId);
                string sDboB1 = db.GetDBO(sCustId);
                string sSql;
                sSql = sDboB1 + "." + "cgcSyncTransBlueRibbon_List_Size";
                SqlCommand cmd = new SqlCommand(sSql, cnn1) { CommandType = CommandType.StoredProcedure };
                {
                    cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustId;
                    cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceId;
                    cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                    cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                    SqlDataReader rdr1 = cmd.ExecuteReader();
                    // Rows (Red,S), (Red,M), (Blue,S) produce "Red~~S^M^***Blue~~S^". Grouping
                    // depends on the row order the procedure returns. If a color reappears after
                    // another color, it starts a second group.
                    while (rdr1.Read())
                    {
                        icnt++;

                        string sColorTxt = rdr1["ColorTxt"].ToString().Trim();
                        string sSizeTxt = rdr1["SizeTxt"].ToString().Trim();

                        // The first row opens the first group without a "***" in front. That is
                        // why the string never starts with a separator.
                        if (icnt == 1)
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sTmp = sColorTxt;
                        }

                        // On the first row sTmp already equals the color, so this branch only
                        // fires when the color changes between consecutive rows.
                        if (sTmp != sColorTxt)
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sTmp = sColorTxt;
                        }

                        // Each size ends with a caret, and groups are separated by "***" only
                        // between colors. So unlike ColorInfo, the string does not end with "***".
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";
                    }

                    rdr1.Close();
                }
                db.Close(cnn1);
            }
            catch (Exception exp)
            {
                msgbox.Error("전송을 위한 Size가져오기", exp, true);
                return false;
            }

            bok = false;
            if (icnt > 0)
            {
                bok = true;
            }

            return bok;
        }
    }
}
