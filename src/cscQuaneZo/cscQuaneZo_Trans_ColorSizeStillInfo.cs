/*
 * Reads one product's price settings, colour list, size list and still list from the customer
 * database and flattens colours, sizes and stills into delimited strings for sending. Every public
 * method treats product kind "U" as "F" and reads the main tables keyed by ProdInc. Kind "S" reads
 * the stock tables keyed by Pcode, and for colours and stills it first copies missing stock rows
 * into the main tables so a join can take ids from them. GetTransDataColor records each colour it
 * emits in asColorDouble, and GetTransDataSize keeps only sizes whose colour is in that array, so
 * the colour call must come first with the same array. Each method shows errors in a message box
 * and returns false. It returns true only when its query read at least one row.
 */
using WelraLix.cscAmazonWeb;
using WelraLix.cscCommon;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscImgDown;
using WelraLix.cscOptCode;
using WelraLix.cscPriceCorrect;
using WelraLix.cscQueryMall;
using WelraLix.cscQueryStock;
using WelraLix.cscSetting;
using WelraLix.cscTakePrice;
using WelraLix.cscTree;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// Methods return their data only through out and ref parameters and assign no fields, so one
    /// instance can serve several products in turn.
    /// </summary>
    class cscQuaneZo_Trans_ColorSizeStillInfo
    {
        /// <summary>
        /// Helper objects created once per instance and used by the methods below for setting
        /// lookups, database access, option-code mapping, image URLs, still checks and price
        /// correction.
        /// </summary>
        cscAmazonWeb_ASIN_Trans amazonweb_asin_trans = new cscAmazonWeb_ASIN_Trans();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDataValid_Still datavalidstill = new cscDataValid_Still();
        cscDB.cscDB db = new cscDB.cscDB();
        cscImgDown_ImgCapture imgDown_ImgCapture = new cscImgDown_ImgCapture();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode_Setting optcode_setting = new cscOptCode_Setting();
        cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall_SavePrice_Prod();
        cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock_SavePrice_Prod();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscTakePriceLpriceSpriceSetting takepricelpricespricesetting = new cscTakePriceLpriceSpriceSetting();
        cscTreeMain_Setting treeMain_Setting = new cscTreeMain_Setting();

        //가격정보가져오기
        public bool GetTransDataPrice(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, bool bDataStockMallYes,
                                      out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
                                      out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee,
                                      out string sDrate, out string sDadd, out string sKrate, out string sKadd,
                                      out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                                      out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                                      out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                                      out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
                                      out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms,
                                      out string sAddTax, out string sPrate, out string sProfit, ref int iErrCnt)
        {
            // Loads the price settings of one product into the out strings for the customer given
            // in sCustID. Kind "U" is treated as "F", so both read cgPriceMain by ProdInc, while
            // "S" reads cgPriceStock by Pcode. Every out value starts as "0" and is overwritten
            // only when a row is read. Any other kind builds no query, so ExecuteReader throws on
            // the empty command text, the error box is shown and the method returns false. iErrCnt
            // is taken by ref but not changed here.
            string sPkind_Price = sPkind;
            if (sPkind.Equals("U"))
            {
                sPkind_Price = "F";
            }

            // The mall or stock SavePrice_Prod helper runs before the select and outside the try
            // block, so an exception from it reaches the caller instead of the error box. For any
            // kind other than "F" or "S" no save call is made.
            switch (sPkind_Price)
            {
                case "F":
                    //Data재고
                    querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);
                    break;
                case "S":
                    //로컬재고
                    querystock_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc, sProdInc);
                    break;
            }

            // Defaults are set after the save step and before the try, because out parameters must
            // be assigned on every path, including the early false return from the catch block.
            sLpriceP = "0";
            sSpriceP = "0";

            sLrprice = "0";
            sSrprice = "0";
            sLsprice = "0";
            sSsprice = "0";

            sExchangeRate = "0";
            sShipping = "0";
            sTrate = "0";
            sWeight = "0";
            sDeliveryFee = "0";
            sDrate = "0";
            sDadd = "0";
            sKrate = "0";
            sKadd = "0";
            sCrate = "0";
            sCstdD = "0";
            sCstdK = "0";
            sCstdType = "0";
            sCustoms = "0";
            sAddTax = "0";
            sCDrateP = "0";
            sCDrateM = "0";
            sCDrateS = "0";
            sCDrateF = "0";
            sCDaddP = "0";
            sCDaddM = "0";
            sCDaddS = "0";
            sCDaddF = "0";
            sCKrateP = "0";
            sCKrateM = "0";
            sCKrateS = "0";
            sCKrateF = "0";
            sCKaddP = "0";
            sCKaddM = "0";
            sCKaddS = "0";
            sCKaddF = "0";
            sPrate = "0";
            sProfit = "0";

            string sQuery = string.Empty;
            string sMallKindID = string.Empty;
            int i = 0;

            // With mall-specific queries on, sMallKindID is appended to every table name, so
            // cgPriceMain becomes cgPriceMain followed by that id. Otherwise it stays empty and
            // the plain table name is used.
            if (settingquery.QueryMallYes() == true)
            {
                //MallID
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                //로그인정보가져오기
                login.GetServiceID();

                // The connection is opened for this customer, and sDBO is the schema written in
                // square brackets before each table name.
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                switch (sPkind_Price)
                {
                    case "F":
                        sbQuery.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQuery.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQuery.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQuery.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQuery.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQuery.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        // Schema and table suffix are joined into the SQL text, and only the
                        // product key is passed as the @ProdInc parameter.
                        sbQuery.Append(" from [" + sDBO + "].cgPriceMain" + sMallKindID);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        sbQuery.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQuery.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQuery.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQuery.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQuery.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQuery.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        sbQuery.Append(" from [" + sDBO + "].cgPriceStock" + sMallKindID);
                        // Stock tables key the product by Pcode, which is given the same ProdInc
                        // value.
                        sbQuery.Append(" where Pcode = @ProdInc");
                        break;
                }

                sQuery = sbQuery.ToString().Trim();

                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader dr = cmd.ExecuteReader();
                // Each row overwrites every out value, so when several rows match, the last row
                // read is returned, while i counts all of them.
                while (dr.Read())
                {
                    i++;

                    sLpriceP = dr["Lprice"].ToString().Trim();
                    sSpriceP = dr["Sprice"].ToString().Trim();

                    sLrprice = dr["Lrprice"].ToString().Trim();
                    sSrprice = dr["Srprice"].ToString().Trim();
                    sLsprice = dr["Lsprice"].ToString().Trim();
                    sSsprice = dr["Ssprice"].ToString().Trim();

                    sExchangeRate = dr["CExchangeRate"].ToString().Trim();
                    sShipping = dr["Shipping"].ToString().Trim();

                    sTrate = dr["Trate"].ToString().Trim();
                    sWeight = dr["CWeight"].ToString().Trim();
                    sDeliveryFee = dr["DeliveryFee"].ToString().Trim();
                    sDrate = dr["Drate"].ToString().Trim();
                    sDadd = dr["Dadd"].ToString().Trim();
                    sKrate = dr["Krate"].ToString().Trim();
                    sKadd = dr["Kadd"].ToString().Trim();

                    sCrate = dr["CCrate"].ToString().Trim();
                    sCstdD = dr["CCstdD"].ToString().Trim();
                    sCstdK = dr["CCstdK"].ToString().Trim();
                    sCstdType = dr["CCstdType"].ToString().Trim();
                    sCustoms = dr["Customs"].ToString().Trim();

                    sAddTax = dr["AddTax"].ToString().Trim();

                    sPrate = dr["Prate"].ToString().Trim();
                    sProfit = dr["Profit"].ToString().Trim();

                    sCDrateP = dr["CDrateP"].ToString().Trim();
                    sCDrateM = dr["CDrateM"].ToString().Trim();
                    sCDrateS = dr["CDrateS"].ToString().Trim();
                    sCDrateF = dr["CDrateF"].ToString().Trim();
                    sCDaddP = dr["CDaddP"].ToString().Trim();
                    sCDaddM = dr["CDaddM"].ToString().Trim();
                    sCDaddS = dr["CDaddS"].ToString().Trim();
                    sCDaddF = dr["CDaddF"].ToString().Trim();
                    sCKrateP = dr["CKrateP"].ToString().Trim();
                    sCKrateM = dr["CKrateM"].ToString().Trim();
                    sCKrateS = dr["CKrateS"].ToString().Trim();
                    sCKrateF = dr["CKrateF"].ToString().Trim();
                    sCKaddP = dr["CKaddP"].ToString().Trim();
                    sCKaddM = dr["CKaddM"].ToString().Trim();
                    sCKaddS = dr["CKaddS"].ToString().Trim();
                    sCKaddF = dr["CKaddF"].ToString().Trim();
                }
                dr.Close();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // The message includes the query text built so far, which is empty when the
                // failure happened before sQuery was set, for example in opening the connection.
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + sQuery, ex, true);
                return false;
            }

            bool bResult = false;

            // A query that ran but matched nothing returns false with all the "0" defaults in
            // place.
            if (i > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        //Color정보가져오기
        public bool GetTransDataColor(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sPnameD, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                      out string sColorInfo, ref string[] asColorDouble)
        {
            // Builds the colour string of one product, one record per new colour, in the form
            // colour~Cinc^sizes^z1^...^z12^big^small!. Each emitted colour is stored in
            // asColorDouble, so a colour already stored by this call or an earlier call is
            // skipped. The customer comes from the login rather than a parameter. For example, Red
            // with Cinc 5 and size list S^M gives Red~5^SM^ followed by the twelve image URLs, the
            // big image and the small image, then !.
            string sQuery = string.Empty;
            StringBuilder sbColorInfo = new StringBuilder();
            sColorInfo = string.Empty;

            int i = 0;
            int j = 0;

            string sMallKindID = string.Empty;

            // As in the price method, the table suffix is used only when mall-specific queries are
            // on.
            if (settingquery.QueryMallYes() == true)
            {
                //MallID
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                //로그인정보가져오기
                string sCustID = login.GetLoginID();

                login.GetServiceID();

                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                // "U" shares the main-table path with "F". With any kind other than "F" or "S",
                // the query stays empty unless the override below supplies one.
                string sPkind_Price = sPkind;
                if (sPkind.Equals("U"))
                {
                    sPkind_Price = "F";
                }

                switch (sPkind_Price)
                {
                    case "F":
                        sbQuery.Append("select Cinc,ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,SizeList");
                        sbQuery.Append(" from [" + sDBO + "].cgColorMain" + sMallKindID);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        sbQuery.Append(" and DeleteYes = 0");
                        sbQuery.Append(" order by Cinc");
                        break;
                    // For stock products, colours missing from cgColorMain are inserted first from
                    // cgColorStock, with Pcode copied into ProdInc. After that, the join below
                    // finds a main row for each stock colour and takes Cinc and the images from
                    // the main table, and the colour text and size list from the stock table.
                    case "S":
                        sbQuery = new StringBuilder();
                        sbQuery.Append("insert  [" + sDBO + "].[cgColorMain" + sMallKindID + "]");
                        sbQuery.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbQuery.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbQuery.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbQuery.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbQuery.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6,");
                        sbQuery.Append(" Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbQuery.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbQuery.Append(" from [" + sDBO + "].[cgColorStock" + sMallKindID + "] where Pcode = @ProdInc");
                        // The not in test compares by ColorTxt, so colours already in the main
                        // table for this product are not inserted again when the method runs a
                        // second time.
                        sbQuery.Append(" and ColorTxt not in (select ColorTxt from [" + sDBO + "].[cgColorMain" + sMallKindID + "] where ProdInc = @ProdInc)");

                        sQuery = sbQuery.ToString().Trim();

                        SqlCommand cmd = new SqlCommand
                        {
                            Connection = conn,
                            CommandType = CommandType.Text,
                            CommandText = sQuery
                        };
                        cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                        // The insert is committed on its own before the select runs, and it stays
                        // in place even when a later step fails.
                        cmd.ExecuteNonQuery();

                        sbQuery = new StringBuilder();

                        sbQuery.Append("select m.Cinc,s.ColorTxt, m.Bimg, m.Simg, m.Zimg1, m.Zimg2, m.Zimg3, m.Zimg4, m.Zimg5, m.Zimg6, m.Zimg7, m.Zimg8, m.Zimg9, m.Zimg10, m.Zimg11, m.Zimg12,s.SizeList");
                        sbQuery.Append(" from [" + sDBO + "].cgColorStock" + sMallKindID + " s inner join  [" + sDBO + "].cgColorMain" + sMallKindID + " m");
                        sbQuery.Append(" on s.Pcode = m.ProdInc and s.ColorTxt = m.ColorTxt");
                        sbQuery.Append(" where s.Pcode = @ProdInc");
                        sbQuery.Append(" and s.DeleteYes = 0");
                        sbQuery.Append(" order by s.Cinc");
                        break;
                }

                // If GetColorInfoQuery returns text containing select, that text replaces the
                // query built above. It must return the Cinc, ColorTxt, image and SizeList columns
                // read below, and it may use @ProdInc, which is always bound. The check is
                // case-sensitive, so text with only an upper-case SELECT does not replace the
                // query. In the stock case the insert above has already run even when the override
                // is used.
                sQuery = sbQuery.ToString().Trim();

                string sColorQuery = string.Empty;
                amazonweb_asin_trans.GetColorInfoQuery(sMallKind, sMallID, sProdInc, sPnameD, out sColorQuery);

                if (sColorQuery.IndexOf("select") > -1)
                {
                    sQuery = sColorQuery;
                }

                SqlCommand cmd2 = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                cmd2.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader dr = cmd2.ExecuteReader();
                while (dr.Read())
                {
                    // i counts every row read, including colours skipped below as repeats, and it
                    // decides the return value.
                    i++;

                    string sCinc = dr["Cinc"].ToString().Trim();
                    string sColor = dr["ColorTxt"].ToString().Trim();

                    // With option codes on, the colour text may be rewritten before it is compared
                    // and stored. asColorDouble then holds the rewritten text that
                    // GetTransDataSize compares against.
                    if (optcode_setting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColor);
                    }
                    string sBimage = dr["Bimg"].ToString().Trim();
                    string sSimage = dr["Simg"].ToString().Trim();
                    string sZimage1 = dr["Zimg1"].ToString().Trim();
                    string sZimage2 = dr["Zimg2"].ToString().Trim();
                    string sZimage3 = dr["Zimg3"].ToString().Trim();
                    string sZimage4 = dr["Zimg4"].ToString().Trim();
                    string sZimage5 = dr["Zimg5"].ToString().Trim();
                    string sZimage6 = dr["Zimg6"].ToString().Trim();
                    string sZimage7 = dr["Zimg7"].ToString().Trim();
                    string sZimage8 = dr["Zimg8"].ToString().Trim();
                    string sZimage9 = dr["Zimg9"].ToString().Trim();
                    string sZimage10 = dr["Zimg10"].ToString().Trim();
                    string sZimage11 = dr["Zimg11"].ToString().Trim();
                    string sZimage12 = dr["Zimg12"].ToString().Trim();
                    string sSizeList = dr["SizeList"].ToString().Trim();

                    // The three characters used as separators in the output record are replaced
                    // inside every image URL. For example, a~b!c^d becomes a_(SD)_b_(EM)_c_(CF)_d,
                    // so a URL cannot break a split on ~, ! or ^.
                    GetImgCharArrangeMyShop(ref sBimage);
                    GetImgCharArrangeMyShop(ref sSimage);
                    GetImgCharArrangeMyShop(ref sZimage1);
                    GetImgCharArrangeMyShop(ref sZimage2);
                    GetImgCharArrangeMyShop(ref sZimage3);
                    GetImgCharArrangeMyShop(ref sZimage4);
                    GetImgCharArrangeMyShop(ref sZimage5);
                    GetImgCharArrangeMyShop(ref sZimage6);
                    GetImgCharArrangeMyShop(ref sZimage7);
                    GetImgCharArrangeMyShop(ref sZimage8);
                    GetImgCharArrangeMyShop(ref sZimage9);
                    GetImgCharArrangeMyShop(ref sZimage10);
                    GetImgCharArrangeMyShop(ref sZimage11);
                    GetImgCharArrangeMyShop(ref sZimage12);

                    // When tree image download is on for this mall, each of the twelve extra URLs
                    // is passed by ref with slot names z1 to z12, and the big image is then
                    // replaced by the first one. This runs after the escaping above, so URLs
                    // returned here are not escaped again.
                    if (treeMain_Setting.ImgTreeDownYes(sMallKind, sMallID) == true)
                    {
                        //상세페이지요청
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z1", ref sZimage1);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z2", ref sZimage2);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z3", ref sZimage3);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z4", ref sZimage4);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z5", ref sZimage5);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z6", ref sZimage6);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z7", ref sZimage7);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z8", ref sZimage8);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z9", ref sZimage9);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z10", ref sZimage10);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z11", ref sZimage11);
                        imgDown_ImgCapture.GetImgTreeDownUrl(sAddNum, sMallKind, sMallID, sProdInc, sCinc, "z12", ref sZimage12);

                        sBimage = sZimage1;
                    }

                    // Carets are removed from the size list because ^ separates fields in the
                    // record, so S^M becomes SM.
                    sSizeList = sSizeList.Replace("^", "");

                    bool bValid = false;

                    // The comparison treats / and space alike on both sides, so Red/Blue matches a
                    // stored Red Blue. The scan stops at the first null or empty slot, which marks
                    // the end of the filled entries.
                    foreach (string asColDb in asColorDouble)
                    {
                        if (asColDb == null || asColDb.Length <= 0)
                        {
                            break;
                        }

                        string sColDb = asColDb.Replace("/", " ");

                        if (sColor.Replace("/", " ").Equals(sColDb) == true)
                        {
                            bValid = true;
                            break;
                        }
                    }

                    if (bValid == false)
                    {
                        // A colour that is not yet in asColorDouble is emitted once. It is then
                        // recorded in the first empty slot, so entries from an earlier call are
                        // kept. The array must have room for every new
                        // colour, or this throws and the method returns false.
                        sbColorInfo.Append(sColor + "~" + sCinc + "^" + sSizeList + "^");
                        sbColorInfo.Append(sZimage1 + "^" + sZimage2 + "^" + sZimage3 + "^" + sZimage4 + "^");
                        sbColorInfo.Append(sZimage5 + "^" + sZimage6 + "^" + sZimage7 + "^" + sZimage8 + "^");
                        sbColorInfo.Append(sZimage9 + "^" + sZimage10 + "^" + sZimage11 + "^" + sZimage12 + "^");
                        sbColorInfo.Append(sBimage + "^" + sSimage + "!");

                        // j is local to this call. On the first new colour it scans from slot 0
                        // past entries left by earlier calls. After that it starts just past the
                        // slot last written. For example, with only Red stored, a new Blue moves j
                        // from 0 to 1, is written to slot 1, and leaves j at 2.
                        while (asColorDouble[j] != null && asColorDouble[j].Length > 0)
                        {
                            j++;
                        }
                        asColorDouble[j] = sColor;

                        j++;
                    }
                }
                // Each record ends with !, so the result is empty when the query read no rows or
                // every colour was a repeat.
                sColorInfo = sbColorInfo.ToString();
                dr.Close();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, ex, true);
                return false;
            }

            bool bResult = false;

            if (i > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        private void GetImgCharArrangeMyShop(ref string sImgUrl)
        {
            sImgUrl = sImgUrl.Replace("~", "_(SD)_");
            sImgUrl = sImgUrl.Replace("!", "_(EM)_");
            sImgUrl = sImgUrl.Replace("^", "_(CF)_");
        }

        //Size정보가져오기.Lprice,Sprice 쿠팡용
        public bool GetTransDataSize(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sNation, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                     string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate,
                                     string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate,
                                     string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM,
                                     string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF, string sOpenName, double dOpenAddValue, double dOpenRateValue,
                                     string[] asColorDouble, ArrayList alAddPriceArrange,
                                     out string sSizeInfo, out string sSizeInfoP, out string sSizeInfoPA, ref int iErrCnt, bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {
            // Reads the size rows of one product, runs each row whose colour is in asColorDouble
            // through price correction, and builds two strings grouped by colour. sSizeInfo holds
            // blocks of the form colour~size^size^ joined by !. sSizeInfoP holds the same blocks
            // with each size carrying its prices. sSizeInfoPA is set empty and not filled. Several
            // price inputs are passed by ref to correction, so a value changed for one size
            // carries over to the next size in this call but does not return to the caller.
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;
            string sColorT = string.Empty;
            int i = 0;
            // As in the other methods, the mall ID is resolved only when mall-specific tables
            // are on.
            string sMallKindID = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                //로그인정보가져오기
                string sCustID = login.GetLoginID();

                login.GetServiceID();

                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                // "U" again reads the main tables as "F" does.
                string sPkind_Price = sPkind;
                if (sPkind.Equals("U"))
                {
                    sPkind_Price = "F";
                }

                switch (sPkind_Price)
                {
                    case "F":
                        sbQuery.AppendLine("select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                        sbQuery.AppendLine(" from [" + sDBO + "].cgSizeMain" + sMallKindID);
                        sbQuery.AppendLine(" where ProdInc = @ProdInc");
                        sbQuery.AppendLine(" and DeleteYes = 0");
                        sbQuery.AppendLine(" order by ColorTxt,Sinc");
                        break;
                    // For the stock kind, when sOpenName equals the literal tested here, main and
                    // stock size rows are combined with union. union drops exact duplicate rows,
                    // keeps deleted rows because no DeleteYes filter applies, and orders only by
                    // colour. Other open markets read only stock rows with DeleteYes = 0.
                    case "S":
                        if (sOpenName.Equals("쿠팡") == true)
                        {
                            sbQuery.AppendLine("select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                            sbQuery.AppendLine(" from");
                            sbQuery.AppendLine(" (select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                            sbQuery.AppendLine(" from [" + sDBO + "].cgSizeMain" + sMallKindID + " where ProdInc = @ProdInc");
                            sbQuery.AppendLine(" union");
                            sbQuery.AppendLine(" select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                            sbQuery.AppendLine(" from [" + sDBO + "].cgSizeStock" + sMallKindID + " where Pcode = @ProdInc ) x");
                            sbQuery.AppendLine(" order by ColorTxt");
                            break;
                        }
                        sbQuery.AppendLine("select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                        sbQuery.AppendLine(" from [" + sDBO + "].cgSizeStock" + sMallKindID);
                        sbQuery.AppendLine(" where Pcode = @ProdInc");
                        sbQuery.AppendLine(" and DeleteYes = 0");
                        sbQuery.AppendLine(" order by ColorTxt,Sinc");
                        break;
                }

                // Rows are buffered here, and the connection is closed before the price-correction
                // loop runs. A product with more than 20000 size rows overflows the array, which
                // throws and makes the method return false.
                var strTransSize = new string[20000];

                sQuery = sbQuery.ToString().Trim();

                bool bMainSizeYes = false;
                string sSizeQuery = string.Empty;
                // An override from GetSizeInfoQuery replaces the built query and sets
                // bMainSizeYes. With it set, each row's own Lprice and Sprice replace the
                // product-level sLprice and sSprice handed to price correction.
                amazonweb_asin_trans.GetSizeInfoQuery(sMallKind, sMallID, sProdInc, sPname, out sSizeQuery);

                if (sSizeQuery.IndexOf("select") > -1)
                {
                    sQuery = sSizeQuery;
                    bMainSizeYes = true;
                }

                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string sCcode = dr["ColorTxt"].ToString().Trim();
                    string sScode = dr["SizeTxt"].ToString().Trim();
                    string sSvalue = dr["SizeValue"].ToString().Trim();
                    string sLpriceV = dr["Lprice"].ToString().Trim();
                    string sSpriceV = dr["Sprice"].ToString().Trim();
                    string sDeleteYes = dr["DeleteYes"].ToString().Trim();

                    // LpriceOnlyTrans receives the row's sale price by ref and may change it
                    // before the row is stored. The fields are joined with | and the delete flag
                    // gets a DEL prefix, so a row of Red, M, 100, 90, v and 0 is stored as
                    // Red|M|100|90|v|DEL0.
                    takepricelpricespricesetting.LpriceOnlyTrans(sMallKind, sMallID, sLpriceV, ref sSpriceV);

                    strTransSize[i] = sCcode + "|" + sScode + "|" + sLpriceV + "|" + sSpriceV + "|" + sSvalue + "|DEL" + sDeleteYes;
                    i++;
                }
                dr.Close();

                db.Close(conn);

                int iCnt = 0;
                // The scan stops at the first null slot, which follows the last stored row. A row
                // whose colour text is empty starts with |, so IndexOf returns 0 for it and the
                // scan stops there too.
                foreach (string sTemp in strTransSize)
                {
                    if (sTemp == null || sTemp.Length <= 0 || sTemp.IndexOf("|") <= 0)
                    {
                        break;
                    }
                    iCnt++;

                    string[] sSplit = sTemp.Split('|');
                    if (sSplit.Length < 4)
                    {
                        break;
                    }

                    string sCcode = sSplit[0];
                    string sScode = sSplit[1];
                    string sLpriceV = sSplit[2];
                    string sSpriceV = sSplit[3];
                    string sSvalue = sSplit[4];
                    string sDeleteYes = sSplit[5];

                    // Once set, sLprice and sSprice hold the current row's values for this and
                    // later rows in the loop.
                    if (bMainSizeYes == true)
                    {
                        sLprice = sLpriceV;
                        sSprice = sSpriceV;
                    }

                    // Colour and size texts are mapped here just as GetTransDataColor maps
                    // colours, so this colour is compared with the same mapped text stored in
                    // asColorDouble.
                    if (optcode_setting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sCcode);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sScode);
                    }

                    bool bColorDbValid = false;
                    // This comparison is exact and does not treat / as a space, so a row colour
                    // Red/Blue does not match a stored Red Blue. Sizes whose colour is not found
                    // are left out of both strings.
                    foreach (string dbColor in asColorDouble)
                    {
                        if (dbColor == null || dbColor.Length <= 0)
                        {
                            break;
                        }

                        if (dbColor.Equals(sCcode) == true)
                        {
                            bColorDbValid = true;
                            break;
                        }
                    }

                    string sSizeSvaule = string.Empty;
                    string sSizeSLPriceRvalue = string.Empty;
                    string sSizeSSPriceRvalue = string.Empty;

                    if (bColorDbValid == true)
                    {
                        sSizeSvaule = "0";
                        sSizeSLPriceRvalue = "0";
                        sSizeSSPriceRvalue = "0";

                        // GetSrprice receives the row prices by ref, so sLpriceV and sSpriceV may
                        // come back changed. The LR and SR values come back through out
                        // parameters. iErrCnt and sbPriceCorrect are passed through by ref and
                        // accumulate across rows.
                        pricecorrect.GetSrprice(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sNation, sCcode, sScode,
                                                sOpenName, ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLpriceV, ref sSpriceV, sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd,
                                                sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                                                ref iErrCnt, out sSizeSLPriceRvalue, out sSizeSSPriceRvalue, out sSizeSvaule, bPriceCalViewYes, ref sbPriceCorrect);

                        // A deleted row, which can come from the union query or an override, gets
                        // _DEL1 appended to its size text once, so M becomes M_DEL1 in both
                        // strings.
                        if (sDeleteYes.Equals("DEL1") == true && sScode.IndexOf("_DEL1") < 0)
                        {
                            sScode = sScode + "_DEL1";
                        }


                        // For example, size M with prices 100 and 90, LR 120, SR 110 and size
                        // value v gives M|L100|S90|LR120|SR110|SV:v.
                        string sSvalueP = sScode + "|L" + sLpriceV + "|S" + sSpriceV + "|LR" + sSizeSLPriceRvalue + "|SR" + sSizeSSPriceRvalue + "|SV:" + sSvalue;

                        // The first emitted row opens the first colour block, even when earlier
                        // rows were filtered out.
                        if (sSizeInfo.Length == 0)
                        {
                            sSizeInfo = sCcode + "~";
                            sSizeInfoP = sCcode + "~";
                            sColorT = sCcode;
                        }

                        // A new block opens whenever the colour differs from that of the previous
                        // emitted row. For example, rows Red M, Red L and Blue M give
                        // Red~M^L^!Blue~M^. Rows of one colour that are not adjacent would open a
                        // second block for it.
                        if (sColorT != sCcode)
                        {
                            sSizeInfo = sSizeInfo + "!" + sCcode + "~";
                            sSizeInfoP = sSizeInfoP + "!" + sCcode + "~";
                            sColorT = sCcode;
                        }

                        sSizeInfo = sSizeInfo + sScode + "^";
                        sSizeInfoP = sSizeInfoP + sSvalueP + "^";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in both the read and the correction loop end here, so partial size
                // strings built before the failure are still in the out parameters when false is
                // returned.
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, ex, true);
                return false;
            }

            bool bResult = false;

            // i counts rows read from the database, so a product whose sizes were all filtered out
            // still returns true with empty strings.
            if (i > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        //Still정보가져오기
        public bool GetTransDataStill(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStillInfo)
        {
            // Reads the still entries of one product and returns them in query order as records of
            // the form Sinc▦still^, keeping only entries that StillCutValid accepts. For example,
            // Sinc 3 with still text t gives 3▦t^.
            string sQuery = string.Empty;
            StringBuilder sbStillInfo = new StringBuilder();
            sStillInfo = string.Empty;

            int i = 0;

            string sMallKindID = string.Empty;

            if (settingquery.QueryMallYes() == true)
            {
                //MallID
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                //로그인정보가져오기
                string sCustID = login.GetLoginID();

                login.GetServiceID();

                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                string sPkind_Price = sPkind;
                if (sPkind.Equals("U"))
                {
                    sPkind_Price = "F";
                }

                // "F" and "U" read visible, undeleted rows of cgStillMain. "S" first copies
                // missing stock stills into cgStillMain, then joins stock rows to main rows to
                // take the main-table Sinc.
                switch (sPkind_Price)
                {
                    case "F":
                        sbQuery.Append("select Sinc,Still from [" + sDBO + "].cgStillMain" + sMallKindID);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        sbQuery.Append(" and ViewYes = 1 and DeleteYes = 0");
                        sbQuery.Append(" order by Sinc");
                        break;
                    case "S":
                        sbQuery = new StringBuilder();

                        sbQuery.Append("insert [" + sDBO + "].[cgStillMain" + sMallKindID + "]");
                        sbQuery.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, Still, ProtStock, Stock, StockMsg,");
                        sbQuery.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbQuery.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, Still, ProtStock, Stock, StockMsg,");
                        sbQuery.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbQuery.Append(" from [" + sDBO + "].[cgStillStock" + sMallKindID + "]");
                        sbQuery.Append(" where Pcode = @ProdInc");
                        // Stills already in the main table for this product, compared by Still
                        // text, are not inserted again, so repeated calls do not add copies.
                        sbQuery.Append(" and Still not in (select Still from [" + sDBO + "].[cgStillMain" + sMallKindID + "] where ProdInc = @ProdInc)");

                        sQuery = sbQuery.ToString().Trim();

                        SqlCommand cmd = new SqlCommand
                        {
                            Connection = conn,
                            CommandType = CommandType.Text,
                            CommandText = sQuery
                        };
                        cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                        cmd.ExecuteNonQuery();

                        sbQuery = new StringBuilder();

                        // Sinc comes from the main row and Still from the stock row. Rows are
                        // filtered only on the stock row's DeleteYes, not on ViewYes, and are
                        // ordered by the stock Sinc.
                        sbQuery.Append("select m.Sinc,s.Still");
                        sbQuery.Append(" from [" + sDBO + "].cgStillStock" + sMallKindID + " s inner join  [" + sDBO + "].cgStillMain" + sMallKindID + " m");
                        sbQuery.Append(" on s.Pcode = m.ProdInc and s.Still = m.Still");
                        sbQuery.Append(" where s.Pcode = @ProdInc");
                        sbQuery.Append(" and s.DeleteYes = 0");
                        sbQuery.Append(" order by s.Sinc");
                        break;
                }

                sQuery = sbQuery.ToString().Trim();

                SqlCommand cmd2 = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                cmd2.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader dr = cmd2.ExecuteReader();
                while (dr.Read())
                {
                    i++;
                    string sSinc = dr["Sinc"].ToString().Trim();
                    string sStill = dr["Still"].ToString().Trim();

                    // Rows rejected here still count in i, so the method can return true with an
                    // empty sStillInfo.
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true)
                    {
                        sbStillInfo.Append(sSinc + "▦" + sStill + "^");
                    }
                }
                sStillInfo = sbStillInfo.ToString();
                dr.Close();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, ex, true);
                return false;
            }

            bool bResult = false;

            if (i > 0)
            {
                bResult = true;
            }

            return bResult;
        }
    }
}
