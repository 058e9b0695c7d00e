/*
 * Sends one product's details to a remote endpoint as a form POST, or renders the same details as
 * an HTML form for inspection. Both public methods first pass the name, story, product URL and
 * brand through the same chain of helper objects, which may rewrite them by reference, and pick
 * image fields through a shared image helper. They then add fields under the same checks:
 * data/stock kind, price-mall pricing, mini-shop, add-price, per-mall size info, seller mall and
 * MD name. TransPostProd uploads the fields with a WebClient, logs the transfer and returns the
 * response text or an error string. ViewProd returns HTML and makes no request.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Windows;
using System.Windows.Forms;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Holds no state besides the helper objects declared at the bottom; each instance builds its
    /// own set, and both methods read settings through them on every call.
    /// </summary>
    class cscSyncTransPostGridTV
    {
        /// <summary>
        /// Returns the server's reply decoded as ASCII, a string starting with
        /// TRANS-PROD-UPLOAD-ERROR: if the upload throws, or an empty string when sTransUrlProd has
        /// no "http" in it. The string parameters are posted as given except where the arrange
        /// helpers rewrite them or a setting picks between alternative values; the two bool flags
        /// only choose which fields or values are sent.
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
            string sTransUrlProd, string sPname, string sBrand, string sSku,
            string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
            string sLprice, string sSprice, string sPurl,
            string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            String sLpriceP, String sSpriceP, String sLrprice, String sSrprice, String sLaprice, String sSaprice,
            String sAddValue, String sRateValue, String sLsprice, String sSsprice,
            String sExchangeRate, String sShipping, String sTrate, String sWeight, String sDeliveryFee, String sDrate, String sDadd,
            String sKrate, String sKadd, String sCrate, String sCstdD, String sCstdK, String sCstdType, String sCustoms,
            String sAddTax, String sPrate, String sProfit,
            String sColorInfo, String sStillInfo, String sSizeInfo, String sSizeInfoP, String sDevInfo, String sSellerMallID, String sMDID, bool bDataStockMallYes,
            bool bAddTransYes)
        {

            // Stays empty unless the URL check near the end passes and the upload returns.
            string sResult = string.Empty;

            // Pname and Story are rewritten by reference here, before the clear step below, so
            // that step sees the already arranged text.
            synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);

            synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);

            // Brand, Pname and Story can change again here; GetDoubleMain below receives the brand
            // as it stands after this call and may rewrite Pname a third time.
            synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);

            // Runs after the other arrange steps, so the name it gets and may change is the fully
            // arranged one, and that final name is what gets posted and logged.
            doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);



            // Created per call and used for the single upload below; the header additions that
            // follow depend on per-mall and global settings.
            System.Net.WebClient SecondaryWebClient = new System.Net.WebClient();

            // Only the length of the AcceptLanguage result is tested; any non-empty value adds the
            // same fixed header value.
            if (tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
            {
                SecondaryWebClient.Headers.Add("Accept-Language", "euc-kr");

            }

            if (settingyes.TransUserAgentYes())
            {
                SecondaryWebClient.Headers.Add("user-agent",
                "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            }

            // Can apply together with the earlier Accept-Language addition; Add on the header
            // collection keeps both values under the one name instead of replacing the first.
            if (settingyes.GetMallYes())
            {

                SecondaryWebClient.Headers.Add("Accept-Language", "utf-8");

            }


            // Field names added here are the keys the endpoint receives; the order of Add calls
            // decides their order in the posted body.
            NameValueCollection myNameValueCollection = new NameValueCollection();
            myNameValueCollection.Add("CustID", sCustID);

            myNameValueCollection.Add("ProdInc", sProdInc);
            // ProdKind is sent only when the data/stock-mall setting is on; then it is "DATA" when
            // the caller passed bDataStockMallYes true and "PROD" otherwise.
            if (datasetting.DataStockMallYes())
            {

                string sProdKind = "PROD";

                if (bDataStockMallYes)
                {
                    sProdKind = "DATA";


                }


                myNameValueCollection.Add("ProdKind", sProdKind);

            }


            myNameValueCollection.Add("MallKind", sMallKind);
            myNameValueCollection.Add("MallID", sMallID);
            myNameValueCollection.Add("ServiceID", sServiceID);

            myNameValueCollection.Add("Pname", sPname);
            myNameValueCollection.Add("Brand", sBrand);
            // ItemCode and Sku both carry the same sSku argument.
            myNameValueCollection.Add("ItemCode", sSku);
            myNameValueCollection.Add("Sku", sSku);
             



            myNameValueCollection.Add("Nation", sNation);
            myNameValueCollection.Add("Maker", sMaker);
     


            myNameValueCollection.Add("Lprice", sLprice);
            myNameValueCollection.Add("Sprice", sSprice);
             
            

            myNameValueCollection.Add("Ccode1", sCcode1);
            myNameValueCollection.Add("Ccode2", sCcode2);
            myNameValueCollection.Add("Ccode3", sCcode3);
            myNameValueCollection.Add("Ccode4", sCcode4);
            
            
            myNameValueCollection.Add("Depth", sDepth);
            
            myNameValueCollection.Add("Purl", sPurl);

            // Must run after sPurl is final, since the arranged URL is one of its inputs; it may
            // replace Pimg, PimgP and PimgD by reference before they are added. The product number
            // is passed twice.
            synccommonpimgpdsetting.GetPimgArrange("F", sMallKind, sMallID, sProdInc, sProdInc, sPurl, sColorInfo,
                ref sPimg, ref sPimgP, ref sPimgD);
            myNameValueCollection.Add("Pimg", sPimg);
            myNameValueCollection.Add("PimgP", sPimgP);
            myNameValueCollection.Add("PimgD", sPimgD);
             
            myNameValueCollection.Add("LogoImg", sLogoImg);
            myNameValueCollection.Add("Stock", sStock);
            myNameValueCollection.Add("Story", sStory);
          
            
            myNameValueCollection.Add("ColorInfo", sColorInfo);
            myNameValueCollection.Add("StillInfo", sStillInfo);

            // Chooses per mall which size string is sent; either way the key is SizeInfo, so
            // exactly one value goes out.
            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))
            {
                myNameValueCollection.Add("SizeInfo", sSizeInfoP);

            }
            else
            {

                myNameValueCollection.Add("SizeInfo", sSizeInfo);

            }
            
            myNameValueCollection.Add("DevInfo", sDevInfo);




            // The seller mall ID is posted under the key SellerMallYes, and only when the
            // seller-mall setting is on.
            if (datasetting.SellerMallYes())
            {

                myNameValueCollection.Add("SellerMallYes", sSellerMallID);

            }
            // In mini-shop mode the MD name comes from the login helper and the sMDID argument is
            // ignored; otherwise the argument is sent as is.
            if (minishopsetting.MiniShopYes())
            {



                string sNameMD = login.GetMDName();

                myNameValueCollection.Add("MDID", sNameMD);

            }
            else
            {


                myNameValueCollection.Add("MDID", sMDID);
                


            }

            // The whole pricing block, from the P prices down to Profit, is posted only for price
            // malls; otherwise none of those arguments are used.
            if (settingyes.PriceMall())
            {

                myNameValueCollection.Add("LpriceP", sLpriceP);
                myNameValueCollection.Add("SpriceP", sSpriceP);


                // Mini-shop is checked first and wins over the add-price branch. For example, with
                // mini-shop on and bAddTransYes true, Lrprice gets sLaprice, LrpriceAdmin gets
                // sLrprice, and AddValue/RateValue are not sent.
                if (minishopsetting.MiniShopYes())
                {

                    myNameValueCollection.Add("Lrprice", sLaprice);
                    myNameValueCollection.Add("Srprice", sSaprice);

                    myNameValueCollection.Add("LrpriceAdmin", sLrprice);
                    myNameValueCollection.Add("SrpriceAdmin", sSrprice);


                }
                else if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                {

                    myNameValueCollection.Add("Lrprice", sLaprice);
                    myNameValueCollection.Add("Srprice", sSaprice);

                    myNameValueCollection.Add("AddValue", sAddValue);
                    myNameValueCollection.Add("RateValue", sRateValue);


                }
                else
                {

                    myNameValueCollection.Add("Lrprice", sLrprice);
                    myNameValueCollection.Add("Srprice", sSrprice);


                }


                // These fields follow the branch above and are sent in every price-mall case.
                myNameValueCollection.Add("Lsprice", sLsprice);
                myNameValueCollection.Add("Ssprice", sSsprice);
                myNameValueCollection.Add("ExchangeRate", sExchangeRate);
                myNameValueCollection.Add("Shipping", sShipping);

                myNameValueCollection.Add("Trate", sTrate);
                myNameValueCollection.Add("Weight", sWeight);
                myNameValueCollection.Add("DeliveryFee", sDeliveryFee);
                myNameValueCollection.Add("Drate", sDrate);
                myNameValueCollection.Add("Dadd", sDadd);
                myNameValueCollection.Add("Krate", sKrate);
                myNameValueCollection.Add("Kadd", sKadd);
                myNameValueCollection.Add("Crate", sCrate);
                myNameValueCollection.Add("CstdD", sCstdD);
                myNameValueCollection.Add("CstdK", sCstdK);
                myNameValueCollection.Add("CstdType", sCstdType);
                myNameValueCollection.Add("Customs", sCustoms);
                myNameValueCollection.Add("AddTax", sAddTax);
                myNameValueCollection.Add("Prate", sPrate);
                myNameValueCollection.Add("Profit", sProfit);
            }

            // A plain substring test: any URL containing "http" anywhere passes, and a null URL
            // throws here, outside the try. When it fails, no request is made, nothing is logged
            // and the empty result is returned.
            if (sTransUrlProd.IndexOf("http") > -1)
            {

                try
                {
                    // Sends the collection as a form-encoded POST and blocks until the whole reply
                    // body is read.
                    byte[] responseArray = SecondaryWebClient.UploadValues(sTransUrlProd, "POST", myNameValueCollection);

                    // ASCII decoding turns any byte above 127 in the reply into '?', so non-ASCII
                    // reply text does not come back intact.
                    sResult = System.Text.Encoding.ASCII.GetString(responseArray);

                    string sMemo = string.Empty;


                    // Runs only after a successful upload, with an empty memo. The log gets the
                    // Lrprice/Srprice arguments even when the a prices were the ones posted.
                    log_transmain.UpdateLogTrans("F", sMallKind, sMallID, sProdInc, sPname, sLprice, sSprice, sLrprice, sSrprice, sMemo, sStock);
                }
                catch (Exception ex)
                {
                    // Any exception from the upload, decoding or logging ends up here and is
                    // returned as text with its full details rather than thrown, so callers must
                    // check the prefix.
                    sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();


                }

            }

            return sResult;
        }


        /// <summary>
        /// Takes the same parameters as TransPostProd and applies the same arrange steps, but
        /// returns an HTML fragment: a header line with the mall and product IDs, then a form that
        /// posts to sTransUrlProd in a new window, with one text input per field and a submit
        /// button. It sends nothing and writes no log. A null sStory throws at the first statement.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
          string sTransUrlProd, string sPname, string sBrand, string sSku,
          string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
          string sLprice, string sSprice, string sPurl,
          string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
          String sLpriceP, String sSpriceP, String sLrprice, String sSrprice, String sLaprice, String sSaprice,
            String sAddValue, String sRateValue, String sLsprice, String sSsprice,
            String sExchangeRate, String sShipping, String sTrate, String sWeight, String sDeliveryFee, String sDrate, String sDadd,
            String sKrate, String sKadd, String sCrate, String sCstdD, String sCstdK, String sCstdType, String sCustoms,
            String sAddTax, String sPrate, String sProfit,
          String sColorInfo, String sStillInfo, String sSizeInfo, String sSizeInfoP, String sDevInfo, String sSellerMallID, String sMDID, bool bDataStockMallYes,
          bool bAddTransYes)
        {


            // Single quotes in the story become '^' before any arrange step, so the helpers below
            // and the rendered field see the replaced text.
            sStory = sStory.Replace("'", "^");

            synccommonquto.GetArrangeResult(sMallKind, sMallID, ref sPname, ref sStory);

            synccommonquto.GetArrangeResult_Purl(sMallKind, sMallID, ref sPurl);

            synccommonclear.GetArrangeResult(sMallKind, sMallID, ref sBrand, ref sPname, ref sStory);

            doubletranscommon.GetDoubleMain(sMallKind, sMallID, sProdInc, sStock, sBrand, sSku, sColorInfo, sSizeInfo, ref sPname);


            string sViewUrl;

            // The header line is plain text with a newline before the form tag. Every interpolated
            // value goes through HtmlAttr because the attributes are delimited with single quotes.
            sViewUrl = "상품코드:" + HtmlAttr(sMallKind) + " : " + HtmlAttr(sMallID) + " : " + HtmlAttr(sProdInc) + "  \n" +
                 "요청:\n" +
                 "<form action='" + HtmlAttr(sTransUrlProd) + "' method='post' name='MyForm' target=_blank><br>\n";



            sViewUrl = sViewUrl +
              "<input type='text' name='" + "CustID" + "' value= '" + HtmlAttr(sCustID) + "'><br>\n";


            sViewUrl = sViewUrl +
              "<input type='text' name='" + "MallKind" + "' value= '" + HtmlAttr(sMallKind) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "MallID" + "' value= '" + HtmlAttr(sMallID) + "'><br>\n";


            sViewUrl = sViewUrl +
              "<input type='text' name='" + "ServiceID" + "' value= '" + HtmlAttr(sServiceID) + "'><br>\n";


            sViewUrl = sViewUrl +
              "<input type='text' name='" + "ProdInc" + "' value= '" + HtmlAttr(sProdInc) + "'><br>\n";


            // Same ProdKind rule as in the upload, rendered as an input. The value is one of two
            // fixed strings, so it is not encoded.
            if (datasetting.DataStockMallYes())
            {

                string sProdKind = "PROD";

                if (bDataStockMallYes)
                {
                    sProdKind = "DATA";


                }

                sViewUrl = sViewUrl +
              "<input type='text' name='" + "ProdKind" + "' value= '" + sProdKind + "'><br>\n";

            }

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Pname" + "' value= '" + HtmlAttr(sPname) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Brand" + "' value= '" + HtmlAttr(sBrand) + "'><br>\n";

            // As in the upload, ItemCode and Sku both show sSku.
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "ItemCode" + "' value= '" + HtmlAttr(sSku) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Sku" + "' value= '" + HtmlAttr(sSku) + "'><br>\n";


            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Nation" + "' value= '" + HtmlAttr(sNation) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Maker" + "' value= '" + HtmlAttr(sMaker) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Lprice" + "' value= '" + HtmlAttr(sLprice) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Sprice" + "' value= '" + HtmlAttr(sSprice) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Ccode1" + "' value= '" + HtmlAttr(sCcode1) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Ccode2" + "' value= '" + HtmlAttr(sCcode2) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Ccode3" + "' value= '" + HtmlAttr(sCcode3) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Ccode4" + "' value= '" + HtmlAttr(sCcode4) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Depth" + "' value= '" + HtmlAttr(sDepth) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Purl" + "' value= '" + HtmlAttr(sPurl) + "'><br>\n";


            // Same image arrangement as the upload; it must follow the Purl input because it reads
            // the arranged sPurl.
            synccommonpimgpdsetting.GetPimgArrange("F", sMallKind, sMallID, sProdInc, sProdInc, sPurl, sColorInfo,
                ref sPimg, ref sPimgP, ref sPimgD);

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Pimg" + "' value= '" + HtmlAttr(sPimg) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "PimgP" + "' value= '" + HtmlAttr(sPimgP) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "PimgD" + "' value= '" + HtmlAttr(sPimgD) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "LogoImg" + "' value= '" + HtmlAttr(sLogoImg) + "'><br>\n";


            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Stock" + "' value= '" + HtmlAttr(sStock) + "'><br>\n";

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "Story" + "' value= '" + HtmlAttr(sStory) + "'><br>\n";

            // Mirrors the upload's pricing block and branch order, so the form lists the same
            // price fields the POST would send for the same settings and flags. Here the block
            // comes before ColorInfo rather than after MDID.
            if (settingyes.PriceMall())
            {

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "LpriceP" + "' value= '" + HtmlAttr(sLpriceP) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "SpriceP" + "' value= '" + HtmlAttr(sSpriceP) + "'><br>\n";


                // Mini-shop takes priority: the a prices appear as Lrprice/Srprice and the r
                // prices as the Admin fields.
                if (minishopsetting.MiniShopYes())
                {

                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Lrprice" + "' value= '" + HtmlAttr(sLaprice) + "'><br>\n";
                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Srprice" + "' value= '" + HtmlAttr(sSaprice) + "'><br>\n";

                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "LrpriceAdmin" + "' value= '" + HtmlAttr(sLrprice) + "'><br>\n";
                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "SrpriceAdmin" + "' value= '" + HtmlAttr(sSrprice) + "'><br>\n";


                }
                else if (bAddTransYes && addsetting.AddPriceArrangeYes("1"))
                {

                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Lrprice" + "' value= '" + HtmlAttr(sLaprice) + "'><br>\n";
                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Srprice" + "' value= '" + HtmlAttr(sSaprice) + "'><br>\n";


                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "AddValue" + "' value= '" + HtmlAttr(sAddValue) + "'><br>\n";
                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "RateValue" + "' value= '" + HtmlAttr(sRateValue) + "'><br>\n";








                }
                else 
                {

                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Lrprice" + "' value= '" + HtmlAttr(sLrprice) + "'><br>\n";
                    sViewUrl = sViewUrl +
                   "<input type='text' name='" + "Srprice" + "' value= '" + HtmlAttr(sSrprice) + "'><br>\n";



                }

               
                sViewUrl = sViewUrl +
           "<input type='text' name='" + "Lsprice" + "' value= '" + HtmlAttr(sLsprice) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Ssprice" + "' value= '" + HtmlAttr(sSsprice) + "'><br>\n";

                sViewUrl = sViewUrl +
           "<input type='text' name='" + "ExchangeRate" + "' value= '" + HtmlAttr(sExchangeRate) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Shipping" + "' value= '" + HtmlAttr(sShipping) + "'><br>\n";

                sViewUrl = sViewUrl +
           "<input type='text' name='" + "Trate" + "' value= '" + HtmlAttr(sTrate) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Weight" + "' value= '" + HtmlAttr(sWeight) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "DeliveryFee" + "' value= '" + HtmlAttr(sDeliveryFee) + "'><br>\n";


                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Drate" + "' value= '" + HtmlAttr(sDrate) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Dadd" + "' value= '" + HtmlAttr(sDadd) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Krate" + "' value= '" + HtmlAttr(sKrate) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Kadd" + "' value= '" + HtmlAttr(sKadd) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Crate" + "' value= '" + HtmlAttr(sCrate) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "CstdD" + "' value= '" + HtmlAttr(sCstdD) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "CstdK" + "' value= '" + HtmlAttr(sCstdK) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "CstdType" + "' value= '" + HtmlAttr(sCstdType) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Customs" + "' value= '" + HtmlAttr(sCustoms) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "AddTax" + "' value= '" + HtmlAttr(sAddTax) + "'><br>\n";
                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Prate" + "' value= '" + HtmlAttr(sPrate) + "'><br>\n";

                sViewUrl = sViewUrl +
               "<input type='text' name='" + "Profit" + "' value= '" + HtmlAttr(sProfit) + "'><br>\n";

            }




            sViewUrl = sViewUrl +
              "<input type='text' name='" + "ColorInfo" + "' value= '" + HtmlAttr(sColorInfo) + "'><br>\n";
            sViewUrl = sViewUrl +
              "<input type='text' name='" + "StillInfo" + "' value= '" + HtmlAttr(sStillInfo) + "'><br>\n";


            // Same per-mall choice between the two size strings as the upload, shown under a
            // single SizeInfo input.
            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))
            {

                sViewUrl = sViewUrl +
                 "<input type='text' name='" + "SizeInfo" + "' value= '" + HtmlAttr(sSizeInfoP) + "'><br>\n";

            }
            else
            {

                sViewUrl = sViewUrl +
                  "<input type='text' name='" + "SizeInfo" + "' value= '" + HtmlAttr(sSizeInfo) + "'><br>\n";

            }

            sViewUrl = sViewUrl +
              "<input type='text' name='" + "DevInfo" + "' value= '" + HtmlAttr(sDevInfo) + "'><br>\n";



            // In the form this input is named SellerMallID, while the upload posts the same value
            // under SellerMallYes.
            if (datasetting.SellerMallYes())
            {

                sViewUrl = sViewUrl +
                  "<input type='text' name='" + "SellerMallID" + "' value= '" + HtmlAttr(sSellerMallID) + "'><br>\n";

            }
            // As in the upload, mini-shop mode shows the logged-in MD name in place of the sMDID
            // argument.
            if (minishopsetting.MiniShopYes())
            {



                string sNameMD = login.GetMDName();

                sViewUrl = sViewUrl +
                  "<input type='text' name='" + "MDID" + "' value= '" + HtmlAttr(sNameMD) + "'><br>\n";

            }
            else
            {


                sViewUrl = sViewUrl +
                  "<input type='text' name='" + "MDID" + "' value= '" + HtmlAttr(sMDID) + "'><br>\n";


            }



            // The submit button's label is fixed text; submitting posts the inputs listed above to
            // the form's action URL.
            sViewUrl = sViewUrl +
            "<input type='submit' value='전송하기'><br>";





            sViewUrl = sViewUrl +
                "</form>";



            // Returned as a string for the caller to display; the caller decides where it is
            // shown.
            return sViewUrl;



        }



        /// <summary>
        /// Encodes a value for use inside the single-quoted attributes. WebUtility.HtmlEncode
        /// returns null for null input, and string concatenation treats that null as empty, so a
        /// null argument renders as an empty value.
        /// </summary>
        private static string HtmlAttr(string sValue)
        {
            return WebUtility.HtmlEncode(sValue);
        }

        /// <summary>
        /// Used only for the Accept-Language check in the upload path.
        /// </summary>
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        /// <summary>
        /// Supplies the user-agent, Accept-Language and price-mall switches used by both methods.
        /// </summary>
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();

        /// <summary>
        /// Answers the data/stock-mall and seller-mall checks in both methods.
        /// </summary>
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscDouble.cscDoubleTransCommon doubletranscommon = new cscDouble.cscDoubleTransCommon();
        cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();
        cscLog.cscLog_TransMain log_transmain = new cscLog.cscLog_TransMain();


        /// <summary>
        /// These three helpers rewrite name, story, URL, brand and image fields by reference, in
        /// the order the methods call them.
        /// </summary>
        cscSyncCommon.cscSyncCommonQuto synccommonquto = new cscSyncCommon.cscSyncCommonQuto();
        cscSyncCommon.cscSyncCommonClear synccommonclear = new cscSyncCommon.cscSyncCommonClear();
        cscSyncCommon.cscSyncCommonPimgPDSetting synccommonpimgpdsetting = new cscSyncCommon.cscSyncCommonPimgPDSetting();

        /// <summary>
        /// Gives the add-price setting that, together with bAddTransYes, picks the second pricing
        /// branch.
        /// </summary>
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        /// <summary>
        /// Provides the MD name used in place of sMDID in mini-shop mode.
        /// </summary>
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        /// <summary>
        /// Checked for the MDID source and again for the first pricing branch, so one setting
        /// affects two separate parts of the output.
        /// </summary>
        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();


    }
}
