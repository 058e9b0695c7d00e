/*
 * Builds one row per product in a mall's cgTelsanorMain table, including an HTML detail page.
 * SaveProd reads the joined product, price and story rows for one ProdInc. It then calls GetZimg1,
 * GetSizeTxt, GetColorTxt and GetStillList, each of which opens its own connection and returns a
 * text or HTML fragment. It also asks the setting class which header, notice and footer images to
 * add. The fragments are joined into one HTML table stored as GOODS_REMARK, and one SQL batch
 * inserts the row or updates it if ProdInc already exists. Every table name takes the same schema
 * prefix and mall suffix, and database errors are reported through the message box rather than
 * thrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Copies product, price, story, colour, size and still-image rows of one mall into that mall's
    /// cgTelsanorMain table, one row per product, including a generated HTML detail page.
    /// </summary>
    internal class cscSyncTransPostTelsanorTVSave
    {
        /// <summary>
        /// Helpers are created per instance. The login ID from login picks the schema name through
        /// db.GetDBO and the connection through db.Open, and it is also written as CustID.
        /// </summary>
        private cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Used only for MallKindTxt, which supplies the ORIGIN value from the mall kind.
        /// </summary>
        private cscCommon.cscField field = new cscCommon.cscField();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        /// <summary>
        /// Reports each caught exception together with the SQL text that was being run.
        /// </summary>
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        /// <summary>
        /// Supplies the per-login switches and URLs for the intro, notice and product-info images
        /// placed around the detail page.
        /// </summary>
        private cscSyncTransPostTelsanorTVSetting stp_sabangtvsetting = new cscSyncTransPostTelsanorTVSetting();

        /// <summary>
        /// A null value is sent as an empty string, so no parameter is ever DBNull. Every value,
        /// prices included, is passed as text.
        /// </summary>
        private static void AddParam(SqlCommand cmd, string sName, string sValue)
        {
            cmd.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        /// <summary>
        /// Writes or refreshes the row for sProdInc and returns nothing. sImgServUrl is joined
        /// directly to "ImgLive/", so it must carry its own trailing separator. bAddYes is only
        /// passed on to GetDetailInfo. If the product has no matching joined row, the target table
        /// is left unchanged.
        /// </summary>
        public void SaveProd(string sMallKind, string sMallID, string sProdInc, string sImgServUrl, bool bAddYes)
        {
            // Declared outside the try so the catch block can show whichever query was built last:
            // the select, or the upsert once it exists.
            string strQuery = string.Empty;
            string strQuery2 = string.Empty;
            // Mall ID "AB-12" with kind "KR" gives "_AB12_KR", so the product table read is
            // cgProdMain_AB12_KR. The helper methods build the same suffix for their own tables.
            var sLastChar = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            // These three values are read once and become CustID, ServiceID and both operator
            // columns of the saved row.
            var sLoginID = login.GetLoginID();
            var sServiceid = login.GetServiceID();
            var sMDID = login.GetMDID();
            // Declared outside the try so the finally block can close it. It stays null if opening
            // it fails.
            SqlConnection myConn2 = null;
            try
            {
                var sdboName = db.GetDBO(sLoginID);
                SqlConnection myConn = db.Open(sLoginID);
                // A second connection is needed because the reader on myConn stays open while the
                // upsert runs. One connection cannot run another command while a reader is open
                // unless multiple active result sets are enabled.
                myConn2 = db.Open(sLoginID);
                // Inner join of product, price and story on ProdInc, limited to DetailYes = 1. A
                // product without a price or story row, or without the flag, yields no rows and
                // nothing is written. Only ProdInc is a parameter; the schema and suffix are part
                // of the SQL text.
                strQuery = " select p.ProdInc,p.MallKind,p.MallID,p.PurlP,p.Brand,p.SkuP,p.SkuD,p.Maker,p.Nation,p.TransYes,p.PimgP,p.PimgD,p.CreateDate8,";
                strQuery += " p.PnameP,p.PnameD,p.ProdKind,p.Ccode1,p.Ccode2,p.Ccode3,p.Ccode4,p.Stock, s.Story,";
                strQuery += " r.Lprice,r.Sprice,r.Lsprice,r.Ssprice,r.Lrprice,r.Srprice,r.Shipping";
                strQuery += " from [" + sdboName + "].cgProdMain" + sLastChar + " p, [" + sdboName + "].cgPriceMain" + sLastChar +
                            " r, [" + sdboName + "].cgStoryMain" + sLastChar + " s ";
                strQuery += " where p.ProdInc = r.ProdInc and p.ProdInc = s.ProdInc ";
                strQuery += " and p.DetailYes = 1 ";
                strQuery += " and p.ProdInc = @ProdInc ";

                var cmd = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery
                };
                AddParam(cmd, "@ProdInc", sProdInc);

                SqlDataReader sqlread = cmd.ExecuteReader();

                // The loop runs once per joined row. If price or story holds several rows for one
                // ProdInc, the upsert runs several times and the last row's values remain.
                while (sqlread.Read())
                {
                    // A DBNull column becomes an empty string through ToString. Each name read
                    // here must appear in the select list; the reader matches "Purlp" to PurlP
                    // because its name lookup falls back to a case-insensitive match.
                    string sStory = sqlread["Story"].ToString().Trim();
                    string sPnameP = sqlread["PnameP"].ToString().Trim();
                    string sPnameD = sqlread["PnameD"].ToString().Trim();
                    string sPurlp = sqlread["Purlp"].ToString().Trim();
                    string sPimgP = sqlread["PimgP"].ToString().Trim();
                    string sPimgP2 = sqlread["PimgD"].ToString().Trim();
                    string sSkuP = sqlread["SkuP"].ToString().Trim();
                    string sSkuD = sqlread["SkuD"].ToString().Trim();
                    string sBrand = sqlread["Brand"].ToString().Trim();
                    string sLprice = sqlread["Lprice"].ToString().Trim();
                    string sSprice = sqlread["Sprice"].ToString().Trim();
                    string sLsprice = sqlread["Lsprice"].ToString().Trim();
                    string sSsprice = sqlread["Ssprice"].ToString().Trim();
                    string sLrPrice = sqlread["Lrprice"].ToString().Trim();
                    string sSrprice = sqlread["Srprice"].ToString().Trim();
                    string sShipping = sqlread["Shipping"].ToString().Trim();
                    string sCcode1 = sqlread["Ccode1"].ToString().Trim();
                    string sCcode2 = sqlread["Ccode2"].ToString().Trim();
                    string sCcode3 = sqlread["Ccode3"].ToString().Trim();
                    string sCcode4 = sqlread["Ccode4"].ToString().Trim();
                    string sStock = sqlread["Stock"].ToString().Trim();
                    string sMakerP = sqlread["Maker"].ToString().Trim();
                    string sNation = sqlread["Nation"].ToString().Trim();

                    // A value longer than 80 characters is cut to its first 79, so an 81-character
                    // PurlP ends up 79 long. The story follows the same pattern, going from over
                    // 200 to 199, before it is placed in the HTML page.
                    if (sPurlp.Length > 80)
                    {
                        sPurlp = sPurlp.Substring(0, 79);
                    }
                    if (sPimgP.Length > 80)
                    {
                        sPimgP = sPimgP.Substring(0, 79);
                    }
                    if (sPimgP2.Length > 80)
                    {
                        sPimgP2 = sPimgP2.Substring(0, 79);
                    }
                    if (sStory.Length > 200)
                    {
                        sStory = sStory.Substring(0, 199);
                    }
                    // Each helper runs on a connection of its own, so it can query while the main
                    // reader is open. After a failure, a helper returns whatever it had built so
                    // far, which is often empty.
                    string sImgZumArray = GetZimg1(sMallKind, sMallID, sProdInc);
                    string sSizeTxt = GetSizeTxt(sMallKind, sMallID, sProdInc);
                    string sColorTxt = GetColorTxt(sMallKind, sMallID, sProdInc);
                    // Rows are appended in a fixed order: intro 1, intro 2, notice, story with the
                    // size list, colour block, zoom images, still images, then the country
                    // product-info image. The table is closed at the end.
                    string sDetailProd = "<table cellspacing ='0' align='center'>";
                    sDetailProd += "<tr><td width='600px' cellspacing ='0' align ='center'>";
                    sDetailProd = sDetailProd ?? "";

                    bool blIntro1Yes;
                    bool blIntro2Yes;
                    string strIntro1Url;
                    string strIntro2Url;

                    bool blNoticeYes;
                    string sNoticeUrl;
                    bool blProdInfoKrYes;
                    bool blProdInfoUsYes;
                    string sProdInfoKrUrl;
                    string sProdInfoUsUrl;
                    // All ten out values are set on every call. For a login with no settings,
                    // every switch is false and every URL empty, so only the product's own content
                    // goes into the page.
                    stp_sabangtvsetting.GetDetailInfo(bAddYes, out blIntro1Yes, out blIntro2Yes, out blNoticeYes, out
                        blProdInfoKrYes, out blProdInfoUsYes, out strIntro1Url, out strIntro2Url, out sNoticeUrl, out sProdInfoKrUrl,
                        out sProdInfoUsUrl);

                    if (blIntro1Yes)
                    {
                        sDetailProd = sDetailProd + "<img src = '" + strIntro1Url + "' align = 'center'></td></tr>";
                    }

                    if (blIntro2Yes)
                    {
                        sDetailProd = sDetailProd + "<tr><td cellspacing ='0' align ='center'><img src = '" + strIntro2Url +
                                      "' align = 'center'></td></tr>";
                    }

                    if (blNoticeYes)
                    {
                        sDetailProd = sDetailProd + "<tr><td cellspacing ='0' align ='center'><img src = '" + sNoticeUrl +
                                      "' align = 'center'></td></tr>";
                    }

                    // The story and the size list share one 510-wide cell, separated by two line
                    // breaks; with sizes (Red, M) and (Blue, L) the cell ends in "Red-M, Blue-L,
                    // ".
                    sDetailProd = sDetailProd +
                                  "<tr><td><table width='510' height ='100' cellpadding='0' cellspacing ='0' align ='center'><tr><td p align ='left'>" +
                                  sStory + "<br><br>";
                    sDetailProd = sDetailProd + " " + sSizeTxt +
                                  "</td></tr></table></td></tr>";

                    sDetailProd = sDetailProd +
                                  "<tr><td><table width='510' height ='100' cellpadding='0' cellspacing ='0' align ='center'><tr><td p align ='left'><br>" +
                                  sColorTxt + "</td></tr></table></td></tr>";

                    // sImgZumArray fills a single src attribute. GetZimg1 closes and reopens the
                    // tag between images, so each zoom image gets width 500. With no zoom image,
                    // the tag has an empty src.
                    sDetailProd = sDetailProd + "<tr><td cellspacing ='0' align ='center'><br><img src = '" + sImgZumArray +
                                  "' width ='500' align = 'center'></td></tr>";
                    // Still images come after the zoom images and before the product-info image.
                    string sStillList = GetStillList(sMallKind, sMallID, sProdInc);
                    sDetailProd = sDetailProd + "<tr><td cellspacing ='0' align ='center'><br>" + sStillList + "</td></tr>";
                    // Only "KR" and "US" add a product-info image, and each is guarded by its own
                    // switch. Any other mall kind closes the table without one.
                    switch (sMallKind)
                    {
                        case "KR":

                            if (blProdInfoKrYes)
                            {
                                sDetailProd = sDetailProd +
                                              "<tr><td cellspacing ='0' align ='center'><img src = '" + sProdInfoKrUrl +
                                              "' align = 'center'></td></tr>";
                            }
                            break;

                        case "US":
                            if (blProdInfoUsYes)
                            {
                                sDetailProd = sDetailProd +
                                              "<tr><td cellspacing ='0' align ='center'><img src = '" + sProdInfoUsUrl +
                                              "' align = 'center'></td></tr>";
                            }
                            break;
                    }

                    sDetailProd += " </table>";
                    // Column mapping: the name and keyword both come from PnameD, the model name
                    // and company goods code from ProdInc, and the brand and maker both from
                    // Brand.
                    var sGoodsNm = sPnameD;
                    var sGoodsKeyword = sPnameD;
                    var sModelNm = sProdInc;
                    var sModelNo = "";
                    var sBrandNm = sBrand;
                    var sCompanyGoodsCd = sProdInc;
                    var sGoodsSearch = "";
                    // Codes such as GOODS_GUBUN "3", season "7", sex "4", status "2", delivery
                    // type "4" and tax "1" are written unchanged for every product.
                    var sGoodsGubun = "3";
                    var sgoodsclass1 = sCcode1;
                    var sGoodsClass2 = sCcode2;
                    var sgoodsclass3 = sCcode3;
                    var sGoodsClass4 = sCcode4;
                    var sPartnerId = sMallID;
                    var sDpartnerId = sMallID;
                    var sMaker = sBrand;
                    // ORIGIN is whatever MallKindTxt returns for the mall kind passed in.
                    var sOrigin = field.MallKindTxt(sMallKind);
                    var sMakeYear = "";
                    var sMakeDm = "";
                    var sGoodsSeason = "7";
                    var sSex = "4";
                    var sStatus = "2";
                    var sDeliavleRegion = "1";
                    var sTaxYn = "1";
                    var sDeliveryType = "4";
                    // Cost takes Ssprice, while both the selling price and the consumer price take
                    // Srprice. Delivery cost is the Shipping column as read.
                    var sDeliveryCost = sShipping;
                    var sBanpumArea = "1";
                    var sGoodsCost = sSsprice;
                    var sGoodsPrice = sSrprice;
                    var sGoodsConsumerPrice = sSrprice;
                    // The first option is a fixed entry. The second option's values are the
                    // colour-size list from GetSizeTxt, including its trailing ", ".
                    var sChar1Nm = "단품";
                    var sChar1Val = "단품^^999";
                    var sChar2Nm = "색상및사이즈";
                    var sChar2Val = sSizeTxt;
                    // Length is checked in bytes under Encoding.Default but cut in characters, to
                    // half the byte limit. With a single-byte encoding, a 120-character name (120
                    // bytes, over 100) becomes its first 50 characters. A value within its limit
                    // passes unchanged.
                    if (System.Text.Encoding.Default.GetByteCount(sGoodsNm) > 100)
                    {
                        sGoodsNm = sGoodsNm.Substring(0, 50);
                    }
                    if (System.Text.Encoding.Default.GetByteCount(sGoodsKeyword) > 50)
                    {
                        sGoodsKeyword = sGoodsKeyword.Substring(0, 25);
                    }
                    if (System.Text.Encoding.Default.GetByteCount(sCompanyGoodsCd) > 30)
                    {
                        sCompanyGoodsCd = sCompanyGoodsCd.Substring(0, 15);
                    }
                    if (System.Text.Encoding.Default.GetByteCount(sBrandNm) > 30)
                    {
                        sBrandNm = sBrandNm.Substring(0, 15);
                    }
                    if (System.Text.Encoding.Default.GetByteCount(sMaker) > 30)
                    {
                        sMaker = sMaker.Substring(0, 15);
                    }
                    // Both partner IDs come from the mall ID. One over 10 bytes keeps only its
                    // first 5 characters.
                    if (System.Text.Encoding.Default.GetByteCount(sPartnerId) > 10)
                    {
                        sPartnerId = sPartnerId.Substring(0, 5);
                    }
                    if (System.Text.Encoding.Default.GetByteCount(sDpartnerId) > 10)
                    {
                        sDpartnerId = sDpartnerId.Substring(0, 5);
                    }



                    var sImgPath = sPimgP;     //사방넷 이미지경로
                    string sImgPath3 = string.Empty;
                    string sImgPath6 = string.Empty;
                    // The earlier value from PimgP is replaced. The paths depend only on
                    // sImgServUrl and ProdInc: server "S/" and product "P1" give
                    // "S/ImgLive/P1/P1z1.jpg" for IMG_PATH and "S/ImgLive/P1/P1p.jpg" for both
                    // IMG_PATH3 and IMG_PATH6.
                    sImgPath = sImgServUrl + "ImgLive/" + sProdInc + "/" + sProdInc + "z1.jpg";
                    sImgPath3 = sImgServUrl + "ImgLive/" + sProdInc + "/" + sProdInc + "p.jpg";
                    sImgPath6 = sImgServUrl + "ImgLive/" + sProdInc + "/" + sProdInc + "p.jpg";

                    // The other image paths, the certification fields and the twenty property
                    // values are sent as empty strings, so every column named in the batch
                    // receives a value.
                    var sImgPath1 = string.Empty;
                    var sImgPath2 = string.Empty;
                    var sImgPath4 = string.Empty;
                    var sImgPath5 = string.Empty;
                    var sImgPath7 = string.Empty;
                    var sImgPath8 = string.Empty;
                    var sImgPath9 = string.Empty;
                    var sImgPath10 = string.Empty;
                    var sImgPath11 = string.Empty;
                    var sImgPath12 = string.Empty;
                    var sImgPath13 = string.Empty;

                    // The whole HTML page built above is stored as GOODS_REMARK.
                    string sGoodsRemark = sDetailProd;
                    var sCertNo = "";
                    var sAvlstDm = "";
                    var sAvledDm = "";
                    var sIssueDate = "";
                    var sCertDate = "";
                    var sCertAgency = "";
                    var sCertField = "";
                    // Stock use "N", option type "2" and property edit "0" are fixed for every
                    // product.
                    var sStockUseYn = "N";
                    var sOptType = "2";
                    var sPropEditYn = "0";
                    var sProp1Cd = string.Empty;
                    var sProp1Val = string.Empty;
                    var sProp2Val = string.Empty;
                    var sProp3Val = string.Empty;
                    var sProp4Val = string.Empty;
                    var sProp5Val = string.Empty;
                    var sProp6Val = string.Empty;
                    var sProp7Val = string.Empty;
                    var sProp8Val = string.Empty;
                    var sProp9Val = string.Empty;
                    var sProp10Val = string.Empty;
                    var sProp11Val = string.Empty;
                    var sProp12Val = string.Empty;
                    var sProp13Val = string.Empty;
                    var sProp14Val = string.Empty;
                    var sProp15Val = string.Empty;
                    var sProp16Val = string.Empty;
                    var sProp17Val = string.Empty;
                    var sProp18Val = string.Empty;
                    var sProp19Val = string.Empty;
                    var sProp20Val = string.Empty;
                    var sPackCode = string.Empty;

                    // One batch either inserts the row when no row with this ProdInc exists or
                    // updates the same columns, so saving a product again refreshes its row
                    // instead of adding a second one. Both branches set DeleteYes to 1.
                    strQuery = "if not exists(select ProdInc from [" + sdboName + "].cgTelsanorMain" + sLastChar +
                               " where ProdInc = @ProdInc)";
                    strQuery += " begin";

                    // This column list and the values list below must keep the same order and
                    // count. A column added here also needs a placeholder below, a SET entry in
                    // the update and an AddParam call.
                    strQuery += " insert [" + sdboName + "].cgTelsanorMain" + sLastChar +
                                " (ProdInc,CustID,ServiceID,Mallkind,MallID,GOODS_NM,GOODS_KEYWORD,MODEL_NM,MODEL_NO,BRAND_NM,COMPAYNY_GOODS_CD,GOODS_SEARCH,GOODS_GUBUN,";
                    strQuery +=
                        " CLASS_CD1,CLASS_CD2,CLASS_CD3,CLASS_CD4,PARTNER_ID,DPARTNER_ID,MAKER,ORIGIN,MAKE_YEAR,MAKE_DM,GOODS_SEASON,SEX,STATUS,DELIV_ABLE_REGION,";
                    strQuery +=
                        " TAX_YN,DELV_TYPE,DELV_COST,BANPUM_AREA,GOODS_COST,GOODS_PRICE,GOODS_CONSUMER_PRICE,CHAR_1_NM,CHAR_1_VAL,CHAR_2_NM,CHAR_2_VAL,IMG_PATH,";
                    strQuery +=
                        " IMG_PATH1,IMG_PATH2,IMG_PATH3,IMG_PATH4,IMG_PATH5,IMG_PATH6,IMG_PATH7,IMG_PATH8,IMG_PATH9,IMG_PATH10,IMG_PATH11,IMG_PATH12,IMG_PATH13,";
                    strQuery +=
                        " GOODS_REMARK,CERTNO,AVLST_DM,AVLED_DM,ISSUEDATE,CERTDATE,CERT_AGENCY,CERTFIELD,STOCK_USE_YN,OPT_TYPE,PROP_EDIT_YN,PROP1_CD,PROP_VAL1,";
                    strQuery +=
                        " PROP_VAL2,PROP_VAL3,PROP_VAL4,PROP_VAL5,PROP_VAL6,PROP_VAL7,PROP_VAL8,PROP_VAL9,PROP_VAL10,PROP_VAL11,PROP_VAL12,PROP_VAL13,PROP_VAL14,";
                    strQuery +=
                        " PROP_VAL15,PROP_VAL16,PROP_VAL17,PROP_VAL18,PROP_VAL19,PROP_VAL20,PACK_CODE_STR,DeleteYes,CreateDate,CreateDate8,CreateOper,ModifyDate,";
                    strQuery += " ModifyDate8,ModifyOper)";

                    strQuery += " values (@ProdInc,@CustID,@ServiceID,@MallKind,@MallID,@GoodsNm,@GoodsKeyword,@ModelNm,@ModelNo,@BrandNm,@CompanyGoodsCd,";
                    strQuery += " @GoodsSearch,@GoodsGubun,@ClassCd1,@ClassCd2,@ClassCd3,@ClassCd4,";
                    strQuery += " @PartnerId,@DpartnerId,@Maker,@Origin,@MakeYear,@MakeDm,@GoodsSeason,";
                    strQuery += " @Sex,@Status,@DelivAbleRegion,@TaxYn,@DelvType,@DelvCost,@BanpumArea,";
                    strQuery += " @GoodsCost,@GoodsPrice,@GoodsConsumerPrice,@Char1Nm,@Char1Val,@Char2Nm,";
                    strQuery += " @Char2Val,@ImgPath,@ImgPath1,@ImgPath2,@ImgPath3,@ImgPath4,@ImgPath5,";
                    strQuery += " @ImgPath6,@ImgPath7,@ImgPath8,@ImgPath9,@ImgPath10,@ImgPath11,@ImgPath12,";
                    strQuery += " @ImgPath13,@GoodsRemark,@CertNo,@AvlstDm,@AvledDm,@IssueDate,@CertDate,";
                    strQuery += " @CertAgency,@CertField,@StockUseYn,@OptType,@PropEditYn,@Prop1Cd,";
                    strQuery += " @PropVal1,@PropVal2,@PropVal3,@PropVal4,@PropVal5,@PropVal6,@PropVal7,";
                    strQuery += " @PropVal8,@PropVal9,@PropVal10,@PropVal11,@PropVal12,@PropVal13,";
                    strQuery += " @PropVal14,@PropVal15,@PropVal16,@PropVal17,@PropVal18,@PropVal19,";
                    // Style 112 turns the server time into eight-digit year-month-day text, so
                    // each date is stored both as a datetime and as that text. Both operator
                    // columns get the MD ID.
                    strQuery += " @PropVal20,@PackCode,1,getdate(), convert(varchar,getdate(),112), @Oper,getdate(), convert(varchar,getdate(),112), @Oper)";
                    strQuery += " end";
                    strQuery += " else";
                    strQuery += " begin";



                    // The update leaves CreateDate, CreateDate8 and CreateOper untouched, so the
                    // creation stamp from the first save survives later runs.
                    strQuery += " update [" + sdboName + "].cgTelsanorMain" + sLastChar + " set CustID=@CustID,ServiceID=@ServiceID, Mallkind =@MallKind, MallID =@MallID,";
                    strQuery += " GOODS_NM =@GoodsNm,GOODS_KEYWORD =@GoodsKeyword,MODEL_NM =@ModelNm,";
                    strQuery += " MODEL_NO =@ModelNo,BRAND_NM =@BrandNm,COMPAYNY_GOODS_CD =@CompanyGoodsCd,GOODS_SEARCH =@GoodsSearch,";
                    strQuery += " GOODS_GUBUN =@GoodsGubun,CLASS_CD1 =@ClassCd1,CLASS_CD2 =@ClassCd2,CLASS_CD3 =@ClassCd3,";
                    strQuery += " CLASS_CD4 =@ClassCd4,PARTNER_ID =@PartnerId,DPARTNER_ID =@DpartnerId,MAKER =@Maker,ORIGIN =@Origin,";
                    strQuery += " MAKE_YEAR =@MakeYear,MAKE_DM =@MakeDm,GOODS_SEASON =@GoodsSeason,SEX =@Sex,STATUS =@Status,";
                    strQuery += " DELIV_ABLE_REGION =@DelivAbleRegion,TAX_YN =@TaxYn,DELV_TYPE =@DelvType,DELV_COST =@DelvCost,";
                    strQuery += " BANPUM_AREA =@BanpumArea,GOODS_COST =@GoodsCost,GOODS_PRICE =@GoodsPrice,GOODS_CONSUMER_PRICE =@GoodsConsumerPrice,";
                    strQuery += " CHAR_1_NM =@Char1Nm,CHAR_1_VAL =@Char1Val,CHAR_2_NM =@Char2Nm,CHAR_2_VAL =@Char2Val,IMG_PATH =@ImgPath,";
                    strQuery += " IMG_PATH1 =@ImgPath1,IMG_PATH2 =@ImgPath2,IMG_PATH3 =@ImgPath3,IMG_PATH4 =@ImgPath4,IMG_PATH5 =@ImgPath5,";
                    strQuery += " IMG_PATH6 =@ImgPath6,IMG_PATH7 =@ImgPath7,IMG_PATH8 =@ImgPath8,IMG_PATH9 =@ImgPath9,IMG_PATH10 =@ImgPath10,";
                    strQuery += " IMG_PATH11 =@ImgPath11,IMG_PATH12 =@ImgPath12,IMG_PATH13 =@ImgPath13,GOODS_REMARK =@GoodsRemark,CERTNO =@CertNo,";
                    strQuery += " AVLST_DM =@AvlstDm,AVLED_DM =@AvledDm,ISSUEDATE =@IssueDate,CERTDATE =@CertDate,CERT_AGENCY =@CertAgency,";
                    strQuery += " CERTFIELD =@CertField,STOCK_USE_YN =@StockUseYn,OPT_TYPE =@OptType,PROP_EDIT_YN =@PropEditYn,PROP1_CD =@Prop1Cd,";
                    strQuery += " PROP_VAL1 =@PropVal1,PROP_VAL2 =@PropVal2,PROP_VAL3 =@PropVal3,PROP_VAL4 =@PropVal4,PROP_VAL5 =@PropVal5,";
                    strQuery += " PROP_VAL6 =@PropVal6,PROP_VAL7 =@PropVal7,PROP_VAL8 =@PropVal8,PROP_VAL9 =@PropVal9,PROP_VAL10 =@PropVal10,";
                    strQuery += " PROP_VAL11 =@PropVal11,PROP_VAL12 =@PropVal12,PROP_VAL13 =@PropVal13,PROP_VAL14 =@PropVal14,PROP_VAL15 =@PropVal15,";
                    strQuery += " PROP_VAL16 =@PropVal16,PROP_VAL17 =@PropVal17,PROP_VAL18 =@PropVal18,PROP_VAL19 =@PropVal19,PROP_VAL20 =@PropVal20,";

                    strQuery += " PACK_CODE_STR =@PackCode, DeleteYes = 1,";
                    strQuery += " ModifyDate = getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@Oper where ProdInc =@ProdInc";
                    strQuery += " end";

                    // Runs on myConn2 because myConn still carries the open product reader.
                    var cmd2 = new SqlCommand
                    {
                        Connection = myConn2,
                        CommandType = CommandType.Text,
                        CommandText = strQuery
                    };
                    // Every placeholder in both branches needs a parameter here. A name used in
                    // the SQL but not added makes the batch fail, and the catch below reports that
                    // failure.
                    AddParam(cmd2, "@ProdInc", sProdInc);
                    AddParam(cmd2, "@CustID", sLoginID);
                    AddParam(cmd2, "@ServiceID", sServiceid);
                    AddParam(cmd2, "@MallKind", sMallKind);
                    AddParam(cmd2, "@MallID", sMallID);
                    AddParam(cmd2, "@GoodsNm", sGoodsNm);
                    AddParam(cmd2, "@GoodsKeyword", sGoodsKeyword);
                    AddParam(cmd2, "@ModelNm", sModelNm);
                    AddParam(cmd2, "@ModelNo", sModelNo);
                    AddParam(cmd2, "@BrandNm", sBrandNm);
                    AddParam(cmd2, "@CompanyGoodsCd", sCompanyGoodsCd);
                    AddParam(cmd2, "@GoodsSearch", sGoodsSearch);
                    AddParam(cmd2, "@GoodsGubun", sGoodsGubun);
                    AddParam(cmd2, "@ClassCd1", sgoodsclass1);
                    AddParam(cmd2, "@ClassCd2", sGoodsClass2);
                    AddParam(cmd2, "@ClassCd3", sgoodsclass3);
                    AddParam(cmd2, "@ClassCd4", sGoodsClass4);
                    AddParam(cmd2, "@PartnerId", sPartnerId);
                    AddParam(cmd2, "@DpartnerId", sDpartnerId);
                    AddParam(cmd2, "@Maker", sMaker);
                    AddParam(cmd2, "@Origin", sOrigin);
                    AddParam(cmd2, "@MakeYear", sMakeYear);
                    AddParam(cmd2, "@MakeDm", sMakeDm);
                    AddParam(cmd2, "@GoodsSeason", sGoodsSeason);
                    AddParam(cmd2, "@Sex", sSex);
                    AddParam(cmd2, "@Status", sStatus);
                    AddParam(cmd2, "@DelivAbleRegion", sDeliavleRegion);
                    AddParam(cmd2, "@TaxYn", sTaxYn);
                    AddParam(cmd2, "@DelvType", sDeliveryType);
                    AddParam(cmd2, "@DelvCost", sDeliveryCost);
                    AddParam(cmd2, "@BanpumArea", sBanpumArea);
                    AddParam(cmd2, "@GoodsCost", sGoodsCost);
                    AddParam(cmd2, "@GoodsPrice", sGoodsPrice);
                    AddParam(cmd2, "@GoodsConsumerPrice", sGoodsConsumerPrice);
                    AddParam(cmd2, "@Char1Nm", sChar1Nm);
                    AddParam(cmd2, "@Char1Val", sChar1Val);
                    AddParam(cmd2, "@Char2Nm", sChar2Nm);
                    AddParam(cmd2, "@Char2Val", sChar2Val);
                    AddParam(cmd2, "@ImgPath", sImgPath);
                    AddParam(cmd2, "@ImgPath1", sImgPath1);
                    AddParam(cmd2, "@ImgPath2", sImgPath2);
                    AddParam(cmd2, "@ImgPath3", sImgPath3);
                    AddParam(cmd2, "@ImgPath4", sImgPath4);
                    AddParam(cmd2, "@ImgPath5", sImgPath5);
                    AddParam(cmd2, "@ImgPath6", sImgPath6);
                    AddParam(cmd2, "@ImgPath7", sImgPath7);
                    AddParam(cmd2, "@ImgPath8", sImgPath8);
                    AddParam(cmd2, "@ImgPath9", sImgPath9);
                    AddParam(cmd2, "@ImgPath10", sImgPath10);
                    AddParam(cmd2, "@ImgPath11", sImgPath11);
                    AddParam(cmd2, "@ImgPath12", sImgPath12);
                    AddParam(cmd2, "@ImgPath13", sImgPath13);
                    AddParam(cmd2, "@GoodsRemark", sGoodsRemark);
                    AddParam(cmd2, "@CertNo", sCertNo);
                    AddParam(cmd2, "@AvlstDm", sAvlstDm);
                    AddParam(cmd2, "@AvledDm", sAvledDm);
                    AddParam(cmd2, "@IssueDate", sIssueDate);
                    AddParam(cmd2, "@CertDate", sCertDate);
                    AddParam(cmd2, "@CertAgency", sCertAgency);
                    AddParam(cmd2, "@CertField", sCertField);
                    AddParam(cmd2, "@StockUseYn", sStockUseYn);
                    AddParam(cmd2, "@OptType", sOptType);
                    AddParam(cmd2, "@PropEditYn", sPropEditYn);
                    AddParam(cmd2, "@Prop1Cd", sProp1Cd);
                    AddParam(cmd2, "@PropVal1", sProp1Val);
                    AddParam(cmd2, "@PropVal2", sProp2Val);
                    AddParam(cmd2, "@PropVal3", sProp3Val);
                    AddParam(cmd2, "@PropVal4", sProp4Val);
                    AddParam(cmd2, "@PropVal5", sProp5Val);
                    AddParam(cmd2, "@PropVal6", sProp6Val);
                    AddParam(cmd2, "@PropVal7", sProp7Val);
                    AddParam(cmd2, "@PropVal8", sProp8Val);
                    AddParam(cmd2, "@PropVal9", sProp9Val);
                    AddParam(cmd2, "@PropVal10", sProp10Val);
                    AddParam(cmd2, "@PropVal11", sProp11Val);
                    AddParam(cmd2, "@PropVal12", sProp12Val);
                    AddParam(cmd2, "@PropVal13", sProp13Val);
                    AddParam(cmd2, "@PropVal14", sProp14Val);
                    AddParam(cmd2, "@PropVal15", sProp15Val);
                    AddParam(cmd2, "@PropVal16", sProp16Val);
                    AddParam(cmd2, "@PropVal17", sProp17Val);
                    AddParam(cmd2, "@PropVal18", sProp18Val);
                    AddParam(cmd2, "@PropVal19", sProp19Val);
                    AddParam(cmd2, "@PropVal20", sProp20Val);
                    AddParam(cmd2, "@PackCode", sPackCode);
                    AddParam(cmd2, "@Oper", sMDID);

                    // The affected row count is not checked.
                    cmd2.ExecuteNonQuery();
                }
                // The reader is never closed here, and an exception skips
                // db.Close(myConn) as well.
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string str = "Query:" + strQuery + "<br><br>오류내용:" + ex.ToString().Trim();
                // The error is shown with the SQL text and the exception, and the method then
                // returns normally. A caller gets the same outcome whether the save failed or
                // succeeded.
                msgbox.Error("사방넷상품저장시 오류발행:" + strQuery, ex, true);
            }
            finally
            {
                // Runs on success and on failure, but only if the second connection was opened.
                if (myConn2 != null)
                {
                    db.Close(myConn2);
                }
            }
        }

        /// <summary>
        /// Joins Zimg1 from every active colour row. The result is placed in the src of one img
        /// tag, so each further image closes that tag and opens its own.
        /// </summary>
        public string GetZimg1(string sMallKind, string sMallID, string sProdInc)
        {
            string strQuery = string.Empty;
            string strQuery2 = string.Empty;
            string strImgZum1 = string.Empty;
            // Same table suffix as in SaveProd; here it selects the colour table.
            var sLastChar = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            var sLoginID = login.GetLoginID();
            var sServiceid = login.GetServiceID();
            var sMDID = login.GetMDID();
            try
            {
                var sdboName = db.GetDBO(sLoginID);
                SqlConnection myConn = db.Open(sLoginID);
                // Open is called a second time, after the first connection is closed.
                db.Close(myConn);
                myConn = db.Open(sLoginID);

                // Reads Zimg1 from each colour row of the product that is not marked DeleteYes.
                // Without an ORDER BY, the image order is whatever the server returns.
                strQuery2 = " select Zimg1 from [" + sdboName + "].cgColorMain" + sLastChar + " where ProdInc = @ProdInc";
                strQuery2 += " and DeleteYes = 0 ";
                var cmd = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery2
                };
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader sqlread = cmd.ExecuteReader();

                while (sqlread.Read())
                {
                    string sImgZum1 = sqlread["Zimg1"].ToString().Trim();

                    // The separator is added only when text is already collected and this row has
                    // an image, so empty values add nothing. Rows "a.jpg", "" and "b.jpg" give
                    // "a.jpg' width ='500' align = 'center'><br><img src = 'b.jpg".
                    if (strImgZum1.Length > 0 && sImgZum1.Length > 0)
                    {
                        strImgZum1 += "' width ='500' align = 'center'><br><img src = '";
                    }
                    strImgZum1 += sImgZum1;
                }
                sqlread.Close();
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string str = "Query:" + strQuery2 + "<br><br>오류내용:" + ex.ToString().Trim();
                msgbox.Error("사방넷줌이미지 오류발행:" + strQuery2, ex, true);
            }
            // Empty when there are no rows. After an error, it holds the images collected before
            // the failure.
            return strImgZum1;
        }

        public string GetSizeTxt(string sMallKind, string sMallID, string sProdInc)
        {
            string strQuery = string.Empty;
            string strQuery2 = string.Empty;
            string strSizeTxt = string.Empty;
            var sLastChar = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            var sLoginID = login.GetLoginID();
            var sServiceid = login.GetServiceID();
            var sMDID = login.GetMDID();
            try
            {
                var sdboName = db.GetDBO(sLoginID);
                SqlConnection myConn = db.Open(sLoginID);
                db.Close(myConn);
                myConn = db.Open(sLoginID);
                // Reads the colour and size text of each size row of the product that is not
                // marked DeleteYes.
                strQuery2 = " select ColorTxt, SizeTxt from [" + sdboName + "].cgSizeMain" + sLastChar + " where ProdInc = @ProdInc";
                strQuery2 += " and DeleteYes = 0 ";
                var cmd = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery2
                };
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader sqlread = cmd.ExecuteReader();

                while (sqlread.Read())
                {
                    string sColorTxt = sqlread["ColorTxt"].ToString().Trim();
                    string sSizeTxt = sqlread["SizeTxt"].ToString().Trim();

                    // Each row adds "colour-size, ", so rows (Red, M) and (Blue, L) give "Red-M,
                    // Blue-L, " with a trailing separator. A row with an empty colour still adds
                    // "-M, ". No rows gives an empty string.
                    strSizeTxt = strSizeTxt + sColorTxt + "-" + sSizeTxt + ", ";
                }
                sqlread.Close();
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string str = "Query:" + strQuery2 + "<br><br>오류내용:" + ex.ToString().Trim();
                msgbox.Error("사방넷사이즈이미지 오류발행:" + strQuery2, ex, true);
            }
            // The caller uses this text both inside the HTML page and as CHAR_2_VAL.
            return strSizeTxt;
        }

        /// <summary>
        /// For each colour row not marked DeleteYes, writes the colour name, then its main image
        /// and its zoom images as img tags, giving one block per colour.
        /// </summary>
        public string GetColorTxt(string sMallKind, string sMallID, string sProdInc)
        {
            string strQuery = string.Empty;
            string strQuery2 = string.Empty;
            string strImgZum1 = string.Empty;
            var sLastChar = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            var sLoginID = login.GetLoginID();
            var sServiceid = login.GetServiceID();
            var sMDID = login.GetMDID();
            try
            {
                var sdboName = db.GetDBO(sLoginID);
                SqlConnection myConn = db.Open(sLoginID);
                db.Close(myConn);
                myConn = db.Open(sLoginID);

                // Every column read by name in the loop must appear in this select list.
                strQuery2 = " select ColorTxt, Bimg, Zimg1, Zimg2, Zimg3,Zimg4,Zimg5,Zimg6,Zimg7,Zimg1,Zimg8,Zimg9,Zimg10,Zimg11,Zimg12";
                strQuery2 +=
                    " from [" + sdboName + "].cgColorMain" + sLastChar + " where ProdInc = @ProdInc";
                strQuery2 += " and DeleteYes = 0 ";
                var cmd = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery2
                };
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader sqlread = cmd.ExecuteReader();

                while (sqlread.Read())
                {
                    string sColorTxt = sqlread["ColorTxt"].ToString().Trim();
                    string sBimg = sqlread["Bimg"].ToString().Trim();
                    string sImgZum1 = sqlread["Zimg1"].ToString().Trim();
                    string sImgZum2 = sqlread["Zimg2"].ToString().Trim();
                    string sImgZum3 = sqlread["Zimg3"].ToString().Trim();
                    string sImgZum4 = sqlread["Zimg4"].ToString().Trim();
                    string sImgZum5 = sqlread["Zimg5"].ToString().Trim();
                    string sImgZum6 = sqlread["Zimg6"].ToString().Trim();
                    string sImgZum7 = sqlread["Zimg7"].ToString().Trim();
                    string sImgZum8 = sqlread["Zimg8"].ToString().Trim();
                    string sImgZum9 = sqlread["Zimg9"].ToString().Trim();
                    string sImgZum10 = sqlread["Zimg10"].ToString().Trim();
                    string sImgZum11 = sqlread["Zimg11"].ToString().Trim();
                    string sImgZum12 = sqlread["Zimg12"].ToString().Trim();

                    // Each ZimgN is blanked when its trimmed length is below N. Zimg1 is dropped
                    // only when empty, while Zimg12 needs at least 12 characters; a 10-character
                    // value is kept in Zimg10 but dropped in Zimg11.
                    if (sImgZum1.Length < 1)
                    {
                        sImgZum1 = string.Empty;
                    }

                    if (sImgZum2.Length < 2)
                    {
                        sImgZum2 = string.Empty;
                    }

                    if (sImgZum3.Length < 3)
                    {
                        sImgZum3 = string.Empty;
                    }

                    if (sImgZum4.Length < 4)
                    {
                        sImgZum4 = string.Empty;
                    }

                    if (sImgZum5.Length < 5)
                    {
                        sImgZum5 = string.Empty;
                    }

                    if (sImgZum6.Length < 6)
                    {
                        sImgZum6 = string.Empty;
                    }

                    if (sImgZum7.Length < 7)
                    {
                        sImgZum7 = string.Empty;
                    }

                    if (sImgZum8.Length < 8)
                    {
                        sImgZum8 = string.Empty;
                    }

                    if (sImgZum9.Length < 9)
                    {
                        sImgZum9 = string.Empty;
                    }

                    if (sImgZum10.Length < 10)
                    {
                        sImgZum10 = string.Empty;
                    }

                    if (sImgZum11.Length < 11)
                    {
                        sImgZum11 = string.Empty;
                    }

                    if (sImgZum12.Length < 12)
                    {
                        sImgZum12 = string.Empty;
                    }

                    // The colour name heads each block even when that colour has no images.
                    strImgZum1 = strImgZum1 + " " + sColorTxt + "<br>";

                    // The main image is followed by two breaks and each zoom image by one. Zoom
                    // images appear in column order 1 to 12, and each keeps width 500.
                    if (sBimg.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sBimg + " width =500 align = center><br><br>";
                    }

                    if (sImgZum1.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum1 + " width =500 align = center><br>";
                    }
                    
                    if (sImgZum2.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum2 + " width =500 align = center><br>";
                    }

                    if (sImgZum3.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum3 + " width =500 align = center><br>";
                    }

                    if (sImgZum4.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum4 + " width =500 align = center><br>";
                    }

                    if (sImgZum5.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum5 + " width =500 align = center><br>";
                    }

                    if (sImgZum6.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum6 + " width =500 align = center><br>";
                    }

                    if (sImgZum7.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum7 + " width =500 align = center><br>";
                    }

                    if (sImgZum8.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum8 + " width =500 align = center><br>";
                    }

                    if (sImgZum9.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum9 + " width =500 align = center><br>";
                    }

                    if (sImgZum10.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum10 + " width =500 align = center><br>";
                    }

                    if (sImgZum11.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum11 + " width =500 align = center><br>";
                    }

                    if (sImgZum12.Length > 0)
                    {
                        strImgZum1 = strImgZum1 + "<img src= " + sImgZum12 + " width =500 align = center><br>";
                    }
                }
                sqlread.Close();
                db.Close(myConn);

            }
            catch (Exception ex)
            {
                string str = "Query:" + strQuery2 + "<br><br>오류내용:" + ex.ToString().Trim();
                msgbox.Error("사방넷사이즈이미지 오류발행:" + strQuery2, ex, true);
            }
            // Empty when no colour rows exist. After an error, it holds the blocks built before
            // the failure.
            return strImgZum1;
        }

        public string GetStillList(string sMallKind, string sMallID, string sProdInc)
        {
            string strQuery = string.Empty;
            string strQuery2 = string.Empty;
            string strStillList = string.Empty;
            var sLastChar = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            var sLoginID = login.GetLoginID();
            var sServiceid = login.GetServiceID();
            var sMDID = login.GetMDID();
            try
            {
                var sdboName = db.GetDBO(sLoginID);
                SqlConnection myConn = db.Open(sLoginID);
                db.Close(myConn);
                myConn = db.Open(sLoginID);

                // Reads one Still path per row of the product's still table that is not marked
                // DeleteYes.
                strQuery2 = " select Still from [" + sdboName + "].cgStillMain" + sLastChar + " where ProdInc = @ProdInc";
                strQuery2 += " and DeleteYes = 0 ";
                var cmd = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery2
                };
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader sqlread = cmd.ExecuteReader();

                while (sqlread.Read())
                {
                    string sStill = sqlread["Still"].ToString().Trim();

                    // Each still becomes a 500-wide image followed by two breaks. With no rows the
                    // result is empty, and the page row holds only a break.
                    strStillList = strStillList + "<img src = '" + sStill + "' width =500 align = center><br><br>";
                }
                sqlread.Close();
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string str = "Query:" + strQuery2 + "<br><br>오류내용:" + ex.ToString().Trim();
                msgbox.Error("사방넷스틸이미지 오류발행:" + strQuery2, ex, true);
            }
            return strStillList;
        }
    }
}
