/*
 * Builds and stores a listing record for one product. SaveProd reads the product's stock, price
 * and story rows, calls GetZimg1, GetSizeTxt, GetColorTxt and GetStillList for HTML fragments, and
 * adds optional header and footer images from the setting object. It then inserts or updates the
 * product's row in the mall's cgTelsanorStock table. Every table name ends in underscore, mall ID
 * without hyphens, underscore and mall kind. Each helper opens its own connection and returns what
 * it gathered when a query fails; all methods show errors through the message box instead of
 * rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostTelsanorTVSave
    {
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Supplies MallKindTxt, which turns the mall kind into the ORIGIN text of the saved
        /// record.
        /// </summary>
        cscField field = new cscField();

        /// <summary>
        /// Gives the login ID, which selects the database and connection and is stored as CustID,
        /// plus the service ID and the MDID stored as creator and modifier.
        /// </summary>
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        // 사방넷 상설 동영상
        cscSyncTransPostTelsanorTVSetting stp_sabangtvsetting = new cscSyncTransPostTelsanorTVSetting();

        /// <summary>
        /// Reads one product's stock, price and story rows, builds an HTML detail page, and inserts
        /// or updates the matching row in cgTelsanorStock for that mall. Errors are shown through the
        /// message box and not rethrown.
        /// </summary>
        public void SaveProd(string sMallKind, string sMallID, string sPcode, string sImgServUrl, bool bAddYes)
        {
            string MallID = string.Empty;
            string Query = string.Empty;

            // Mall ID "AB-12" with kind "KR" gives "_AB12_KR", so the product table read below is
            // cgProdStock_AB12_KR.
            string Suffix = String.Concat("_", sMallID.Replace("-", ""), "_", sMallKind); ;

            string LoginID = this.login.GetLoginID();
            string ServiceID = this.login.GetServiceID();
            string MDID = this.login.GetMDID();

            // Declared outside the try so the finally block can close whatever was opened before a
            // failure.
            SqlConnection conn = null;
            SqlConnection conn1 = null;
            SqlDataReader reader = null;

            try
            {
                string DBName = this.db.GetDBO(LoginID);

                // conn carries the reader for the whole loop. A connection with an open
                // SqlDataReader cannot run another command unless multiple active result sets are
                // enabled, so the upserts go through conn1.
                conn = this.db.Open(LoginID);

                conn1 = this.db.Open(LoginID);

                // The three stock tables are inner-joined on Pcode. A product with no price row or
                // no story row returns no rows, and then nothing is saved.
                Query = " select p.Pcode,p.MallKind,p.MallID,p.PurlP,p.Brand,p.SkuD,p.SkuD,p.Maker,p.Nation,p.PimgP,p.PimgD,p.CreateDate8,";
                Query += " p.PnameP,p.PnameD,p.ProdKind,p.Ccode1,p.Ccode2,p.Ccode3,p.Ccode4,p.Stock, s.Story,";
                Query += " r.Lprice,r.Sprice,r.Lsprice,r.Ssprice,r.Lrprice,r.Srprice,r.Shipping";
                Query = Query + " from [" + DBName + "].cgProdStock" + Suffix + " p, [" + DBName + "].cgPriceStock" + Suffix + " r, [" + DBName + "].cgStoryStock" + Suffix + " s ";
                Query += " where p.Pcode = r.Pcode and p.Pcode = s.Pcode ";
                Query = Query + " and p.Pcode = @Pcode ";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@Pcode", sPcode);

                reader = cmd.ExecuteReader();

                // Runs once per joined row. If several price or story rows match, the upsert
                // repeats for the same Pcode and the last row read decides the stored values. The
                // helpers below are also called again for each row.
                while (reader.Read())
                {
                    // A NULL column reads as DBNull, whose ToString gives an empty string, so
                    // every value here is a string and never null.
                    string Story = reader["Story"].ToString().Trim(); // 상품 설명
                    string PnameP = reader["PnameP"].ToString().Trim(); // 원래 상품 이름
                    string PnameD = reader["PnameD"].ToString().Trim(); // 바뀐 상품 이름
                    string Purlp = reader["Purlp"].ToString().Trim();
                    string PimgP = reader["PimgP"].ToString().Trim();
                    string PimgD = reader["PimgD"].ToString().Trim();
                    string SkuD = reader["SkuD"].ToString().Trim();
                    string Brand = reader["Brand"].ToString().Trim();
                    string Lprice = reader["Lprice"].ToString().Trim();
                    string Sprice = reader["Sprice"].ToString().Trim();
                    string Lsprice = reader["Lsprice"].ToString().Trim();
                    string Ssprice = reader["Ssprice"].ToString().Trim();
                    string Lrprice = reader["Lrprice"].ToString().Trim();
                    string Srprice = reader["Srprice"].ToString().Trim();
                    string Shipping = reader["Shipping"].ToString().Trim();
                    string Ccode1 = reader["Ccode1"].ToString().Trim();
                    string Ccode2 = reader["Ccode2"].ToString().Trim();
                    string Ccode3 = reader["Ccode3"].ToString().Trim();
                    string Ccode4 = reader["Ccode4"].ToString().Trim();
                    string Stock = reader["Stock"].ToString().Trim();
                    string Maker = reader["Maker"].ToString().Trim();
                    string Nation = reader["Nation"].ToString().Trim();

                    // Values longer than 80 characters are cut to their first 79: a 95-character
                    // URL keeps characters 0 to 78.
                    if (Purlp.Length > 80)
                    {
                        Purlp = Purlp.Substring(0, 79);
                    }

                    if (PimgP.Length > 80)
                    {
                        PimgP = PimgP.Substring(0, 79);
                    }

                    if (PimgD.Length > 80)
                    {
                        PimgD = PimgD.Substring(0, 79);
                    }

                    // A story over 200 characters keeps its first 199 before it goes into the page
                    // HTML.
                    if (Story.Length > 200)
                    {
                        Story = Story.Substring(0, 199);
                    }

                    // Get Zoom Image
                    string strZoom = this.GetZimg1(sMallKind, sMallID, sPcode);

                    // Get Size
                    string strSize = this.GetSizeTxt(sMallKind, sMallID, sPcode);

                    // Get Color
                    string strColor = this.GetColorTxt(sMallKind, sMallID, sPcode);

                    // Get Detail Img 
                    string strTable = "<table cellspacing ='0' align='center'>";
                    // The opening cell stays open, so when the first optional image is present it
                    // lands inside this cell and closes the cell and row.
                    strTable += "<tr><td width='600px' cellspacing ='0' align ='center'>";

                    strTable = strTable ?? "";

                    // The flags start false and the strings empty, but GetDetailInfo assigns every
                    // one through its out parameters, so these starting values are always
                    // replaced.
                    bool bFirPast = false;
                    bool bBtnPast = false;
                    string sFirImg = string.Empty;
                    string sBtnImg = string.Empty;

                    // 전체 추가 여부
                    bool bCupYes = false;

                    // KT추가유무
                    bool bKTPast = false;

                    // LG추가 유무
                    bool bLGPast = false;

                    // 상설 동영상 링크 url
                    string sCupStr = string.Empty;

                    // KT 이미지 url
                    string sKTImg = string.Empty;

                    // LG 이미지 URL
                    string sLGImg = string.Empty;

                    // bAddYes is passed through unchanged; which images are added, and their URLs,
                    // come only from what this call returns.
                    stp_sabangtvsetting.GetDetailInfo(bAddYes,
                                                      out bFirPast, out bBtnPast, out bCupYes, out bKTPast, out bLGPast,
                                                      out sFirImg, out sBtnImg, out sCupStr, out sKTImg, out sLGImg);

                    if (bFirPast)
                    {
                        strTable = strTable + "<img src = '" + sFirImg + "' align = 'center'></td></tr>";
                    }

                    // Each further optional image gets its own centered row, in the fixed order
                    // button image, then the image from sCupStr.
                    if (bBtnPast)
                    {
                        strTable = strTable + "<tr><td cellspacing ='0' align ='center'><img src = '" + sBtnImg + "' align = 'center'></td></tr>";
                    }

                    if (bCupYes)
                    {
                        strTable = strTable + "<tr><td cellspacing ='0' align ='center'><img src = '" + sCupStr + "' align = 'center'></td></tr>";
                    }

                    // The story and the size text share one cell, separated by two line breaks,
                    // inside a 510-wide inner table.
                    strTable = strTable + "<tr><td><table width='510' height ='100' cellpadding='0' cellspacing ='0' align ='center'><tr><td p align ='left'>" + Story + "";

                    strTable += "<br><br>";

                    strTable = strTable + " " + strSize + "</td></tr></table></td></tr>";
                    // The color block from GetColorTxt gets its own 510-wide cell, followed by the
                    // zoom images.
                    strTable = strTable + "<tr><td><table width='510' height ='100' cellpadding='0' cellspacing ='0' align ='center'><tr><td p align ='left'><br>" + strColor + "</td></tr></table></td></tr>";
                    // strZoom goes into a single src. With zoom images "a.jpg" and "b.jpg",
                    // GetZimg1 returns text that closes this tag after "a.jpg" and opens a second
                    // 500-wide tag for "b.jpg".
                    strTable = strTable + "<tr><td cellspacing ='0' align ='center'><br><img src = '" + strZoom + "' width ='500' align = 'center'></td></tr>";

                    // Get Still
                    string strStill = this.GetStillList(sMallKind, sMallID, sPcode);

                    // The still images follow in one centered cell, after the zoom images.
                    strTable = strTable + "<tr><td cellspacing ='0' align ='center'><br>" + strStill + "</td></tr>";

                    // Mall kind "KR" may add the image from sKTImg and "US" the one from sLGImg,
                    // each only when its flag is set; any other kind adds neither.
                    switch (sMallKind)
                    {
                        case "KR":
                            if (bKTPast)
                            {
                                strTable = strTable + "<tr><td cellspacing ='0' align ='center'><img src = '" + sKTImg + "' align = 'center'></td></tr>";
                            }
                            break;
                        case "US":
                            if (bLGPast)
                            {
                                strTable = strTable + "<tr><td cellspacing ='0' align ='center'><img src = '" + sLGImg + "' align = 'center'></td></tr>";
                            }
                            break;
                        default:
                            break;
                    }
                    
                    // Closes the outer table opened at the start, completing the HTML that becomes
                    // GOODS_REMARK.
                    strTable += " </table>";

                    
                    // The changed name PnameD serves as both name and keyword. Pcode is both model
                    // name and company code, the mall ID fills both partner IDs, and Brand fills
                    // both brand and maker, so the Maker column read above is not used here.
                    string GOODS_NM = PnameD;
                    string GOODS_KEYWORD = PnameD;
                    string MODEL_NM = sPcode;
                    string MODEL_NO = "";
                    string BRAND_NM = Brand;
                    string COMPAYNY_GOODS_CD = sPcode;
                    string GOODS_SEARCH = "";
                    // These codes are the same for every product; only the prices, shipping,
                    // classes, names and IDs vary per row.
                    string GOODS_GUBUN = "3"; //3:단품, 4:묶음상품, 5:세트상품
                    string CLASS_CD1 = Ccode1;
                    string CLASS_CD2 = Ccode2;
                    string CLASS_CD3 = Ccode3;
                    string CLASS_CD4 = Ccode4;
                    string PARTNER_ID = sMallID;
                    string DPARTNER_ID = sMallID;
                    string MAKER = Brand;
                    string ORIGIN = field.MallKindTxt(sMallKind);
                    string MAKE_YEAR = "";
                    string MAKE_DM = "";
                    string GOODS_SEASON = "7"; //1:봄,2:여름,3:가을,4:겨울,5:간절기,6:연중,7:시즌오프
                    string SEX = "4"; //1:남성,2:여성,3:남여공용,4:성별없음
                    string STATUS = "2"; //2:상품판매중, 902:일시품절, 102:승인대기, 991:판매중지, 996:영구품절,
                    string DELIV_ABLE_REGION = "1"; //1:전국배송,2:특정지역배송,3:직접배송,4:매장수령
                    string TAX_YN = "1"; //과세상품0, 면세상품1
                    string DELV_TYPE = "4"; //1:무료,2:고정,3:수량별,4:조건부무료
                    // The shipping cost comes from Shipping, the cost from Ssprice, and both the
                    // sale price and the consumer price from Srprice.
                    string DELV_COST = Shipping;
                    string BANPUM_AREA = "1"; //1:기본,2:도서산간차등
                    string GOODS_COST = Ssprice;
                    string GOODS_PRICE = Srprice;
                    string GOODS_CONSUMER_PRICE = Srprice;

                    // Option 1 is one fixed entry, and option 2 carries the same size text that
                    // appears in the page HTML.
                    string CHAR_1_NM = "단품";
                    string CHAR_1_VAL = "단품^^999";
                    string CHAR_2_NM = "색상및사이즈";
                    string CHAR_2_VAL = strSize;

                    // Limits are counted in bytes of the system default encoding, but cuts are
                    // counted in characters. A 60-character name at two bytes each measures 120
                    // bytes and is cut to 50 characters. The lines below follow the same halving:
                    // 50 bytes to 25 characters, 30 to 15, 10 to 5. A value over its byte limit
                    // with fewer characters than its cut length makes Substring throw, and the
                    // catch ends the save.
                    if (System.Text.Encoding.Default.GetByteCount(GOODS_NM) > 100) { GOODS_NM = GOODS_NM.Substring(0, 50); }
                    if (System.Text.Encoding.Default.GetByteCount(GOODS_KEYWORD) > 50) { GOODS_KEYWORD = GOODS_KEYWORD.Substring(0, 25); }
                    if (System.Text.Encoding.Default.GetByteCount(COMPAYNY_GOODS_CD) > 30) { COMPAYNY_GOODS_CD = COMPAYNY_GOODS_CD.Substring(0, 15); }
                    if (System.Text.Encoding.Default.GetByteCount(BRAND_NM) > 30) { BRAND_NM = BRAND_NM.Substring(0, 15); }
                    if (System.Text.Encoding.Default.GetByteCount(MAKER) > 30) { MAKER = MAKER.Substring(0, 15); }
                    // A mall ID of more than 10 bytes keeps its first 5 characters in both partner
                    // fields, while MallID itself is stored untruncated.
                    if (System.Text.Encoding.Default.GetByteCount(PARTNER_ID) > 10) { PARTNER_ID = PARTNER_ID.Substring(0, 5); }
                    if (System.Text.Encoding.Default.GetByteCount(DPARTNER_ID) > 10) { DPARTNER_ID = DPARTNER_ID.Substring(0, 5); }

                    //관련이미지(상품 이미지) : http 부터 입력, 기본이미지와 다른 경로의 서버 이미지만 등록가능 (통합허용경로 5번으로 함)
                    string IMG_PATH = PimgP;
                    // Image paths are built from the server URL and Pcode. For Pcode P100,
                    // IMG_PATH ends in "/ImgLive/P100/P100z1.jpg", and IMG_PATH3 and IMG_PATH6
                    // both end in "/ImgLive/P100/P100p.jpg". The PimgP value first given to
                    // IMG_PATH is replaced here.
                    string IMG_PATH3 = string.Empty;
                    string IMG_PATH6 = string.Empty;
                    IMG_PATH = sImgServUrl + "/ImgLive/" + sPcode + "/" + sPcode + "z1.jpg";
                    IMG_PATH3 = sImgServUrl + "/ImgLive/" + sPcode + "/" + sPcode + "p.jpg";
                    IMG_PATH6 = sImgServUrl + "/ImgLive/" + sPcode + "/" + sPcode + "p.jpg";

                    // The remaining image slots are stored as empty strings, not NULL, because
                    // each one is passed as a parameter below.
                    string IMG_PATH1 = string.Empty;
                    string IMG_PATH2 = string.Empty;
                    string IMG_PATH4 = string.Empty;
                    string IMG_PATH5 = string.Empty;
                    string IMG_PATH7 = string.Empty;
                    string IMG_PATH8 = string.Empty;
                    string IMG_PATH9 = string.Empty;
                    string IMG_PATH10 = string.Empty;
                    string IMG_PATH11 = string.Empty;
                    string IMG_PATH12 = string.Empty;
                    string IMG_PATH13 = string.Empty;
                    // The assembled HTML detail page is stored as the remark column.
                    string GOODS_REMARK = strTable;
                    
                    // 인증 여부
                    string CERTNO = "";
                    // All certification fields are saved empty.
                    string AVLST_DM = "";
                    string AVLED_DM = "";
                    string ISSUEDATE = "";
                    string CERTDATE = "";
                    string CERT_AGENCY = "";
                    string CERTFIELD = "";
                    
                    string STOCK_USE_YN = "N"; //N:재고수량관리 하지않음
                    string OPT_TYPE = "2"; //1:사용안함 2:단품형 3:조합형
                    string PROP_EDIT_YN = "0"; //0:기존상품속성 유지, 1:판매처상품군 속성으로 속성을 변경
                    // Every product-group property is saved empty, and PROP_EDIT_YN "0" is written
                    // with them.
                    string PROP1_CD = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL1 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL2 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL3 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL4 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL5 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL6 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL7 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL8 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL9 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL10 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL11 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL12 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL13 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL14 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL15 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL16 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL17 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL18 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL19 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PROP_VAL20 = String.Empty; // 판매처 상품군을 선택한 경우, 해당 상품군의 속성을 정확히 입력 해야 함.
                    string PACK_CODE_STR = String.Empty; // 포장 상품코드


                    // A single batch decides between insert and update by checking whether a row
                    // with this Pcode exists. The insert sets the create and modify times to now,
                    // both date8 columns to yyyymmdd text and both operator columns to MDID. The
                    // update leaves the create columns untouched and refreshes only the modify
                    // ones.
                    Query = "if not exists(select Pcode from [" + DBName + "].cgTelsanorStock" + Suffix + " where Pcode = @Pcode)";
                    Query += " begin";
                    Query = Query + " insert [" + DBName + "].cgTelsanorStock" + Suffix + " (Pcode,CustID,ServiceID,Mallkind,MallID,GOODS_NM,GOODS_KEYWORD,MODEL_NM,MODEL_NO,BRAND_NM,COMPAYNY_GOODS_CD,GOODS_SEARCH,GOODS_GUBUN,";
                    Query += " CLASS_CD1,CLASS_CD2,CLASS_CD3,CLASS_CD4,PARTNER_ID,DPARTNER_ID,MAKER,ORIGIN,MAKE_YEAR,MAKE_DM,GOODS_SEASON,SEX,STATUS,DELIV_ABLE_REGION,";
                    Query += " TAX_YN,DELV_TYPE,DELV_COST,BANPUM_AREA,GOODS_COST,GOODS_PRICE,GOODS_CONSUMER_PRICE,CHAR_1_NM,CHAR_1_VAL,CHAR_2_NM,CHAR_2_VAL,IMG_PATH,";
                    Query += " IMG_PATH1,IMG_PATH2,IMG_PATH3,IMG_PATH4,IMG_PATH5,IMG_PATH6,IMG_PATH7,IMG_PATH8,IMG_PATH9,IMG_PATH10,IMG_PATH11,IMG_PATH12,IMG_PATH13,";
                    Query += " GOODS_REMARK,CERTNO,AVLST_DM,AVLED_DM,ISSUEDATE,CERTDATE,CERT_AGENCY,CERTFIELD,STOCK_USE_YN,OPT_TYPE,PROP_EDIT_YN,PROP1_CD,PROP_VAL1,";
                    Query += " PROP_VAL2,PROP_VAL3,PROP_VAL4,PROP_VAL5,PROP_VAL6,PROP_VAL7,PROP_VAL8,PROP_VAL9,PROP_VAL10,PROP_VAL11,PROP_VAL12,PROP_VAL13,PROP_VAL14,";
                    Query += " PROP_VAL15,PROP_VAL16,PROP_VAL17,PROP_VAL18,PROP_VAL19,PROP_VAL20,PACK_CODE_STR,DeleteYes,CreateDate,CreateDate8,CreateOper,ModifyDate,";
                    Query += " ModifyDate8,ModifyOper)";
                    Query += " values (@Pcode,@CustID,@ServiceID,@Mallkind,@MallID,@GOODS_NM,@GOODS_KEYWORD,@MODEL_NM,@MODEL_NO,@BRAND_NM,@COMPAYNY_GOODS_CD,";
                    Query += " @GOODS_SEARCH,@GOODS_GUBUN,@CLASS_CD1,@CLASS_CD2,@CLASS_CD3,@CLASS_CD4,";
                    Query += " @PARTNER_ID,@DPARTNER_ID,@MAKER,@ORIGIN,@MAKE_YEAR,@MAKE_DM,@GOODS_SEASON,";
                    Query += " @SEX,@STATUS,@DELIV_ABLE_REGION,@TAX_YN,@DELV_TYPE,@DELV_COST,@BANPUM_AREA,";
                    Query += " @GOODS_COST,@GOODS_PRICE,@GOODS_CONSUMER_PRICE,@CHAR_1_NM,@CHAR_1_VAL,@CHAR_2_NM,";
                    Query += " @CHAR_2_VAL,@IMG_PATH,@IMG_PATH1,@IMG_PATH2,@IMG_PATH3,@IMG_PATH4,@IMG_PATH5,";
                    Query += " @IMG_PATH6,@IMG_PATH7,@IMG_PATH8,@IMG_PATH9,@IMG_PATH10,@IMG_PATH11,@IMG_PATH12,";
                    Query += " @IMG_PATH13,@GOODS_REMARK,@CERTNO,@AVLST_DM,@AVLED_DM,@ISSUEDATE,@CERTDATE,";
                    Query += " @CERT_AGENCY,@CERTFIELD,@STOCK_USE_YN,@OPT_TYPE,@PROP_EDIT_YN,@PROP1_CD,";
                    Query += " @PROP_VAL1,@PROP_VAL2,@PROP_VAL3,@PROP_VAL4,@PROP_VAL5,@PROP_VAL6,@PROP_VAL7,";
                    Query += " @PROP_VAL8,@PROP_VAL9,@PROP_VAL10,@PROP_VAL11,@PROP_VAL12,@PROP_VAL13,";
                    Query += " @PROP_VAL14,@PROP_VAL15,@PROP_VAL16,@PROP_VAL17,@PROP_VAL18,@PROP_VAL19,";
                    // DeleteYes is written as 1 here and in the update branch, so every saved row
                    // ends with DeleteYes = 1.
                    Query += " @PROP_VAL20,@PACK_CODE_STR,1,getdate(), convert(varchar,getdate(),112), @MDID,getdate(), convert(varchar,getdate(),112), @MDID)";
                    Query += " end";
                    Query += " else";
                    Query += " begin";
                    Query = Query + " update [" + DBName + "].cgTelsanorStock" + Suffix + " set CustID=@CustID,ServiceID=@ServiceID, Mallkind =@Mallkind, MallID =@MallID,";
                    Query += " GOODS_NM =@GOODS_NM,GOODS_KEYWORD =@GOODS_KEYWORD,MODEL_NM =@MODEL_NM,";
                    Query += " MODEL_NO =@MODEL_NO,BRAND_NM =@BRAND_NM,COMPAYNY_GOODS_CD =@COMPAYNY_GOODS_CD,GOODS_SEARCH =@GOODS_SEARCH,";
                    Query += " GOODS_GUBUN =@GOODS_GUBUN,CLASS_CD1 =@CLASS_CD1,CLASS_CD2 =@CLASS_CD2,CLASS_CD3 =@CLASS_CD3,";
                    Query += " CLASS_CD4 =@CLASS_CD4,PARTNER_ID =@PARTNER_ID,DPARTNER_ID =@DPARTNER_ID,MAKER =@MAKER,ORIGIN =@ORIGIN,";
                    Query += " MAKE_YEAR =@MAKE_YEAR,MAKE_DM =@MAKE_DM,GOODS_SEASON =@GOODS_SEASON,SEX =@SEX,STATUS =@STATUS,";
                    Query += " DELIV_ABLE_REGION =@DELIV_ABLE_REGION,TAX_YN =@TAX_YN,DELV_TYPE =@DELV_TYPE,DELV_COST =@DELV_COST,";
                    Query += " BANPUM_AREA =@BANPUM_AREA,GOODS_COST =@GOODS_COST,GOODS_PRICE =@GOODS_PRICE,GOODS_CONSUMER_PRICE =@GOODS_CONSUMER_PRICE,";
                    Query += " CHAR_1_NM =@CHAR_1_NM,CHAR_1_VAL =@CHAR_1_VAL,CHAR_2_NM =@CHAR_2_NM,CHAR_2_VAL =@CHAR_2_VAL,IMG_PATH =@IMG_PATH,";
                    Query += " IMG_PATH1 =@IMG_PATH1,IMG_PATH2 =@IMG_PATH2,IMG_PATH3 =@IMG_PATH3,IMG_PATH4 =@IMG_PATH4,IMG_PATH5 =@IMG_PATH5,";
                    Query += " IMG_PATH6 =@IMG_PATH6,IMG_PATH7 =@IMG_PATH7,IMG_PATH8 =@IMG_PATH8,IMG_PATH9 =@IMG_PATH9,IMG_PATH10 =@IMG_PATH10,";
                    Query += " IMG_PATH11 =@IMG_PATH11,IMG_PATH12 =@IMG_PATH12,IMG_PATH13 =@IMG_PATH13,GOODS_REMARK =@GOODS_REMARK,CERTNO =@CERTNO,";
                    Query += " AVLST_DM =@AVLST_DM,AVLED_DM =@AVLED_DM,ISSUEDATE =@ISSUEDATE,CERTDATE =@CERTDATE,CERT_AGENCY =@CERT_AGENCY,";
                    Query += " CERTFIELD =@CERTFIELD,STOCK_USE_YN =@STOCK_USE_YN,OPT_TYPE =@OPT_TYPE,PROP_EDIT_YN =@PROP_EDIT_YN,PROP1_CD =@PROP1_CD,";
                    Query += " PROP_VAL1 =@PROP_VAL1,PROP_VAL2 =@PROP_VAL2,PROP_VAL3 =@PROP_VAL3,PROP_VAL4 =@PROP_VAL4,PROP_VAL5 =@PROP_VAL5,";
                    Query += " PROP_VAL6 =@PROP_VAL6,PROP_VAL7 =@PROP_VAL7,PROP_VAL8 =@PROP_VAL8,PROP_VAL9 =@PROP_VAL9,PROP_VAL10 =@PROP_VAL10,";
                    Query += " PROP_VAL11 =@PROP_VAL11,PROP_VAL12 =@PROP_VAL12,PROP_VAL13 =@PROP_VAL13,PROP_VAL14 =@PROP_VAL14,PROP_VAL15 =@PROP_VAL15,";
                    Query += " PROP_VAL16 =@PROP_VAL16,PROP_VAL17 =@PROP_VAL17,PROP_VAL18 =@PROP_VAL18,PROP_VAL19 =@PROP_VAL19,PROP_VAL20 =@PROP_VAL20,";
                    // Every column except Pcode and the create columns is overwritten, including
                    // the ones set to empty strings above.
                    Query += " PACK_CODE_STR =@PACK_CODE_STR, DeleteYes = 1,";
                    Query += " ModifyDate = getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@MDID where Pcode =@Pcode";
                    Query += " end";

                    // This command runs on conn1 because conn is still held by the open reader.
                    SqlCommand cmd1 = new SqlCommand { Connection = conn1, CommandType = CommandType.Text, CommandText = Query };

                    // Each @name in the batch needs a matching parameter, or execution fails with
                    // an undeclared variable error. A column added to the query must also be added
                    // here.
                    cmd1.Parameters.AddWithValue("@Pcode", sPcode);
                    cmd1.Parameters.AddWithValue("@CustID", LoginID);
                    cmd1.Parameters.AddWithValue("@ServiceID", ServiceID);
                    cmd1.Parameters.AddWithValue("@Mallkind", sMallKind);
                    cmd1.Parameters.AddWithValue("@MallID", sMallID);
                    cmd1.Parameters.AddWithValue("@GOODS_NM", GOODS_NM);
                    cmd1.Parameters.AddWithValue("@GOODS_KEYWORD", GOODS_KEYWORD);
                    cmd1.Parameters.AddWithValue("@MODEL_NM", MODEL_NM);
                    cmd1.Parameters.AddWithValue("@MODEL_NO", MODEL_NO);
                    cmd1.Parameters.AddWithValue("@BRAND_NM", BRAND_NM);
                    cmd1.Parameters.AddWithValue("@COMPAYNY_GOODS_CD", COMPAYNY_GOODS_CD);
                    cmd1.Parameters.AddWithValue("@GOODS_SEARCH", GOODS_SEARCH);
                    cmd1.Parameters.AddWithValue("@GOODS_GUBUN", GOODS_GUBUN);
                    cmd1.Parameters.AddWithValue("@CLASS_CD1", CLASS_CD1);
                    cmd1.Parameters.AddWithValue("@CLASS_CD2", CLASS_CD2);
                    cmd1.Parameters.AddWithValue("@CLASS_CD3", CLASS_CD3);
                    cmd1.Parameters.AddWithValue("@CLASS_CD4", CLASS_CD4);
                    cmd1.Parameters.AddWithValue("@PARTNER_ID", PARTNER_ID);
                    cmd1.Parameters.AddWithValue("@DPARTNER_ID", DPARTNER_ID);
                    cmd1.Parameters.AddWithValue("@MAKER", MAKER);
                    cmd1.Parameters.AddWithValue("@ORIGIN", ORIGIN);
                    cmd1.Parameters.AddWithValue("@MAKE_YEAR", MAKE_YEAR);
                    cmd1.Parameters.AddWithValue("@MAKE_DM", MAKE_DM);
                    cmd1.Parameters.AddWithValue("@GOODS_SEASON", GOODS_SEASON);
                    cmd1.Parameters.AddWithValue("@SEX", SEX);
                    cmd1.Parameters.AddWithValue("@STATUS", STATUS);
                    cmd1.Parameters.AddWithValue("@DELIV_ABLE_REGION", DELIV_ABLE_REGION);
                    cmd1.Parameters.AddWithValue("@TAX_YN", TAX_YN);
                    cmd1.Parameters.AddWithValue("@DELV_TYPE", DELV_TYPE);
                    cmd1.Parameters.AddWithValue("@DELV_COST", DELV_COST);
                    cmd1.Parameters.AddWithValue("@BANPUM_AREA", BANPUM_AREA);
                    cmd1.Parameters.AddWithValue("@GOODS_COST", GOODS_COST);
                    cmd1.Parameters.AddWithValue("@GOODS_PRICE", GOODS_PRICE);
                    cmd1.Parameters.AddWithValue("@GOODS_CONSUMER_PRICE", GOODS_CONSUMER_PRICE);
                    cmd1.Parameters.AddWithValue("@CHAR_1_NM", CHAR_1_NM);
                    cmd1.Parameters.AddWithValue("@CHAR_1_VAL", CHAR_1_VAL);
                    cmd1.Parameters.AddWithValue("@CHAR_2_NM", CHAR_2_NM);
                    cmd1.Parameters.AddWithValue("@CHAR_2_VAL", CHAR_2_VAL);
                    cmd1.Parameters.AddWithValue("@IMG_PATH", IMG_PATH);
                    cmd1.Parameters.AddWithValue("@IMG_PATH1", IMG_PATH1);
                    cmd1.Parameters.AddWithValue("@IMG_PATH2", IMG_PATH2);
                    cmd1.Parameters.AddWithValue("@IMG_PATH3", IMG_PATH3);
                    cmd1.Parameters.AddWithValue("@IMG_PATH4", IMG_PATH4);
                    cmd1.Parameters.AddWithValue("@IMG_PATH5", IMG_PATH5);
                    cmd1.Parameters.AddWithValue("@IMG_PATH6", IMG_PATH6);
                    cmd1.Parameters.AddWithValue("@IMG_PATH7", IMG_PATH7);
                    cmd1.Parameters.AddWithValue("@IMG_PATH8", IMG_PATH8);
                    cmd1.Parameters.AddWithValue("@IMG_PATH9", IMG_PATH9);
                    cmd1.Parameters.AddWithValue("@IMG_PATH10", IMG_PATH10);
                    cmd1.Parameters.AddWithValue("@IMG_PATH11", IMG_PATH11);
                    cmd1.Parameters.AddWithValue("@IMG_PATH12", IMG_PATH12);
                    cmd1.Parameters.AddWithValue("@IMG_PATH13", IMG_PATH13);
                    cmd1.Parameters.AddWithValue("@GOODS_REMARK", GOODS_REMARK);
                    cmd1.Parameters.AddWithValue("@CERTNO", CERTNO);
                    cmd1.Parameters.AddWithValue("@AVLST_DM", AVLST_DM);
                    cmd1.Parameters.AddWithValue("@AVLED_DM", AVLED_DM);
                    cmd1.Parameters.AddWithValue("@ISSUEDATE", ISSUEDATE);
                    cmd1.Parameters.AddWithValue("@CERTDATE", CERTDATE);
                    cmd1.Parameters.AddWithValue("@CERT_AGENCY", CERT_AGENCY);
                    cmd1.Parameters.AddWithValue("@CERTFIELD", CERTFIELD);
                    cmd1.Parameters.AddWithValue("@STOCK_USE_YN", STOCK_USE_YN);
                    cmd1.Parameters.AddWithValue("@OPT_TYPE", OPT_TYPE);
                    cmd1.Parameters.AddWithValue("@PROP_EDIT_YN", PROP_EDIT_YN);
                    cmd1.Parameters.AddWithValue("@PROP1_CD", PROP1_CD);
                    cmd1.Parameters.AddWithValue("@PROP_VAL1", PROP_VAL1);
                    cmd1.Parameters.AddWithValue("@PROP_VAL2", PROP_VAL2);
                    cmd1.Parameters.AddWithValue("@PROP_VAL3", PROP_VAL3);
                    cmd1.Parameters.AddWithValue("@PROP_VAL4", PROP_VAL4);
                    cmd1.Parameters.AddWithValue("@PROP_VAL5", PROP_VAL5);
                    cmd1.Parameters.AddWithValue("@PROP_VAL6", PROP_VAL6);
                    cmd1.Parameters.AddWithValue("@PROP_VAL7", PROP_VAL7);
                    cmd1.Parameters.AddWithValue("@PROP_VAL8", PROP_VAL8);
                    cmd1.Parameters.AddWithValue("@PROP_VAL9", PROP_VAL9);
                    cmd1.Parameters.AddWithValue("@PROP_VAL10", PROP_VAL10);
                    cmd1.Parameters.AddWithValue("@PROP_VAL11", PROP_VAL11);
                    cmd1.Parameters.AddWithValue("@PROP_VAL12", PROP_VAL12);
                    cmd1.Parameters.AddWithValue("@PROP_VAL13", PROP_VAL13);
                    cmd1.Parameters.AddWithValue("@PROP_VAL14", PROP_VAL14);
                    cmd1.Parameters.AddWithValue("@PROP_VAL15", PROP_VAL15);
                    cmd1.Parameters.AddWithValue("@PROP_VAL16", PROP_VAL16);
                    cmd1.Parameters.AddWithValue("@PROP_VAL17", PROP_VAL17);
                    cmd1.Parameters.AddWithValue("@PROP_VAL18", PROP_VAL18);
                    cmd1.Parameters.AddWithValue("@PROP_VAL19", PROP_VAL19);
                    cmd1.Parameters.AddWithValue("@PROP_VAL20", PROP_VAL20);
                    cmd1.Parameters.AddWithValue("@PACK_CODE_STR", PACK_CODE_STR);
                    // The same MDID value fills CreateOper on insert and ModifyOper on both paths.
                    cmd1.Parameters.AddWithValue("@MDID", MDID);

                    cmd1.ExecuteNonQuery();
                }

                // Only conn is closed here. The reader on it and conn1 are closed in the finally
                // block.
                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                string errMsg = "Query:" + Query + "<br><br>오류내용:" + ex.ToString().Trim();

                // Query holds the last statement assigned: the select if the failure came before
                // the loop, otherwise the upsert text.
                msgbox.Error("사방넷상품저장시 오류발행:" + Query, ex, true);
            }
            finally
            {
                // The reader is closed before the connections. Closing a connection that db.Close
                // already closed does not throw, so conn is closed here again.
                if (reader != null) { reader.Close(); }
                if (conn1 != null) { conn1.Close(); }
                if (conn != null) { conn.Close(); }
            }
        }
        
        /// <summary>
        /// Joins the Zimg1 value of every color row that is not deleted. The result is placed in
        /// the src of one img tag, so each further image closes that tag and opens its own.
        /// </summary>
        public string GetZimg1(string sMallKind, string sMallID, string sPcode)
        {
            // Starts empty, so a product with no non-deleted color rows, or a failed query,
            // returns an empty string.
            string ColorTxt = string.Empty;
            string Query = string.Empty;
            string Suffix = string.Empty;

            Suffix = String.Concat("_", sMallID.Replace("-", ""), "_", sMallKind);


            string LoginID = this.login.GetLoginID();
            string ServiceID = this.login.GetServiceID();
            string MDID = this.login.GetMDID();

            try
            {
                string DBName = this.db.GetDBO(LoginID);

                SqlConnection conn = this.db.Open(LoginID);

                // The first connection is closed before a second one replaces it, and the second
                // one is closed below.
                this.db.Close(conn);
                conn = this.db.Open(LoginID);

                // Only color rows with DeleteYes = 0 are read, in whatever order the server
                // returns them.
                Query = " select Zimg1 from [" + DBName + "].cgColorStock" + Suffix + " where Pcode = @Pcode";
                Query += " and DeleteYes = 0 ";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string Zimg1 = reader["Zimg1"].ToString().Trim();

                    // The separator is added only when something is already collected and the
                    // current value is non-empty. Rows "a.jpg", "", "b.jpg" give "a.jpg' width
                    // ='500' align = 'center'><br><img src = 'b.jpg", and empty values add
                    // nothing.
                    if (ColorTxt.Length > 0 && Zimg1.Length > 0)
                    {
                        ColorTxt += "' width ='500' align = 'center'><br><img src = '";
                    }

                    ColorTxt += Zimg1;
                }

                reader.Close();

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                string errMsg = "Query:" + Query + "<br><br>오류내용:" + ex.ToString().Trim();

                // The error is shown, and the method still returns the images joined before the
                // failure.
                msgbox.Error("사방넷줌이미지 오류발행:" + Query, ex, true);
            }

            return ColorTxt;
        }

        /// <summary>
        /// Lists every non-deleted size row of the product as color-size pairs, each followed by a
        /// comma and a space. Rows (Red, S) and (Red, M) give "Red-S, Red-M, ", and no rows give an
        /// empty string. SaveProd puts this text both in the page HTML and in the second option
        /// value.
        /// </summary>
        public string GetSizeTxt(string sMallKind, string sMallID, string sPcode)
        {
            string SizeTxt = string.Empty;
            string Query = string.Empty;
            string Suffix = string.Empty;

            Suffix = String.Concat("_", sMallID.Replace("-", ""), "_", sMallKind);

            string LoginID = this.login.GetLoginID();
            string ServiceID = this.login.GetServiceID();
            string MDID = this.login.GetMDID();

            try
            {
                string DBName = this.db.GetDBO(LoginID);

                SqlConnection conn = this.db.Open(LoginID);

                // As in GetZimg1, the first connection is closed and a fresh one opened before the
                // query runs.
                this.db.Close(conn);
                conn = this.db.Open(LoginID);

                Query = " select ColorTxt, SizeTxt from [" + DBName + "].cgSizeStock" + Suffix + " where Pcode = @Pcode";
                Query += " and DeleteYes = 0 ";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string ColorTxt = reader["ColorTxt"].ToString().Trim();
                    string Sizetxt = reader["SizeTxt"].ToString().Trim();

                    // A row with an empty color or size still adds its hyphen and separator: an
                    // empty color with size S adds "-S, ".
                    SizeTxt = SizeTxt + ColorTxt + "-" + Sizetxt + ", ";
                }

                reader.Close();

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                string errMsg = "Query:" + Query + "<br><br>오류내용:" + ex.ToString().Trim();

                msgbox.Error("사방넷사이즈이미지 오류발행:" + Query, ex, true);
            }

            return SizeTxt;
        }

        /// <summary>
        /// For each non-deleted color row, adds the color name, then the base image, then up to
        /// twelve zoom images, each as an unquoted 500-wide img tag. With no rows, or a failed
        /// query, it returns an empty string.
        /// </summary>
        public string GetColorTxt(string sMallKind, string sMallID, string sPcode)
        {
            string ColorTxt = string.Empty;
            string Query = string.Empty;
            string Suffix = string.Empty;

            Suffix = String.Concat("_", sMallID.Replace("-", ""), "_", sMallKind);
            string LoginID = this.login.GetLoginID();
            string ServiceID = this.login.GetServiceID();
            string MDID = this.login.GetMDID();

            try
            {
                string DBName = this.db.GetDBO(LoginID);

                SqlConnection conn = this.db.Open(LoginID);

                this.db.Close(conn);
                conn = this.db.Open(LoginID);

                Query = " select ColorTxt, Bimg, Zimg1, Zimg2, Zimg3,Zimg4,Zimg5,Zimg6,Zimg7,Zimg1,Zimg8,Zimg9,Zimg10,Zimg11,Zimg12";
                Query = Query + " from [" + DBName + "].cgColorStock" + Suffix + " where Pcode = @Pcode";
                Query += " and DeleteYes = 0 ";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string ColorTxt1 = reader["ColorTxt"].ToString().Trim();
                    string Bimg = reader["Bimg"].ToString().Trim();
                    string Zimg1 = reader["Zimg1"].ToString().Trim();
                    string Zimg2 = reader["Zimg2"].ToString().Trim();
                    string Zimg3 = reader["Zimg3"].ToString().Trim();
                    string Zimg4 = reader["Zimg4"].ToString().Trim();
                    string Zimg5 = reader["Zimg5"].ToString().Trim();
                    string Zimg6 = reader["Zimg6"].ToString().Trim();
                    string Zimg7 = reader["Zimg7"].ToString().Trim();
                    string Zimg8 = reader["Zimg8"].ToString().Trim();
                    string Zimg9 = reader["Zimg9"].ToString().Trim();
                    string Zimg10 = reader["Zimg10"].ToString().Trim();
                    string Zimg11 = reader["Zimg11"].ToString().Trim();
                    string Zimg12 = reader["Zimg12"].ToString().Trim();
                    
                    // Zoom image N is dropped when its value is shorter than N characters. A
                    // 4-character Zimg5 is dropped, while a 4-character Zimg2 is kept.
                    if (Zimg1.Length < 1)
                    {
                        Zimg1 = string.Empty;
                    }

                    if (Zimg2.Length < 2)
                    {
                        Zimg2 = string.Empty;
                    }

                    if (Zimg3.Length < 3)
                    {
                        Zimg3 = string.Empty;
                    }

                    if (Zimg4.Length < 4)
                    {
                        Zimg4 = string.Empty;
                    }

                    if (Zimg5.Length < 5)
                    {
                        Zimg5 = string.Empty;
                    }

                    if (Zimg6.Length < 6)
                    {
                        Zimg6 = string.Empty;
                    }

                    if (Zimg7.Length < 7)
                    {
                        Zimg7 = string.Empty;
                    }

                    if (Zimg8.Length < 8)
                    {
                        Zimg8 = string.Empty;
                    }

                    if (Zimg9.Length < 9)
                    {
                        Zimg9 = string.Empty;
                    }

                    if (Zimg10.Length < 10)
                    {
                        Zimg10 = string.Empty;
                    }

                    if (Zimg11.Length < 11)
                    {
                        Zimg11 = string.Empty;
                    }

                    if (Zimg12.Length < 12)
                    {
                        Zimg12 = string.Empty;
                    }

                    // Each color starts with its name after a space, followed by a line break,
                    // even when it has no images.
                    ColorTxt = ColorTxt + " " + ColorTxt1 + "<br>";

                    // The base image is followed by two line breaks, and each zoom image by one.
                    if (Bimg.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Bimg+ " width =500 align = center>" + "<br><br>";

                    }

                    if (Zimg1.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg1 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg2.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg2 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg3.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg3 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg4.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg4 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg5.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg5 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg6.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg6 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg7.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg7 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg8.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg8 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg9.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg9 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg10.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg10 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg11.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg11 + " width =500 align = center>" + "<br>";

                    }

                    if (Zimg12.Length > 0)
                    {
                        ColorTxt = ColorTxt + "<img src= " + Zimg12 + " width =500 align = center>" + "<br>";

                    }
                }

                reader.Close();

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                string errMsg = "Query:" + Query + "<br><br>오류내용:" + ex.ToString().Trim();

                // On failure the error is shown, and the colors built so far are returned.
                msgbox.Error("사방넷사이즈이미지 오류발행:" + Query, ex, true);
            }

            return ColorTxt;
        }

        /// <summary>
        /// Turns each non-deleted still row into a quoted 500-wide img tag followed by two line
        /// breaks, so two rows produce two tags. A row whose Still is empty still adds a tag with
        /// an empty src.
        /// </summary>
        public string GetStillList(string sMallKind, string sMallID, string sPcode)
        {
            string StillList = string.Empty;
            string Query = string.Empty;
            string Suffix = string.Empty;

            Suffix = String.Concat("_", sMallID.Replace("-", ""), "_", sMallKind);


            string LoginID = this.login.GetLoginID();
            string ServiceID = this.login.GetServiceID();
            string MDID = this.login.GetMDID();

            try
            {
                string DBName = this.db.GetDBO(LoginID);

                SqlConnection conn = this.db.Open(LoginID);

                this.db.Close(conn);
                conn = this.db.Open(LoginID);

                Query = " select Still from [" + DBName + "].cgStillStock" + Suffix + " where Pcode = @Pcode";
                Query += " and DeleteYes = 0 ";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string Still = reader["Still"].ToString().Trim();

                    StillList = StillList + "<img src = '" + Still+ "' width =500 align = center>"+ "<br><br>";
                }

                reader.Close();

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                string errMsg = "Query:" + Query + "<br><br>오류내용:" + ex.ToString().Trim();

                // On failure the error is shown, and the still images gathered so far are
                // returned.
                msgbox.Error("사방넷스틸이미지 오류발행:" + Query, ex, true);
            }

            return StillList;
        }
    }
}
