/*
 * Handles a SolveRel stock send for one product. It fills the caller's log fields, writes stock,
 * sale status and option text into the per-add, per-mall cgSBMain row, then hands the send to
 * cscSolveRel_Trans_XmlTV.TransPostProd and returns its response. The save runs first and its
 * errors are only reported, so the send is requested even when the save failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 솔브렐 재고 전송: 재고, 판매상태, 옵션을 cgSBMain(애드, 몰)에 저장하고 솔브렐에 전송을 요청한다
    /// </summary>
    class cscSolveRel_Trans_XmlTV_Prod
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscSolveRel_Trans_XmlTV solverel_trans_xmltv = new cscSolveRel_Trans_XmlTV();

        /// <summary>
        /// sTranGb = 전송모드, sSGb = 판매상태 (재고 "1" 이면 "판매중", 아니면 "품절"), sMemo1 = 옵션, sMemo2 = 애드 가산금/가산율.
        /// 응답, 전송경로(sServer), XML 경로(sXmlPath), 솔브렐 상품코드(sGoodsCD) 는 cscSolveRel_Trans_XmlTV.TransPostProd 에서
        /// </summary>
        public string TransPostProd_PostSB(string sAddNum, string sPkind, string sCustIDTrans, string sMallKind, string sMallID, string sProdInc, string sPname, string sStock, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCcode1Name, string sCcode2Name, string sCcode3Name, string sCcode4Name, string sSizeInfo, string sSizeInfoP, string sSizeInfoP2, string sOpenProdID, double dOpenAddValue, double dOpenRateValue, string sOpenName, bool bProtNoApply, bool bAddTransYes, string sAddValue, string sRateValue, ref string sTranGb, ref string sSGb, ref string sMemo1, ref string sMemo2, out string sServer, out string sXmlPath, out string sGoodsCD)
        {
            // The transfer mode echoed back is the product kind passed in.
            sTranGb = sPkind;
            // Only a stock value of exactly "1" means on sale; "0", "2", empty or null all give
            // sold out.
            sSGb = (sStock ?? string.Empty).Equals("1") ? "판매중" : "품절";
            sMemo1 = sSizeInfoP2 ?? string.Empty;
            // The log memo records the add amount and the add rate exactly as received.
            sMemo2 = "가산금:" + sAddValue + " / 가산율:" + sRateValue;

            SaveStock(sAddNum, sMallKind, sMallID, sProdInc, sPname, sStock, sSGb, sSizeInfo, sSizeInfoP);

            // The server, XML path and SolveRel product code come back from this call unchanged.
            return solverel_trans_xmltv.TransPostProd(sPkind, sCustIDTrans, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4,
                sOpenProdID, dOpenAddValue, dOpenRateValue, sOpenName, bAddTransYes, out sServer, out sXmlPath, out sGoodsCD);
        }

        // 재고, 판매상태, 옵션 저장 (줄이 없으면 상품명과 함께 만든다)
        private void SaveStock(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStock, string sSGb, string sSizeInfo, string sSizeInfoP)
        {
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                string sT = "[" + sDBO + "].[cgSBMain" + addcommon.GetAddTnameX(sAddNum) + mallid.GetMallKindID(sMallKind, sMallID) + "]";

                // A new row is created with Pkind 'S' and the product name. An existing row gets
                // only its stock, status, size and option columns plus the modification fields, so
                // GoodsNm, prices and the other columns stay as they were.
                sqlString = "if not exists (select ProdInc from " + sT + " where ProdInc = @ProdInc)"
                    + " insert " + sT + " (CustID, MallKind, MallID, ProdInc, Pkind, GoodsNm, Stock, StatusGb, SizeInfo, OptInfo,"
                    + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)"
                    + " values (@CustID, @MallKind, @MallID, @ProdInc, 'S', @GoodsNm, @Stock, @StatusGb, @SizeInfo, @OptInfo,"
                    + " convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)"
                    + " else update " + sT + " set Stock = @Stock, StatusGb = @StatusGb, SizeInfo = @SizeInfo, OptInfo = @OptInfo,"
                    + " ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID where ProdInc = @ProdInc";

                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // Quotes become "^", matching how QueryProd stores names in the same table.
                sCmd.Parameters.AddWithValue("@GoodsNm", (sPname ?? string.Empty).Replace("'", "^"));
                sCmd.Parameters.AddWithValue("@Stock", sStock ?? string.Empty);
                // sSGb is never null here, because it was set from the stock test before this
                // call.
                sCmd.Parameters.AddWithValue("@StatusGb", sSGb);
                sCmd.Parameters.AddWithValue("@SizeInfo", sSizeInfo ?? string.Empty);
                sCmd.Parameters.AddWithValue("@OptInfo", sSizeInfoP ?? string.Empty);
                // Both the creation operator and the modification operator come from the logged-in
                // MD ID.
                sCmd.Parameters.AddWithValue("@MDID", login.GetMDID());
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // A failure is reported without rethrowing, so TransPostProd_PostSB still goes on
                // to request the send.
                msgbox.Error("솔브렐 재고 저장하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
