/*
 * Sends one product to the MyShop transfer server and returns a text report of the attempt.
 * TransPostLinkerMyTrans builds the save query for the product row. Unless the call is a speed
 * test, it then has SaveInit run that query and fill blank categories, posts the product through
 * the sync-trans helper, and formats the request URL and response. Response errors are counted in
 * the caller's iErrCnt, while database errors are caught inside SaveInit and passed to
 * msgbox.Error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShopTrans
{
    /// <summary>
    /// 마이샵 전송(MyTrans): 상품 줄(cgLinkerMain 몰)이 없으면 만들고, 빈 분류에 기본 분류를 넣은 뒤
    /// 마이샵 전송서버가 그 상품을 올리도록 요청한다
    /// </summary>
    class cscMyShopTrans
    {
        /// <summary>
        /// login and db together pick the logged-in user's connection and schema in SaveInit, and
        /// mallid supplies the table-name suffix.
        /// </summary>
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscMyShop.cscMyShopInitSave myshopinitsave = new cscMyShop.cscMyShopInitSave();
        cscMyShop.cscMyShopSyncTransXmlTV myshopsynctransxmltv = new cscMyShop.cscMyShopSyncTransXmlTV();

        /// <summary>
        /// sList 는 요청과 응답, sQueryO 는 상품 줄 저장 쿼리. 응답이 오류면 iErrCnt 를 올린다.
        /// 속도테스트(bTransTest)면 보내지 않는다
        /// </summary>
        public void TransPostLinkerMyTrans(string sAdd, string sPkind, string sMallKind, string sMallID, string sProdInc, string sDefaultCateCode1, string sDefaultCateCode2, string sDefaultCateCode3, string sDefaultCateCode4, string sStockMsg, string sOutMsg, string sSellerMallGubun, string sAddTypeGroup, bool bAddSoldOutExceptYes, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes, bool bOutStockInStockTransYes, out string sList, out string sQueryO, ref int iErrCnt)
        {
            // Built before the speed-test check, so sQueryO reaches the caller even when nothing
            // is saved or sent.
            sQueryO = myshopinitsave.GetSaveQuery(sMallKind, sMallID, sProdInc);

            // A speed test returns a fixed two-line report and leaves the tables, the server and
            // iErrCnt untouched.
            if (bTransTest)
            {
                sList = "상품코드:" + sProdInc + "\n전송결과:속도테스트완료";
                return;
            }

            // Runs before the send, so the row is saved and blank categories are filled before the
            // upload is requested.
            SaveInit(sMallKind, sMallID, sProdInc, sQueryO, sDefaultCateCode1, sDefaultCateCode2, sDefaultCateCode3, sDefaultCateCode4);

            string sRequestURL;
            string sResponseMsg;
            string sResponseCode;
            // The customer ID is derived from sAdd by addsetting. sRequestURL feeds the report,
            // while sResponseMsg and sResponseCode are not used here.
            string sResponse = myshopsynctransxmltv.TransPostProd(sPkind, addsetting.GetCustIDAdd(sAdd), sMallKind, sMallID, sProdInc, string.Empty,
                false, bAddTransYes, out sRequestURL, out sResponseMsg, out sResponseCode);

            // Only a response beginning with this prefix raises iErrCnt by one; the report below
            // is built either way.
            if (sResponse.StartsWith("TRANS-PROD-UPLOAD-ERROR"))
            {
                iErrCnt++;
            }

            // The report has three lines: product code, request URL and raw response.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("상품코드:" + sProdInc);
            sb.AppendLine("상품전송요청:" + sRequestURL);
            sb.AppendLine("상품전송응답:" + sResponse);
            sList = sb.ToString();
        }

        // 상품 줄 만들기 (없을 때만) + 비어 있는 분류에 기본 분류
        private void SaveInit(string sMallKind, string sMallID, string sProdInc, string sSaveQuery, string sCate1, string sCate2, string sCate3, string sCate4)
        {
            // sqlString follows the statement being run, so an error message names whichever of
            // the save query or the category update failed.
            string sqlString = sSaveQuery;

            try
            {
                string sLoginID = login.GetLoginID();
                // The schema name is placed directly into the table name, since only values, not
                // table names, can be parameters.
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                SqlCommand sCmd = new SqlCommand(sSaveQuery, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.ExecuteNonQuery();

                // Because of the CcategoryL = '' condition, rows that already have a top category
                // keep all four levels, and only blank ones get the defaults.
                sqlString = "update [" + sDBO + "].[cgLinkerMain" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " set CcategoryL = @Cate1, CcategoryM = @Cate2, CcategoryS = @Cate3, CcategoryD = @Cate4"
                    + " where ProdInc = @ProdInc and CcategoryL = ''";
                sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // Null categories and a null ProdInc are sent as empty strings.
                sCmd.Parameters.AddWithValue("@Cate1", sCate1 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Cate2", sCate2 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Cate3", sCate3 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Cate4", sCate4 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.ExecuteNonQuery();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("마이샵 상품 줄 저장하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
