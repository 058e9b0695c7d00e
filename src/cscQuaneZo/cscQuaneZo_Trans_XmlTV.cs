/*
 * Sends one product to the remote mall and returns a readable log of every step. TransPostProd
 * first asks the list helper whether the mall already holds a product number. Without one it runs
 * the create helper. With one it runs update, a stock change when the sold-out state differs, a
 * notice update and a price update. It then writes back or reloads the product number through
 * UpdateProductNo and GetProductNo. Only when a numeric number is in hand does it send the
 * category mapping and then one SKU request per color/size row through TransPostProd_Sku. Every
 * step appends to one StringBuilder, whose text is the return value; database errors go to a
 * message box instead of being thrown.
 */
#region USE

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;

#endregion

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// Holds no per-product state of its own; each database method opens and closes its own
    /// connection, so the methods can be called in any order.
    /// </summary>
    class cscQuaneZo_Trans_XmlTV
    {
        #region CLASS

        /// <summary>
        /// Shared helpers: IsNumeric checks, message boxes for errors, connection open/close and
        /// DBO lookup, and IDs read from the current login.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();

        /// <summary>
        /// These resolve the add-number, the table-name suffix and the mall-kind id, which together
        /// choose the per-mall tables that the queries below touch.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscMallID mallid = new cscMallID();
        cscSettingQuery settingquery = new cscSettingQuery();


        /// <summary>
        /// One helper per remote operation; TransPostProd calls them in a fixed order and reads
        /// only their returned response text and out values.
        /// </summary>
        cscQuaneZo_Trans_XmlTV_CateMapping quanezo_trans_xmltv_catemapping = new cscQuaneZo_Trans_XmlTV_CateMapping();
        cscQuaneZo_Trans_XmlTV_Price_Update quaneZo_Trans_XmlTV_Price_Update = new cscQuaneZo_Trans_XmlTV_Price_Update();
        cscQuaneZo_Trans_XmlTV_Prod_Common quaneZo_Trans_XmlTV_Prod_Common = new cscQuaneZo_Trans_XmlTV_Prod_Common();
        cscQuaneZo_Trans_XmlTV_Prod_Create quaneZo_Trans_XmlTV_Prod_Create = new cscQuaneZo_Trans_XmlTV_Prod_Create();
        cscQuaneZo_Trans_XmlTV_Prod_List quaneZo_Trans_XmlTV_Prod_List = new cscQuaneZo_Trans_XmlTV_Prod_List();
        cscQuaneZo_Trans_XmlTV_Prod_Stock quaneZo_Trans_XmlTV_Prod_Stock = new cscQuaneZo_Trans_XmlTV_Prod_Stock();
        cscQuaneZo_Trans_XmlTV_Prod_Update quaneZo_Trans_XmlTV_Prod_Update = new cscQuaneZo_Trans_XmlTV_Prod_Update();
        cscQuaneZo_Trans_XmlTV_ProdNotice_Update quaneZo_Trans_XmlTV_ProdNotice_Update = new cscQuaneZo_Trans_XmlTV_ProdNotice_Update();
        cscQuaneZo_Trans_XmlTV_Sku quanezo_trans_xmltv_sku = new cscQuaneZo_Trans_XmlTV_Sku();


        #endregion

        /// <summary>
        /// Returns the log text, not a status flag. sTransUrl receives the last URL written to
        /// sTransUrl1, from the look-up, create, update or stock step. sProductNo holds the mall
        /// product number found or reloaded, or stays empty when none exists. sStock is compared
        /// only with "0" and "1".
        /// </summary>
        public string TransPostProd(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sStock, string sCcode1, string sCcode2, string sCcode3, string sCcode4, double dOpenAddValue, double dOpenRateValue, bool bAddTransYes, out string sTransUrl, out string sProductNo)
        {

            string sResultText = string.Empty; sTransUrl = string.Empty; string sTransUrl1 = string.Empty; string sTransUrl2 = string.Empty; string sTransUrl3 = string.Empty; string sTransUrl4 = string.Empty; string sTransUrl5 = string.Empty;
            sProductNo = string.Empty;
            bool bCateMappingOK = false; // cscQuaneZo_Trans_XmlTV_CateMapping 으로 이동
            bool bProductNoExist = false; //상품번호 존재
            // Computed once and passed to every helper and database method, so all of them pick
            // the same settings and table suffix.
            string sAddNum = addnum.GetAddNumPostLG();


            #region NEW [20191206 시작]

            StringBuilder sbResTxt = new StringBuilder();
            sbResTxt.AppendLine("■■■■■■■■■■■■■■마이LG 시작■■■■■■■■■■■■■■■■■■■");

            string sProdListOption = string.Empty;
            string sPriceOption = string.Empty;
            bool bProductExist_OK = false; //상품번호 있으면

            bool bOutStockYesResult = false; //품절여부 가져오기


            // Look-up step. It fills sProductNo, whether the mall already has the product, and its
            // current sold-out flag, which the stock step later compares with sStock.
            string sResultProdRemove = quaneZo_Trans_XmlTV_Prod_List.TransPostProd_Prod_List(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sPriceOption, bAddTransYes, out sTransUrl1, out sProductNo, out bOutStockYesResult, out bProductExist_OK);

            // Both a numeric number and the exists flag are required. A numeric number with the
            // flag false still takes the create path.
            if (common.IsNumeric(sProductNo) && bProductExist_OK == true)
            {
                bProductNoExist = true;
                quaneZo_Trans_XmlTV_Prod_Common.SaveProductNo_PostLG(sAddNum, sMallKind, sMallID, sProdInc, sProductNo);
            }

            sbResTxt.AppendLine("▶마이LG-상품 조회경로 : " + sTransUrl1);
            sbResTxt.AppendLine("▶마이LG-상품 조회결과 : " + sResultProdRemove);
            sbResTxt.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx [LG몰]");


            //상품 경로
            string sProdPOption = string.Empty;
            bool bOutStockYes = false;//품절여부 보내기


            // The create path sends only the product; the stock, notice and price steps run only
            // on the update path.
            if (bProductNoExist == false)
            {
                //상품 전송 - 신규


                sbResTxt.AppendLine("▶마이LG-상품 신규등록");

                sProdListOption = quaneZo_Trans_XmlTV_Prod_Create.TransPostProd_Prod_Create(
                    sPkind,
                    sAddNum,
                    sCustID,
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sCcode1, sCcode2, sCcode3, sCcode4,
                    dOpenAddValue,
                    dOpenRateValue,
                    bAddTransYes,
                    out sTransUrl1,
                    out sProdPOption,
                    out bOutStockYes);


                sbResTxt.AppendLine("▶마이LG-상품신규 전송경로 : " + sTransUrl1);
                ReponseResultView_Arrange(ref sProdListOption);
                sbResTxt.AppendLine("▶마이LG-상품신규 전송응답 : " + sProdListOption);

            }
            else
            {
                //상품 전송 - 수정
                sbResTxt.AppendLine("▶마이LG-상품 정보수정 : LG몰 상품번호:" + sProductNo);

                sProdListOption = quaneZo_Trans_XmlTV_Prod_Update.TransPostProd_Prod_Update(
                    sPkind,
                    sAddNum,
                    sCustID,
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sCcode1, sCcode2, sCcode3, sCcode4,
                    dOpenAddValue,
                    dOpenRateValue,
                    bAddTransYes,
                    out sTransUrl1,
                    out sProdPOption,
                    out bOutStockYes);

                sbResTxt.AppendLine("▶마이LG-상품수정 전송경로 : " + sTransUrl1);
                ReponseResultView_Arrange(ref sProdListOption);
                sbResTxt.AppendLine("▶마이LG-상품수정 전송응답 : " + sProdListOption);


                sbResTxt.AppendLine("▶마이LG-상품 재고정보 : LG몰 상품번호:" + sProductNo);

                // 품절변경
                sbResTxt.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx [LG몰]");
                sbResTxt.AppendLine("▶마이LG-상품 재고정보 : LG몰 상품번호:" + sProductNo);

                // 품절변경
                if ((bOutStockYesResult == true) && (sStock.Equals("0")))
                {
                    sbResTxt.AppendLine("▶마이LG-상품재고 이전 품절(bOutStockYesResult) : " + bOutStockYesResult.ToString());
                    sbResTxt.AppendLine("▶마이LG-상품재고 현재 재고(sStock) : " + sStock);
                    sbResTxt.AppendLine("▶재고가 변경되지 않아서 전송하지 않음");
                }
                else if ((bOutStockYesResult == false) && (sStock.Equals("1")))
                {
                    sbResTxt.AppendLine("▶마이LG-상품재고 이전 품절(bOutStockYesResult) : " + bOutStockYesResult.ToString());
                    sbResTxt.AppendLine("▶마이LG-상품재고 현재 재고(sStock) : " + sStock);
                    sbResTxt.AppendLine("▶재고가 변경되지 않아서 전송하지 않음");
                }
                else
                {

                    // This overwrites sTransUrl1, so when a stock request is sent, the URL
                    // returned to the caller is the stock URL rather than the update URL.
                    sProdListOption = quaneZo_Trans_XmlTV_Prod_Stock.TransPostProd_Prod_Stock(
                        sPkind,
                        sAddNum,
                        sCustID,
                        sMallKind,
                        sMallID,
                        sProdInc,
                        sProductNo,
                        sStock,
                        bAddTransYes,
                        out sTransUrl1,
                        out bOutStockYes);

                    sbResTxt.AppendLine("▶마이LG-상품재고 전송경로 : " + sTransUrl1);
                    ReponseResultView_Arrange(ref sProdListOption);
                    sbResTxt.AppendLine("▶마이LG-상품재고 전송응답 : " + sProdListOption);
                }

                //상품 수정시 고시정보 수정
                //상품 수정시 고시정보 수정
                sbResTxt.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx [LG몰]");
                sbResTxt.AppendLine("▶마이LG-고시정보 수정 : LG몰 상품번호:" + sProductNo);
                // The notice URL goes into sTransUrl4, so it does not replace sTransUrl1.
                sProdListOption = quaneZo_Trans_XmlTV_ProdNotice_Update.TransPostProd_ProdNotice_Update(
                    sPkind,
                    sAddNum,
                    sCustID,
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sCcode1, sCcode2, sCcode3, sCcode4,
                    dOpenAddValue,
                    dOpenRateValue,
                    bAddTransYes,
                    out sTransUrl4,
                    out sProdPOption,
                    out bOutStockYes);

                sbResTxt.AppendLine("▶마이LG-고시수정 전송경로 : " + sTransUrl4);
                ReponseResultView_Arrange(ref sProdListOption);
                sbResTxt.AppendLine("▶마이LG-고시수정 전송응답 : " + sProdListOption);




                //상품 수정시 가격정보 수정
                sbResTxt.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx [LG몰]");
                sbResTxt.AppendLine("▶마이LG-가격정보 수정 : LG몰 상품번호:" + sPriceOption);
                // The price URL goes into sTransUrl3; like the notice URL, it reaches only the
                // log.
                sPriceOption = quaneZo_Trans_XmlTV_Price_Update.TransPostProd_Price_Update(
                    sPkind,
                    sAddNum,
                    sCustID,
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sCcode1, sCcode2, sCcode3, sCcode4,
                    dOpenAddValue,
                    dOpenRateValue,
                    bAddTransYes,
                    out sTransUrl3,
                    out sProdPOption,
                    out bOutStockYes);

                sbResTxt.AppendLine("▶마이LG-가격수정 전송경로 : " + sTransUrl3);
                ReponseResultView_Arrange(ref sPriceOption);
                sbResTxt.AppendLine("▶마이LG-가격수정 전송응답 : " + sPriceOption);

            }


            // Only sTransUrl1 is handed back; the notice, price and mapping URLs appear only in
            // the log text.
            sTransUrl = sTransUrl1;

            //상품번호가 있으면 상품경로를 변경
            //상품번호가 있으면 상품경로를 변경
            //상품번호가 있으면 상품경로를 변경
            if (sProductNo.Length > 3 && sProductNo.Length < 30)
            {
                //자사몰, 상품번호가 같이 있으면 상품번호만 업데이트
                UpdateProductNo(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sProductNo);
            }

            // Falls back to the number stored in the database, for example after the create path,
            // which does not return a number to this method.
            if (!common.IsNumeric(sProductNo) || sProductNo.Length < 2)
            {
                //상품번호가 없으면
                GetProductNo(sAddNum, sMallKind, sMallID, sProdInc, out sProductNo);
                sbResTxt.AppendLine("▶마이LG-상품번호 : " + sProductNo);
            }

            // Without a usable number the method stops here, so neither category mapping nor SKUs
            // are sent for this product.
            if (!common.IsNumeric(sProductNo) || sProductNo.Length < 2)
            {
                sbResTxt.AppendLine("▶마이LG-상품번호가 존재하지 않습니다.");
                sbResTxt.AppendLine("■■■■■■■■■■■■■■마이LG 끝■■■■■■■■■■■■■■■■■■■");
                return sbResTxt.ToString();
            }

            string sCateMappingOption = string.Empty;
            // bProductNoExist tells the mapping step whether the look-up found the product, which
            // changes how that step routes the request.
            sCateMappingOption = quanezo_trans_xmltv_catemapping.TransPostProd_CateMapping(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sProductNo, sCcode1, sCcode2, sCcode3, sCcode4, dOpenAddValue, dOpenRateValue, bProductNoExist, bAddTransYes, out sTransUrl2, out bCateMappingOK);
            sbResTxt.AppendLine("▶마이LG-분류매핑 경로 : " + sTransUrl2);
            ReponseResultView_Arrange(ref sCateMappingOption);
            sbResTxt.AppendLine("▶마이LG-분류매핑 응답 : " + sCateMappingOption);



            // Runs after mapping and appends its per-row lines to the same log builder in place.
            TransPostProd_Sku(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sProductNo, bAddTransYes, ref sbResTxt);
            sbResTxt.AppendLine("■■■■■■■■■■■■■■마이LG 끝■■■■■■■■■■■■■■■■■■■");
            return sbResTxt.ToString();
            #endregion
        }

        
        private void ReponseResultView_Arrange(ref string sValue)
        {
        }

        /// <summary>
        /// Reads the stored mall product number for sProdInc. The table name joins the DB owner,
        /// the GetAddTnameX suffix and the mall-kind id. When several rows match, the last one read
        /// wins; with no match sProductNo stays empty. The connection uses the login ID, not a
        /// caller-supplied customer ID.
        /// </summary>
        public void GetProductNo(string sAddNum, string sMallKind, string sMallID, string sProdInc, out string sProductNo)
        {
            string sCustID = login.GetLoginID();
            sProductNo = string.Empty;
            string sDBTname = addcommon.GetAddTnameX(sAddNum);
            string sQtr = string.Empty;
            int iRow = 0;

            try
            {

                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sqlConn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("select ProductNo from [" + sDBOwner + "].cgLGMain" + sDBTname + sMallKindID);
                sbQuery.Append(" where ProdInc = @ProdInc");
                sQtr = sbQuery.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQtr;
                // A null sProdInc is sent as an empty string, so it matches only rows whose
                // ProdInc is empty.
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader sqlReader;
                sqlReader = sqlComm.ExecuteReader();
                while (sqlReader.Read())
                {
                    iRow = iRow + 1;
                    sProductNo = sqlReader["ProductNo"].ToString().Trim();
                }

                sqlReader.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // On any error the query and exception are shown, and sProductNo keeps whatever
                // was read before the failure, possibly empty.
                msgbox.Infomation("cgLGMain 검색하기:" + sQtr + ":" + e.ToString(), "실행오류");
            }

        }

        /// <summary>
        /// Sends one SKU request per color/size row of the product and logs each row's URL and
        /// response, numbered from 1.
        /// </summary>
        public void TransPostProd_Sku(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, bool bAddTransYes, ref StringBuilder sbResTxt)
        {
            string sTransProdUrl = string.Empty; 
            string sQtr = string.Empty; 
            int iRow = 0;

            try
            {
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sqlConn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("select s.Sinc, c.Cinc, s.ColorTxt, s.SizeTxt, s.DeleteYes, c.Zimg1");
                // Inner join on ProdInc and ColorTxt, so a color that has no size rows produces no
                // SKU request.
                sbQuery.Append(" from [" + sDBOwner + "].cgColorMain" + sMallKindID + " c inner join [" + sDBOwner + "].cgSizeMain" + sMallKindID + " s");
                sbQuery.Append(" on c.ProdInc = s.ProdInc and c.ColorTxt = s.ColorTxt");
                sbQuery.Append(" where c.ProdInc = @ProdInc");
                sQtr = sbQuery.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQtr;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader sqlReader;
                sqlReader = sqlComm.ExecuteReader();
                while (sqlReader.Read())
                {
                    iRow = iRow + 1;
                    string sRow = iRow.ToString();

                    string sSinc = sqlReader["Sinc"].ToString().Trim();
                    string sColorTxt = sqlReader["ColorTxt"].ToString().Trim();
                    string sSizeTxt = sqlReader["SizeTxt"].ToString().Trim();
                    string sDeleteYes = sqlReader["DeleteYes"].ToString().Trim();
                    string sImageUrl = sqlReader["Zimg1"].ToString().Trim();

                    string sSalesItemNo = sSinc;
                    // Title is color and size joined by a slash; for example ColorTxt "Red" and
                    // SizeTxt "M" give "Red/M".
                    string sSalesTitle = sColorTxt + "/" + sSizeTxt;
                    string sStockStatus = "20";
                    string sStockQty = string.Empty;
                    // The image URL is encoded before being handed to the SKU helper; the stock
                    // quantity stays empty and the status alone carries stock state.
                    string sOptionImageUrl = HttpUtility.UrlEncode(sImageUrl);

                    // Rows flagged DeleteYes "1" get status "5" in place of the default "20".
                    if(sDeleteYes.Equals("1")){
                        sStockStatus = "5";
                    }
                    string sOptionDeliveryType = "0";

                    string sOptionResult = quanezo_trans_xmltv_sku.TransPostProd_SkuMain(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sProductNo, sSalesItemNo, sSalesTitle, sStockStatus, sOptionDeliveryType, sStockQty, sOptionImageUrl, bAddTransYes, out sTransProdUrl);
                    sbResTxt.AppendLine(sRow + ".마이LG-Sku전송경로 : " + sTransProdUrl);
                    sbResTxt.AppendLine(sRow + ".마이LG-Sku전송응답 : " + sOptionResult);

                }
                sqlReader.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // A failure partway through keeps the SKU lines already appended to the log; the
                // remaining rows are not sent.
                msgbox.Infomation("cgSizeMain 검색하기:" + sQtr + ":" + e.ToString(), "실행오류");
            }

        }

        /// <summary>
        /// Numbers shorter than 2 characters are ignored. Unlike GetProductNo, the mall-kind suffix
        /// is appended only when QueryMallYes returns true. The update also stamps ModifyDate and a
        /// yyyyMMdd copy through SQL Server convert style 112.
        /// </summary>
        public void UpdateProductNo(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sProductNo)
        {//update
            if (sProductNo.Length < 2)
                return;
            string sDBTname = addcommon.GetAddTnameX(sAddNum);
            string sQtr = string.Empty;
            string sMallKindID = string.Empty;

            if (settingquery.QueryMallYes() == true)
            {
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlConn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("update [" + sDBOwner + "].cgLGMain" + sDBTname + sMallKindID + " set ProductNo=@ProductNo,");
                sbQuery.Append(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper = @ProdInc");
                sbQuery.Append(" where ProdInc = @ProdInc");
                sQtr = sbQuery.ToString();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQtr;
                sqlComm.Parameters.AddWithValue("@ProductNo", sProductNo);
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sqlComm.ExecuteNonQuery();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // The error message carries the query text, so the resolved table name is visible
                // when the update fails.
                msgbox.Error("LG몰 실상품경로 업데이트:Query:" + sQtr,e,true);
            }
        }


        /// <summary>
        /// Builds display text only, with no network or database call. sPkind "S", compared
        /// case-sensitively, labels the URLs as stock URLs; any other value labels them as product
        /// URLs.
        /// </summary>
        public string ViewProdPostLG(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, string sTransProdUrl, string sJsonUrl, string sSrpriceMax, string sSrpriceMin, bool bAddTransYes)
        {
            StringBuilder sbViewMsg = new StringBuilder();
            sbViewMsg.Append("[쇼핑몰정보 : " + sMallID + "_" + sMallKind + " ]");
            sbViewMsg.AppendLine();
            sbViewMsg.Append("상품코드 : " + sProdInc + "    전송모드 : " + sPkind);
            sbViewMsg.AppendLine();
            sbViewMsg.Append("옵션 최고가 : " + sSrpriceMax + "    /  옵션 최저가 : " + sSrpriceMin);
            sbViewMsg.AppendLine();
            sbViewMsg.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sbViewMsg.AppendLine();
            if (sPkind.Equals("S"))
            {
                sbViewMsg.Append("재고전송경로 : " + sTransProdUrl);
                sbViewMsg.AppendLine();
            }
            else
            {
                sbViewMsg.Append("상품전송경로 : " + sTransProdUrl);
                sbViewMsg.AppendLine();
            }
            if (sPkind.Equals("S"))
            {
                sbViewMsg.Append("재고전송Xml경로 : " + sJsonUrl);
                sbViewMsg.AppendLine();
            }
            else
            {
                sbViewMsg.Append("상품전송Xml경로 : " + sJsonUrl);
                sbViewMsg.AppendLine();
            }
            sbViewMsg.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sbViewMsg.AppendLine();

            return sbViewMsg.ToString();
        }

    }
}
