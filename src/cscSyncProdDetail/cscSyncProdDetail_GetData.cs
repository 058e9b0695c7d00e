/*
 * Reads a product's promotion details from the per-mall cgProdDetail table, matching on its
 * online-mall product name. All outputs are cleared first. Then the account setting from
 * cscSyncProdDetail_Setting decides whether the table is read at all; with it off, the method
 * returns empty strings and both flags false. When a row is found, its name, brand, goods ID and
 * two image addresses are copied trimmed. bPromotionYn records that a row exists, and bPromotionOn
 * reflects that row's PromotionOn column. Errors are shown through the message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncProdDetail
{
    /// <summary>
    /// 상품상세(프로모션) 자료: 몰별 cgProdDetail 에서 프로모션 상품명, 브랜드, 상품번호, 이미지
    /// </summary>
    class cscSyncProdDetail_GetData
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscSyncProdDetail_Setting syncproddetail_setting = new cscSyncProdDetail_Setting();

        /// <summary>
        /// 설정(ProdDetailYes "1")일 때만 읽는다. 줄이 있으면 bPromotionYn = true, bPromotionOn 은 PromotionOn = 1
        /// </summary>
        public void GetData_ProdDetail(string sMallKind, string sMallID, string sProdInc, string sPromotionOnlymallProdNm, out string sPromotionProductNm, out string sPromotionBrndNm, out string sPromotionGoodsId, out string sPromotionImageCover, out string sPromotionImageDetail, out bool bPromotionYn, out bool bPromotionOn)
        {
            // Out parameters are set before any early return or exception, so callers always get
            // defined values.
            sPromotionProductNm = string.Empty;
            sPromotionBrndNm = string.Empty;
            sPromotionGoodsId = string.Empty;
            sPromotionImageCover = string.Empty;
            sPromotionImageDetail = string.Empty;
            bPromotionYn = false;
            bPromotionOn = false;

            string sProdDetailYes;
            syncproddetail_setting.ProdDetailYes(out sProdDetailYes);
            // Only the exact text "1" turns the lookup on. "0" or any other value skips the
            // database.
            if (!sProdDetailYes.Equals("1"))
            {
                return;
            }

            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // The whole table name, mall suffix included, is bracketed as one identifier.
                // Because of "top 1" with no order by, if several rows share the product name,
                // only one of them is used.
                sqlString = "select top 1 ProductNm, BrndNm, GoodsId, ImageCover, ImageDetail, PromotionOn"
                    + " from [" + sDBO + "].[cgProdDetail" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " where OnlymallProdNm = @OnlymallProdNm";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@OnlymallProdNm", sPromotionOnlymallProdNm ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    bPromotionYn = true;
                    sPromotionProductNm = rdr["ProductNm"].ToString().Trim();
                    sPromotionBrndNm = rdr["BrndNm"].ToString().Trim();
                    sPromotionGoodsId = rdr["GoodsId"].ToString().Trim();
                    sPromotionImageCover = rdr["ImageCover"].ToString().Trim();
                    sPromotionImageDetail = rdr["ImageDetail"].ToString().Trim();
                    // bPromotionYn can be true while bPromotionOn is false: the row exists, but
                    // its PromotionOn text is not "1".
                    bPromotionOn = rdr["PromotionOn"].ToString().Trim().Equals("1");
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The caller receives whatever outputs were set up
                // to that point.
                msgbox.Error("상품상세 프로모션 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
