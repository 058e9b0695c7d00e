/*
 * Sends one product to an external service and records the result. TransPostLGMyTransTV stops with
 * a short message when GetImgYesPC reports no image or DoubleTrans reports a recent send.
 * Otherwise it resolves category names, calls TransPostProd_PostSB, passes a goods code of
 * plausible length to UpdateGoodsCD and returns a log of the steps. UpdateGoodsCD writes that code
 * into the mall's product table in SQL Server.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostLGTV
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscCommon.cscCate cate = new cscCommon.cscCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        cscDB.cscDB db = new cscDB.cscDB();
        cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        cscSolveRel.cscSolveRel_Trans_ImgYes solverel_trans_imgyes = new cscSolveRel.cscSolveRel_Trans_ImgYes();
        cscSolveRel.cscSolveRel_Trans_Main solverel_trans_main = new cscSolveRel.cscSolveRel_Trans_Main();
        cscSolveRel.cscSolveRel_Trans_XmlTV_Prod solveRel_Trans_XmlTV_Prod = new cscSolveRel.cscSolveRel_Trans_XmlTV_Prod();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode.cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        cscPrice.cscPriceRound priceround = new cscPrice.cscPriceRound();
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();
        cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        cscSetting.cscSettingAddMelon settingaddmelon = new cscSetting.cscSettingAddMelon();
        cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();
        cscSyncAddMelon.cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon.cscSyncAddMelon_Trans();
        cscSolveRel.cscSolveRel_Trans_DoubleBloc solverel_trans_doublebloc = new cscSolveRel.cscSolveRel_Trans_DoubleBloc();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();
        /// <summary>
        /// Returns either a one-line early-exit message or the full log text. sList ends as a
        /// product summary, with the log appended for kind "S". sQuerySave is always empty on
        /// return.
        /// </summary>
        public string TransPostLGMyTransTV
            (string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A, string sStockMsg, string sOutMsg
            , string sOpenName, string sOpenProdID, bool bDataStockMallYes, bool bAddTransYes
            , bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes
            //data_row
            , string sPname, string sBrand, string sSku, string sNation, string sMaker
            , string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth
            , string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory
            , string sLpriceP, string sSpriceP
            , string sLrprice, string sSrprice, string sSrpriceMin, string sLsprice, string sSsprice
            , string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd
            , string sKrate, string sKadd, string sCrate
            , string sCstdD, string sCstdK, string sCstdType
            , string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo
            , string sStillInfo, string sSizeInfo, string sSizeInfoP, string sSellerMallID
            , string sMDID, string sCustIDTrans, string sSizeLength, string sSameZimgYes
            , string sDevInfo
            , string sLaprice, string sSaprice, string sSapriceMin
            , string sAddValue, string sRateValue
            , out string sList, out string sQuerySave, ref int iErrCnt
            )
        {
            // These start empty and are passed by ref to TransPostProd_PostSB, which may fill
            // them.
            string sTranGb = string.Empty;// 전송구분;
            string sSGb = string.Empty;// 전송구분;
            string sMemo1 = string.Empty;// 전송메시지;
            string sMemo2 = string.Empty;// 기타 메시지;

            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDName = login.GetMDName();

            string sErrMsg = string.Empty;
            System.Text.StringBuilder sbList = new System.Text.StringBuilder();

            // sList is copied from this header so the early returns below still hand back the
            // customer, mall and product lines.
            sbList.AppendLine("고객사 : " + sCustID + " /  쇼핑몰 : " + sMallID + "_" + sMallKind);
            sbList.AppendLine("상품코드 : " + sProdInc);
            sList = sbList.ToString();



            //마이LG같이사용 이미지 추가 2019.06.24
            sQuerySave = string.Empty;
            // From here on, sList and sQuerySave both have values. The early returns below need
            // this because out parameters must be assigned before any return.
            string sImgYesPC = string.Empty;
            // When no image is ready, the method returns only this message, stamped with the
            // current local time, and the product is not sent.
            if (!solverel_trans_imgyes.GetImgYesPC(sAddNum, sMallKind, sMallID, sProdInc, out sImgYesPC))
            {
                string sMSGiMGnO = "\n■■■■■■■이미지가 생성되지 않았습니다.(CODE:NoImgYesPC)\n" + sImgYesPC + "\n트리라이브로 이미지를 생성하시거나 잠시 후에 다시 전송하세요." + System.DateTime.Now.ToString();
                sbList.AppendLine(sList);
                sErrMsg = sbList.ToString();
                return sMSGiMGnO;
            }

            //======================최근에 전송된 건이 있으면 전송하지 않고 로그보여주게 2019.07.12
            string sResutlDoubleTrans = string.Empty;
            // A true result means this product was sent recently; the out value is placed in the
            // message just before the seconds text.
            if (solverel_trans_doublebloc.DoubleTrans(sMallKind, sMallID, sProdInc, out sResutlDoubleTrans))
            {
                string sMsgDoubleTrans = "■▦■▦■▦■▦마이LG재고 : " + sResutlDoubleTrans + "초 이내로 전송이 되었습니다.\n이미지가 생성된 후에 전송해 주세요." + System.DateTime.Now.ToString();
                sbList.AppendLine(sList);
                sErrMsg = sbList.ToString();
                return sMsgDoubleTrans;
            }


            string sCcode1Name = string.Empty;
            string sCcode2Name = string.Empty;
            string sCcode3Name = string.Empty;
            string sCcode4Name = string.Empty;
            // Names are looked up from the data-row codes sCcode1 to sCcode4, not from the
            // sCcode1A to sCcode4A arguments. They go to the send call alongside those codes.
            cate.GetCname(sCcode1, sCcode2, sCcode3, sCcode4, out sCcode1Name, out sCcode2Name, out sCcode3Name, out sCcode4Name);

            string sProtNoYes = string.Empty;
            string sPname_Old = string.Empty;

            string sCcode1G = string.Empty;
            string sCcode2G = string.Empty;
            string sCcode3G = string.Empty;
            string sCcode4G = string.Empty;


            string sWeight_Old = string.Empty;
            string sStock_Old = string.Empty;

            string sLprice_Old = string.Empty;
            string sSprice_Old = string.Empty;


            bool bChange = false;
            string sOptInfo = string.Empty;
            string sOptStockMsg = string.Empty;
            string sSizeResult = string.Empty;
            string sAdd_Msg = string.Empty;


            System.Text.StringBuilder sbInnerList = new System.Text.StringBuilder();
            string sCateUrl = string.Empty;
            string sGoodsHTML = string.Empty;

            string sFilterMsg = string.Empty;



            string sGName = string.Empty;
            string sGContents = string.Empty;
            string sOpt = string.Empty;

            #region 상품정보 전송
            //상품정보 변경후 전송하기 LGTV

            int iGoodsCheck = 0;

            string sR = new System.Text.StringBuilder().ToString();
            sbList.AppendLine("=======================");
            sbList.AppendLine("전송치환정보 : \n" + sR);
            sbList.AppendLine("=======================");
            sbList.AppendLine("상품명 : " + sGName);
            sbList.AppendLine("=======================");

            string sMMList = string.Empty;
            sbList.AppendLine("전송컬럼 : " + sMMList);
            string sServer = string.Empty;
            string sXmlPath = string.Empty;
            string sResult = string.Empty;
            string sGoodsCD = string.Empty;

            //==========================상품전송
            bChange = true;//마이몰전송은 전송을 한다.

            if (iGoodsCheck == 0)
            {
                if (bChange)
                {
                    // The send call fills sServer, sXmlPath and sGoodsCD and may update the four
                    // ref memo strings. sSizeInfoP fills two argument positions, and the literal
                    // arguments are passed unchanged.
                    sResult = solveRel_Trans_XmlTV_Prod.TransPostProd_PostSB(sAddNum, sPkind, sCustIDTrans, sMallKind, sMallID, sProdInc, sPname, sStock, sCcode1, sCcode2, sCcode3, sCcode4, sCcode1Name, sCcode2Name, sCcode3Name, sCcode4Name, sSizeInfo, sSizeInfoP, sSizeInfoP, sOpenProdID, 0d, 1d, string.Empty, bProtNoApply, false, sAddValue, sRateValue, ref sTranGb, ref sSGb, ref sMemo1, ref sMemo2, out sServer, out sXmlPath, out sGoodsCD);


                    sbList.AppendLine("=======================");
                    sbList.AppendLine("사방넷 전송경로 : " + sServer);
                    sbList.AppendLine("상품전송Xml경로 : " + sXmlPath);
                    sbList.AppendLine("사방넷 상품코드 : " + sGoodsCD);
                    sbList.AppendLine("전송응답 : " + sResult);
                    // Only codes of 4 to 29 characters are stored: "" or "ERR" are skipped, and so
                    // is any value of 30 or more characters.
                    if (sGoodsCD.Length > 3 && sGoodsCD.Length < 30)
                    {
                        UpdateGoodsCD(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sGoodsCD);
                    }

                    string sAddS = sbInnerList.ToString();

                    sbList.AppendLine("■■■■■■■애드 가격계산식■■■■■■■");
                    sbList.AppendLine(sAddS);

                }
                else
                {
                    sbList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sResult);
                    sbList.AppendLine("변경된 내용이 없어서 상품정보는 전송되지 않았습니다." + sResult);
                    sbList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sResult);
                }

            }
            bool bPCR = true;

            if (sOpenProdID.Length > 0 && !bPCR && sPkind.Equals("S"))
            {
                sbList.AppendLine("오픈마켓 적용정가 부분은 적용하지 않음");
                sbList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            }

            sbList.AppendLine("=======================");
            sbList.AppendLine("상품설명 : " + sGContents);
            sbList.AppendLine("=======================");
            sbList.AppendLine("옵션정보 : " + sOpt);
            sbList.AppendLine("=======================");



            //강제로 보호 정보 반영
            string bResult = string.Empty;
            // Empty protection and filter texts are replaced with fixed placeholder text, so those
            // log lines never show a blank value. bResult reports bChange as text.
            if (sProtNoYes.Length < 1) { sProtNoYes = "보호정보 없음"; }
            bResult = "변경안됨";
            if (bChange) { bResult = "변경됨"; }

            if (sFilterMsg.Length < 1) { sFilterMsg = "변경사항 없음"; }
            sbList.AppendLine("=======================");
            sbList.AppendLine("보호정보 : " + sProtNoYes);
            // The banner line is added only when the text matches the protection-applied wording
            // exactly.
            if (sProtNoYes.Equals("보호정보반영")) { sbList.AppendLine("■■■상품정보 보호 중입니다.■■■"); }

            sbList.AppendLine("필터(정보변경여부) : " + bResult + " / 필터문자 : " + sFilterMsg);
            sbList.AppendLine("======================");

            sbList.AppendLine("상품명(GoodsName):" + sGName);
            sbList.AppendLine("======================");
            sbList.AppendLine("옵션원본정보(SizeResult):" + sSizeResult);
            sbList.AppendLine("======================");
            sbList.AppendLine("옵션정보(OptInfo):" + sOpt);
            sbList.AppendLine("======================");


            // Here sList is replaced by a one-line summary of product code and name, dropping the
            // header set earlier.
            sList = "상품코드:" + sProdInc + ":상품명:" + sPname;
            sErrMsg = sbList.ToString();

            // For product kind "S", the caller also gets the full log through sList.
            if (sPkind.Equals("S"))
            {
                sList += "\n" + sErrMsg;
            }

            #endregion
            return sErrMsg;
        }


        /// <summary>
        /// Stores a goods code against one product row. An empty code or product kind "S" returns
        /// without touching the database.
        /// </summary>
        public void UpdateGoodsCD(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sGoodsCD)
        {
            if (sGoodsCD.Length < 1) { return; }

            // The table name is cgSBMain followed by the suffix from GetAddTnameX and, when
            // QueryMallYes is true, the mall kind ID. With suffix "A1" and no mall part, the
            // statement targets [schema].cgSBMainA1.
            string sAddTname = addcommon.GetAddTnameX(sAddNum);

            System.Data.SqlClient.SqlConnection oConn = null;
            string sProc = string.Empty;
            string sMallKindID = string.Empty;
            if (settingquery.QueryMallYes())
            {
                sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                // This return is inside try and runs after the table-name lookups but before any
                // connection is opened.
                if (sPkind.Equals("S")) { return; }
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                oConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();


                sbQuery.Append("update [" + sDBO + "].cgSBMain" + sAddTname + sMallKindID + " set GoodsCD=@GoodsCD where ProdInc = @ProdInc");
                sProc = sbQuery.ToString();

                System.Data.SqlClient.SqlCommand oComm = new System.Data.SqlClient.SqlCommand();
                oComm.Connection = oConn;
                oComm.CommandType = System.Data.CommandType.Text;
                oComm.CommandText = sProc;
                oComm.Parameters.AddWithValue("@GoodsCD", sGoodsCD);
                // A null product code is bound as an empty string, so AddWithValue never receives
                // null; the WHERE then matches rows with an empty ProdInc.
                oComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // Every row with this ProdInc gets the new goods code, and zero matching rows is
                // not an error.
                oComm.ExecuteNonQuery();

                db.Close(oConn);
            }
            catch (Exception ex)
            {
                // The error report includes the built statement text, so the target table name
                // appears with the error.
                msgbox.Error("사방넷 실상품경로 업데이트:Query:" + sProc, ex, true);
            }
        }


    }
}
