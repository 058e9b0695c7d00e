/*
 * Prepares SolveRel transfer data for one product by building the display name, description and
 * option text, then compares 22 target columns with the product's row in the per-add, per-mall
 * cgSBMain table. QueryProd calls GetChange first, and that result sets the out flag bSendMallin
 * and decides whether any SQL is written. Price-calculation preview runs the same comparison but
 * never writes. Errors from either database step are shown through cscMsgBox instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 솔브렐 전송 자료 만들기: 상품명, 상품설명, 옵션을 만들어 cgSBMain(애드, 몰)에 저장한다.
    /// 솔브렐은 저장된 줄을 상품 XML(cscSolveRel_Trans_UrlMain) 로 가져간다
    /// </summary>
    class cscSolveRel_Trans_Main
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscSolveRel_Main_GoodsRemarks_Story solverel_main_goodsremarks_story = new cscSolveRel_Main_GoodsRemarks_Story();

        /// <summary>
        /// 저장된 줄과 비교해 바뀐 컬럼이 있거나 새 상품이면 저장하고 bSendMallin = true.
        /// 가격계산 보기(bPriceCalViewYes)면 저장하지 않고 bPriceCalViewYesScy = true
        /// </summary>
        public void QueryProd(string sAddNum, string sPkind, string sLoginID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sOpenName, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCcode1Name, string sCcode2Name, string sCcode3Name, string sCcode4Name, string sDepth, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLaprice, string sSaprice, string sAddValue, string sRateValue, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sDevInfo, string sSellerMallID, string sMDID, bool bDataStockMallYes, bool bAddTransYes, bool bProtNoApply, bool bPriceCalViewYes, out string sGoodsNameAdd, out string sGoodsDescAdd, out string sOptInfoAdd, out bool bSendMallin, out string sChangeInfo, out string sFilterText, out string sProtInfo, out string sQuerySave, out string sSizeResult, out string sQuerySaveAdd, out bool bPriceCalViewYesScy, ref StringBuilder sbOutPut4, ref StringBuilder sbQueryProdRGmall)
        {
            // 상품명: 브랜드 + 상품명 (상품명이 브랜드로 시작하면 상품명만)
            string sName = (sPname ?? string.Empty).Trim();
            // The brand prefix check is case-insensitive. Brand "Nike" with name "Air Max" gives
            // "Nike Air Max", while name "nike air" stays as it is because it already starts with
            // the brand.
            string sBrandX = (sBrand ?? string.Empty).Trim();
            if (sBrandX.Length > 0 && !sName.ToLower().StartsWith(sBrandX.ToLower()))
            {
                sName = sBrandX + " " + sName;
            }
            // Single quotes become "^" in the stored name.
            sGoodsNameAdd = sName.Replace("'", "^");

            // The story helper builds the description from product code, name, SKU and story text.
            // The last two arguments are passed empty.
            sGoodsDescAdd = solverel_main_goodsremarks_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory ?? string.Empty, string.Empty, string.Empty);
            sOptInfoAdd = sSizeInfoP ?? string.Empty;
            sSizeResult = sSizeInfo ?? string.Empty;
            sProtInfo = bProtNoApply ? "보호무시" : string.Empty;
            bPriceCalViewYesScy = bPriceCalViewYes;

            // 애드 가격계산
            sbOutPut4.AppendLine("판매가:" + sSrprice + " / 정상가:" + sLrprice + " / 가산금:" + sAddValue + " / 가산율:" + sRateValue + " / 애드판매가:" + sSaprice);
            // These two builders only collect readable log lines for the caller and play no part
            // in the save.
            sbQueryProdRGmall.AppendLine("상품명:" + sPname + " → " + sGoodsNameAdd);

            // Each row pairs a cgSBMain column name with its new value. The row order sets the
            // parameter names @p0 to @p21 and the insert column order, and GetChange matches rows
            // by name.
            string[,] asColVal = new string[,] {
                { "Pkind", sPkind }, { "GoodsNm", sGoodsNameAdd }, { "GoodsRemarks", sGoodsDescAdd }, { "OptInfo", sOptInfoAdd },
                { "SizeInfo", sSizeResult }, { "Brand", sBrand }, { "ModelNm", sSku }, { "Maker", sMaker }, { "Origin", sNation },
                { "CateCode1", sCcode1 }, { "CateCode2", sCcode2 }, { "CateCode3", sCcode3 }, { "CateCode4", sCcode4 },
                { "CateName1", sCcode1Name }, { "CateName2", sCcode2Name }, { "CateName3", sCcode3Name }, { "CateName4", sCcode4Name },
                { "ConsumerPrice", sLrprice }, { "SalePrice", sSrprice }, { "SalePriceMin", sSrpriceMin }, { "ImgMain", sPimgP },
                { "Stock", sStock } };

            // Produces a comma-terminated list of the column names, such as
            // "Pkind,GoodsNm,...,Stock,", which is handed back to the caller.
            sQuerySaveAdd = string.Empty;
            for (int i = 0; i < asColVal.GetLength(0); i++)
            {
                sQuerySaveAdd += asColVal[i, 0] + ",";
            }

            string sTname = "cgSBMain" + addcommon.GetAddTnameX(sAddNum) + mallid.GetMallKindID(sMallKind, sMallID);
            // This must run before the save, because it sets bSendMallin and sFilterText, and its
            // changed-column list is stored in FilterCol.
            sChangeInfo = GetChange(sTname, sProdInc, asColVal, out bSendMallin, out sFilterText);
            sQuerySave = string.Empty;

            // Nothing is written in preview mode or when no column differs, and sQuerySave stays
            // empty in both cases.
            if (bPriceCalViewYes || !bSendMallin)
            {
                return;
            }

            try
            {
                string sLoginIDX = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginIDX);
                string sT = "[" + sDBO + "].[" + sTname + "]";

                SqlCommand sCmd = new SqlCommand();
                StringBuilder sbInsCol = new StringBuilder();
                StringBuilder sbInsVal = new StringBuilder();
                StringBuilder sbUpdate = new StringBuilder();
                for (int i = 0; i < asColVal.GetLength(0); i++)
                {
                    string sParam = "@p" + i.ToString();
                    // One parameter per column serves both the insert branch and the update
                    // branch. Null values are stored as empty strings.
                    sCmd.Parameters.AddWithValue(sParam, asColVal[i, 1] ?? string.Empty);
                    sbInsCol.Append(asColVal[i, 0] + ", ");
                    sbInsVal.Append(sParam + ", ");
                    sbUpdate.Append(asColVal[i, 0] + " = " + sParam + ", ");
                }
                sCmd.Parameters.AddWithValue("@CustID", sLoginIDX);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@FilterCol", sChangeInfo);
                sCmd.Parameters.AddWithValue("@FilterMsg", sFilterText);
                sCmd.Parameters.AddWithValue("@MDID", login.GetMDID());

                StringBuilder sb = new StringBuilder();
                // The choice between insert and update is made on the server in one batch. New
                // rows also get creation fields, while updates refresh only the modification
                // fields. Convert style 112 gives the eight-digit yyyymmdd text for the Date8
                // columns.
                sb.AppendLine("if not exists (select ProdInc from " + sT + " where ProdInc = @ProdInc)");
                sb.AppendLine(" begin");
                // The trailing ", " left on the built column list is closed by FilterCol, so the
                // list stays well formed.
                sb.AppendLine(" insert " + sT + " (CustID, MallKind, MallID, ProdInc, " + sbInsCol.ToString() + "FilterCol, FilterMsg,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values (@CustID, @MallKind, @MallID, @ProdInc, " + sbInsVal.ToString() + "@FilterCol, @FilterMsg,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                sb.AppendLine(" update " + sT + " set " + sbUpdate.ToString() + "FilterCol = @FilterCol, FilterMsg = @FilterMsg,");
                sb.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                sb.AppendLine(" where ProdInc = @ProdInc");
                sb.AppendLine(" end");
                sQuerySave = sb.ToString().Trim();

                SqlConnection sconn = db.Open(sLoginIDX);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuerySave;
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("솔브렐 전송정보 저장하기:Query:" + sQuerySave, ex, true);
            }
        }

        // 저장된 줄과 다른 컬럼들 ("컬럼,컬럼,"). 줄이 없으면 새 상품
        private string GetChange(string sTname, string sProdInc, string[,] asColVal, out bool bChange, out string sFilterText)
        {
            // The defaults describe a new product: changed, with text "신규". They stand when no row
            // is found or when the lookup fails before comparing, so QueryProd then goes on to
            // save.
            bChange = true;
            sFilterText = "신규";
            StringBuilder sbCol = new StringBuilder();
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 * from [" + sDBO + "].[" + sTname + "] where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    // Column ordinals are keyed case-insensitively, so names in the array match
                    // the table's columns regardless of case.
                    Dictionary<string, int> dicCol = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        dicCol[rdr.GetName(i)] = i;
                    }

                    int iChange = 0;
                    for (int i = 0; i < asColVal.GetLength(0); i++)
                    {
                        int iOrd;
                        // Columns absent from the table are skipped, not counted. Both sides are
                        // trimmed, and a NULL cell reads as empty, so NULL equals an empty new
                        // value.
                        if (dicCol.TryGetValue(asColVal[i, 0], out iOrd)
                            && !rdr[iOrd].ToString().Trim().Equals((asColVal[i, 1] ?? string.Empty).Trim()))
                        {
                            sbCol.Append(asColVal[i, 0] + ",");
                            iChange++;
                        }
                    }

                    bChange = iChange > 0;
                    // For example, stored SalePrice "10000" and new "12000" with all else equal
                    // give "SalePrice," and "1필드변경". When nothing differs, the result is "변경없음"
                    // with bChange false.
                    sFilterText = bChange ? iChange.ToString() + "필드변경" : "변경없음";
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("솔브렐 전송정보 비교:Query:" + sqlString, ex, true);
            }

            return sbCol.ToString();
        }
    }
}
