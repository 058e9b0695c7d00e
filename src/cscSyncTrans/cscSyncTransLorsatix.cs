/*
 * Gathers one product's data from the customer database through five stored procedures and posts
 * it as form fields to two remote endpoints. It returns both endpoint replies together with HTML
 * previews of the same forms. TransGsm drives the flow: the product loader must succeed first,
 * then the story, color, still-cut and size loaders each fill one packed string, the category
 * depth is derived, and TransPostProd and ViewProd are each called once per endpoint. Every loader
 * opens its own connection, keyed by the login ID read from the shared login object, so a login
 * must already exist. Loader errors go to the message box and come back as false instead of being
 * thrown.
 */
using System;
using System.Net;
using System.Data.SqlClient;
using System.Collections.Specialized;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscDataValid;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Helper objects are created once per instance; no method keeps results in fields, so each
    /// call's data travels only through parameters and out values.
    /// </summary>
    class cscSyncTransLorsatix
    {

        /// <summary>
        /// Opens and closes connections and gives the schema prefix for procedure names, both keyed
        /// by the customer ID.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscDB.cscDBOracle dboracle = new cscDB.cscDBOracle();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        /// <summary>
        /// Consulted by GetTransDataStill to decide which still-cut values make it into the packed
        /// still string.
        /// </summary>
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid_Still();
        /// <summary>
        /// Decides in TransPostProd whether an Accept-Language header is added to the post.
        /// </summary>
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeEncoding();


        /// <summary>
        /// Returns, for each of the two endpoints, the HTML preview of the request followed by the
        /// server reply; sList gets a shorter per-endpoint summary and sStock the stock value from
        /// the product row. When the product row is missing or unreadable, it returns an empty
        /// string and makes no request.
        /// </summary>
        public string TransGsm(string sMallKind, string sMallID, string sProdInc, out string sList, out string sStock)
        {
            // Login values are read once here and passed on to both posts; each loader reads the
            // login again on its own.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sResult = string.Empty;
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            string sDepth = string.Empty;
            string sLprice = "0";
            string sSprice = "0";
            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sLogoImg = string.Empty;
            string sStory = string.Empty;
            string sColorInfo = string.Empty;
            string sStillInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;



            // When the product row cannot be read, nothing is sent. The bool results of the other
            // loaders are ignored; on no rows or an error each out value keeps its default.
            if (!GetTransDataProd(sMallKind, sMallID, sProdInc, out sPname, out sBrand, out sSku, out sNation, out sMaker, out sLprice, out sSprice, out sCcode1, out sCcode2, out sCcode3, out sCcode4,
                                out sPurl, out sPimg, out sLogoImg, out sStock))
            {
                // With no row, the loader leaves sPname empty, so this summary shows only the
                // product code and no reply.
                sList = "전송정보(1):상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:상품(1):";
                return sResult;
            }

            // These run only after a product row was found, and each opens and closes its own
            // connection.
            GetTransDataStory(sMallKind, sMallID, sProdInc, out sStory);
            GetTransDataColor(sMallKind, sMallID, sProdInc, out sColorInfo);
            GetTransDataStill(sMallKind, sMallID, sProdInc, out sStillInfo);
            GetTransDataSize(sMallKind, sMallID, sProdInc, out sSizeInfo);



            string sVenID = "welbeto";
            // Depth is the number of the last non-empty category code, checked in order so a later
            // code overrides an earlier one. Example: Ccode1 "12", Ccode2 "34", Ccode3 and Ccode4
            // empty gives "2"; if Ccode2 is empty but Ccode4 is set, the result is "4".
            // GetTransDataProd turns codes of "0" into empty strings, so they count as absent
            // here.
            string sDepthx = "1";
            if (sCcode2.Length > 0) 
            {
                sDepthx = "2"; 
            }

            if (sCcode3.Length > 0)
            {
                sDepthx = "3";
            }

            if (sCcode4.Length > 0)
            {
                sDepthx = "4";
            }
            // Both endpoints receive the same field set; only the target URL differs between the
            // two calls below.
            string sTransUrlProd = "http://self.vendor-mall.example/self/handler/Cosmos-Start";
            string sTransUrlProd2 = "http://b2b.vendor-mall.example/b2b/handler/Cosmos-Start";

            // Each post runs on its own; TransPostProd returns error text instead of throwing, so
            // a failure on the first endpoint does not stop the second.
            string sSendPostProd = TransPostProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthx, sLprice, sSprice, sPurl,
                                sPimg, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sStock, sVenID, sMDID);

            string sSendPostProd2 = TransPostProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd2, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthx, sLprice, sSprice, sPurl,
                                sPimg, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sStock, sVenID, sMDID); 

            // ViewProd sends nothing; it only renders the same values as an HTML form for display
            // next to the reply.
            string sViewPostProd = ViewProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthx, sLprice, sSprice, sPurl,
                                        sPimg, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sStock, sVenID, sMDID);


            string sViewPostProd2 = ViewProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd2, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthx, sLprice, sSprice, sPurl,
                                        sPimg, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sStock, sVenID, sMDID); 

            // Layout: request preview then reply for endpoint 1, then the same pair for endpoint
            // 2, separated by newlines.
            sResult = "상품전송요청(1):" + sViewPostProd + "\n상품전송응답(1):" + sSendPostProd;
            sResult = sResult + "\n상품전송요청(2):" + sViewPostProd2 + "\n상품전송응답(2):" + sSendPostProd2;

            // Each summary line ends with the raw reply text, or the error text TransPostProd
            // produced.
            sList = "전송정보(1):상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:상품(1):" + sSendPostProd;
            sList = sList + "\n전송정보(2):상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:상품(2):" + sSendPostProd2;

            return sResult;

        }




        /// <summary>
        /// Sends the fields as a form-encoded POST and returns the decoded reply. On failure it
        /// returns the exception text behind a fixed marker, and it returns an empty string when
        /// the URL does not contain "http".
        /// </summary>
        public string TransPostProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname, string sBrand, string sSku, string sNation, string sMaker,
                                        string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice, string sSprice, string sPurl,
                                        string sPimg, string sLogoImg, string sStory, string sColorInfo, string sStillInfo, string sSizeInfo, string sStock, string sVenID, string sMDID)
        {
            string sResponseFromServer = string.Empty;
            WebClient webClient = new WebClient();
            // The header is added only when the encoding helper returns a non-empty value for this
            // mall kind and ID; the header value itself is fixed.
            if (tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0)
            {
                webClient.Headers.Add("Accept-Language", "euc-kr");

            }
            // NameValueCollection keeps insertion order, so the order of these Add calls is the
            // order of the fields in the POST body.
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("CustID", sCustID);
            nvc.Add("MallKind", sMallKind);
            nvc.Add("MallID", sMallID);
            nvc.Add("ServiceID", sServiceID);
            nvc.Add("ProdInc", sProdInc);
            nvc.Add("Pname", sPname);
            nvc.Add("Brand", sBrand);
            nvc.Add("Sku", sSku);
            // Nation is always sent as "US" and Maker as the brand, replacing the values read from
            // the database; ViewProd applies the same override so the preview matches what is
            // posted.
            sNation = "US";
            sMaker = sBrand;
            nvc.Add("Nation", sNation);
            nvc.Add("Maker", sMaker);
            nvc.Add("Lprice", sLprice);
            nvc.Add("Sprice", sSprice);
            nvc.Add("Ccode1", sCcode1);
            nvc.Add("Ccode2", sCcode2);
            nvc.Add("Ccode3", sCcode3);
            nvc.Add("Ccode4", sCcode4);
            nvc.Add("Purl", sPurl);
            nvc.Add("Pimg", sPimg);
            nvc.Add("Story", sStory);
            nvc.Add("ColorInfo", sColorInfo);
            nvc.Add("StillInfo", sStillInfo);
            nvc.Add("SizeInfo", sSizeInfo);
            nvc.Add("Stock", sStock);
            nvc.Add("MDID", sMDID);

            // The URL only has to contain "http" anywhere; otherwise no request is made and the
            // empty default is returned.
            if (sTransUrlProd.IndexOf("http") > -1)
            {
                try
                {
                    // UploadValues encodes the collection as application/x-www-form-urlencoded and
                    // blocks until the whole reply has arrived.
                    byte[] responseBytes = webClient.UploadValues(sTransUrlProd, "POST", nvc);
                    // The reply bytes are decoded with the charset the reply declares, or with
                    // the client's encoding when it declares none.
                    sResponseFromServer = cscSyncTransCommon.ReplyEncoding(webClient).GetString(responseBytes);
                }
                catch (Exception E)
                {
                    // The marker prefix lets readers of the result tell a transport failure from a
                    // server reply; ToString includes the stack trace.
                    sResponseFromServer = "TRANS-PROD-UPLOAD-ERROR:" + E.ToString();
                }
            }

            return sResponseFromServer;
        }



        /// <summary>
        /// Builds display text: a line with mall kind, mall ID and product code, then an HTML form
        /// that targets sTransUrlProd in a new window. The form has one text input per field, using
        /// the same names TransPostProd posts, plus a submit button.
        /// </summary>
        public string ViewProd(string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sTransUrlProd, string sPname, string sBrand, string sSku, string sNation, string sMaker,
                                string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice, string sSprice, string sPurl,
                                string sPimg, string sLogoImg, string sStory, string sColorInfo, string sStillInfo, string sSizeInfo, string sStock, string sVenID, string sMDID)
        {

            // Same override as TransPostProd, so the preview shows exactly the Nation and Maker
            // values that were posted.
            sNation = "US";
            sMaker = sBrand;
            // Values are inserted as they are between single quotes; the inputs follow the posted
            // field names, with SizeInfo placed before StillInfo.
            string sResult =
            "상품코드:" + sMallKind + " : " + sMallID + " : " + sProdInc + "  \n" +
            "요청:<form action='" + sTransUrlProd + "' method='post' name='MyForm' target=_blank><br>" +
            "<input type='text' name='CustID' value= '" + sCustID + "'><br>\n" +
            "<input type='text' name='MallKind' value= '" + sMallKind + "'><br>\n" +
            "<input type='text' name='MallID' value= '" + sMallID + "'><br>\n" +
            "<input type='text' name='ServiceID' value= '" + sServiceID + "'><br>\n" +
            "<input type='text' name='ProdInc' value= '" + sProdInc + "'><br>\n" +
            "<input type='text' name='Pname' value= '" + sPname + "'><br>\n" +
            "<input type='text' name='Brand' value= '" + sBrand + "'><br>\n" +
            "<input type='text' name='Sku' value= '" + sSku + "'><br>\n" +
            "<input type='text' name='Nation' value= '" + sNation + "'><br>\n" +
            "<input type='text' name='Maker' value= '" + sMaker + "'><br>\n" +
            "<input type='text' name='Lprice' value= '" + sLprice + "'><br>\n" +
            "<input type='text' name='Sprice' value= '" + sSprice + "'><br>\n" +
            "<input type='text' name='Ccode1' value= '" + sCcode1 + "'><br>\n" +
            "<input type='text' name='Ccode2' value= '" + sCcode2 + "'><br>\n" +
            "<input type='text' name='Ccode3' value= '" + sCcode3 + "'><br>\n" +
            "<input type='text' name='Ccode4' value= '" + sCcode4 + "'><br>\n" +
            "<input type='text' name='Purl' value= '" + sPurl + "'><br>\n" +
            "<input type='text' name='Pimg' value= '" + sPimg + "'><br>\n" +
            "<input type='text' name='Story' value= '" + sStory + "'><br>\n" +
            "<input type='text' name='ColorInfo' value= '" + sColorInfo + "'><br>\n" +
            "<input type='text' name='SizeInfo' value= '" + sSizeInfo + "'><br>\n" +
            "<input type='text' name='StillInfo' value= '" + sStillInfo + "'><br>\n" +
            "<input type='text' name='Stock' value= '" + sStock + "'><br>\n" +
            "<input type='text' name='MDID' value= '" + sMDID + "'><br>\n" +
            "<input type='submit' value='전송하기'><br>\n" +
            "</form>";

            return sResult;


        }

        #region 전승 전송 가져오기
        // 전승 전송 가져오기
        // *************************************************************************************************************

        public bool GetTransDataProd(string sMallKind, string sMallID, string sProdInc, out string sPname, out string sBrand,
                                out string sSku, out string sNation, out string sMaker, out string sLprice, out string sSprice, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
                                out string sPurl, out string sPimg, out string sLogoImg, out string sStock)
        {
            // Every out value is set before the query, so callers get empty strings, or "0" for
            // the two prices, when no row comes back or an error occurs before the read.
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
            sStock = string.Empty;

            int i = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                // Open and GetDBO both key on the login ID; the result of GetDBO becomes the
                // schema prefix of the procedure name.
                SqlConnection conn = db.Open(sCustID);

                string sDBO = db.GetDBO(sCustID);
                string sProcName = "cgcSyncTransLorsatix_List_Prod";
                SqlCommand cmd = new SqlCommand(sDBO + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure; // 명령유형을 SP로 설정
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                // The product code string goes into an Int parameter and is converted when the
                // command runs, so a non-numeric code throws inside the try and the method returns
                // false.
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SQLreader = cmd.ExecuteReader();
                // Each row overwrites the out values, so with several rows the last one wins; i
                // counts rows to decide the result.
                while (SQLreader.Read())
                {
                    i = i + 1;
                    sPname = SQLreader["PnameD"].ToString().Trim();
                    sBrand = SQLreader["Brand"].ToString().Trim();
                    sSku = SQLreader["SkuD"].ToString().Trim();
                    sNation = SQLreader["Nation"].ToString().Trim();
                    sMaker = SQLreader["Maker"].ToString().Trim();
                    sLprice = SQLreader["Lprice"].ToString().Trim();
                    sSprice = SQLreader["Sprice"].ToString().Trim();
                    sCcode1 = SQLreader["Ccode1"].ToString().Trim();
                    sCcode2 = SQLreader["Ccode2"].ToString().Trim();
                    sCcode3 = SQLreader["Ccode3"].ToString().Trim();
                    sCcode4 = SQLreader["Ccode4"].ToString().Trim();
                    sPurl = SQLreader["PurlD"].ToString().Trim();
                    sPimg = SQLreader["PimgP"].ToString().Trim();
                    sLogoImg = SQLreader["LogoImg"].ToString().Trim();
                    sStock = SQLreader["Stock"].ToString().Trim();
                }
                // A category code of "0" means no code; blanking it keeps TransGsm's depth count
                // from counting that level. Example: Ccode3 "0" becomes empty, so with Ccode4
                // empty the depth stops at 2.
                if (sCcode1 == "0") { sCcode1 = string.Empty; }
                if (sCcode2 == "0") { sCcode2 = string.Empty; }
                if (sCcode3 == "0") { sCcode3 = string.Empty; }
                if (sCcode4 == "0") { sCcode4 = string.Empty; }

                SQLreader.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                // The exception is shown through the message box and turned into false; out values
                // keep whatever was set before the failure.
                msgbox.Error("전송을 위한 상품가져오기", e, true);
                return false;
            }
            bool bReturn = false;
            // True only when the procedure returned at least one row.
            if (i > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Same connection and parameter pattern as the product loader; with several rows the last
        /// Story wins, and with none sStory stays empty.
        /// </summary>
        public bool GetTransDataStory(string sMallKind, string sMallID, string sProdInc, out string sStory)
        {
            sStory = string.Empty;
            int i = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                string sProcName = "cgcSyncTransLorsatix_List_Story";
                SqlCommand cmd = new SqlCommand(sDBO + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;
                SqlDataReader SQLreader = cmd.ExecuteReader();
                while (SQLreader.Read())
                {
                    i = i + 1;
                    sStory = SQLreader["Story"].ToString().Trim();
                }

                SQLreader.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 상품설명가져오기", e, true);
                return false;
            }
            bool bReturn = false;
            if (i > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Appends one segment per row: color text, "~~", big and small image, then twelve zoom
        /// images, all joined by "^", with the segment closed by "***". Example: a row "Red", Bimg
        /// "b", Simg "s" and all zoom images empty gives "Red~~b^s" followed by twelve "^" and then
        /// "***".
        /// </summary>
        public bool GetTransDataColor(string sMallKind, string sMallID, string sProdInc, out string sColorInfo)
        {
            sColorInfo = string.Empty;
            int i = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                string sProcName = "cgcSyncTransLorsatix_List_Color";
                SqlCommand cmd = new SqlCommand(sDBO + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;
                SqlDataReader SQLreader = cmd.ExecuteReader();
                while (SQLreader.Read())
                {
                    i = i + 1;
                    string sColorTxt = SQLreader["ColorTxt"].ToString().Trim();
                    string sBimg = SQLreader["Bimg"].ToString().Trim();
                    string sSimg = SQLreader["Simg"].ToString().Trim();
                    string sZimg1 = SQLreader["Zimg1"].ToString().Trim();
                    string sZimg2 = SQLreader["Zimg2"].ToString().Trim();
                    string sZimg3 = SQLreader["Zimg3"].ToString().Trim();
                    string sZimg4 = SQLreader["Zimg4"].ToString().Trim();
                    string sZimg5 = SQLreader["Zimg5"].ToString().Trim();
                    string sZimg6 = SQLreader["Zimg6"].ToString().Trim();
                    string sZimg7 = SQLreader["Zimg7"].ToString().Trim();
                    string sZimg8 = SQLreader["Zimg8"].ToString().Trim();
                    string sZimg9 = SQLreader["Zimg9"].ToString().Trim();
                    string sZimg10 = SQLreader["Zimg10"].ToString().Trim();
                    string sZimg11 = SQLreader["Zimg11"].ToString().Trim();
                    string sZimg12 = SQLreader["Zimg12"].ToString().Trim();
                    // Empty columns still keep their slots, so every image stays at a fixed
                    // position inside its segment.
                    sColorInfo = sColorInfo + sColorTxt + "~~" + sBimg + "^" + sSimg + "^";
                    sColorInfo = sColorInfo + sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                    sColorInfo = sColorInfo + sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                    sColorInfo = sColorInfo + sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                }
                SQLreader.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Color가져오기", e, true);
                return false;
            }
            bool bReturn = false;
            if (i > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Keeps each Still value only when the validator accepts it for this mall, so the method
        /// can return true while sStillInfo is empty.
        /// </summary>
        public bool GetTransDataStill(string sMallKind, string sMallID, string sProdInc, out string sStillInfo)
        {
            sStillInfo = string.Empty;
            int i = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                string sProcName = "cgcSyncTransLorsatix_List_Still";
                SqlCommand cmd = new SqlCommand(sDBO + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;
                SqlDataReader SQLreader = cmd.ExecuteReader();
                while (SQLreader.Read())
                {
                    i = i + 1;
                    string sStill = SQLreader["Still"].ToString().Trim();
                    // 컷에 대한 밸류값 체크
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true)
                    {
                        // Every accepted value is followed by "^"; for example, "A" and "B" both
                        // accepted give "A^B^".
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }
                SQLreader.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Color가져오기", e, true);
                return false;
            }
            bool bReturn = false;
            if (i > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Groups consecutive rows by color text. Only a change from the previous row starts a new
        /// group, so a color that comes back later forms a second group. Example: rows (Red,S),
        /// (Red,M), (Blue,L) give "Red~~S^M^***Blue~~L^", with no closing "***", unlike the color
        /// string.
        /// </summary>
        public bool GetTransDataSize(string sMallKind, string sMallID, string sProdInc, out string sSizeInfo)
        {
            sSizeInfo = string.Empty;
            string sColorTxt = string.Empty;
            int i = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                string sProcName = "cgcSyncTransLorsatix_List_Size";
                SqlCommand cmd = new SqlCommand(sDBO + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;
                SqlDataReader SQLreader = cmd.ExecuteReader();
                while (SQLreader.Read())
                {
                    i = i + 1;
                    string sColorTxtx = SQLreader["ColorTxt"].ToString().Trim();
                    string sSizeTxt = SQLreader["SizeTxt"].ToString().Trim();
                    // The first row opens a group without a leading separator; setting sColorTxt
                    // here keeps the check below from adding "***" for that same row.
                    if (i == 1)
                    {
                        sSizeInfo = sColorTxtx + "~~";
                        sColorTxt = sColorTxtx;
                    }
                    // A color different from the previous row closes the current group with "***"
                    // and opens a new one.
                    if (sColorTxt != sColorTxtx)
                    {
                        sSizeInfo = sSizeInfo + "***" + sColorTxtx + "~~";
                        sColorTxt = sColorTxtx;
                    }
                    sSizeInfo = sSizeInfo + sSizeTxt + "^";
                }
                SQLreader.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Size가져오기", e, true);
                return false;
            }
            bool bReturn = false;
            if (i > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        #endregion

    }
}
