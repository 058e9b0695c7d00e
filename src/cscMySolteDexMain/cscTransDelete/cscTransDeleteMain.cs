using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMySolteDexMain.cscTransDelete
{
    /// <summary>
    /// Removes a product from the shop and resets its local transfer data, so that it can be sent
    /// afresh.
    /// </summary>
    class cscTransDeleteMain
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();

        /// <summary>
        /// Deletes the shop's product sPrdNoResult2 (nothing without a number). A refused delete is
        /// told to the operator.
        /// </summary>
        public void DeletePrdNo(string sPkind, string sCUkind, string sCafeID, string sCafeKey, string sCustID, string sMallKind,
            string sMallID, string sProdInc, string sSmallImage, string sPrdNoResult2, string sDBO, string sDB)
        {
            if (string.IsNullOrEmpty(sPrdNoResult2))
            {
                return;
            }
            string sResult = transcommon.Send("DELETE", "products/" + Uri.EscapeDataString(sPrdNoResult2)
                                              + "?mall_id=" + Uri.EscapeDataString(sCafeID ?? string.Empty), sCafeKey, string.Empty);
            if (!transcommon.SuccessYes(sResult))
            {
                msgbox.Infomation("웹쇼핑몰 상품삭제 실패:" + sCustID + ":" + sMallID + "_" + sMallKind + ":ProdInc:" + sProdInc
                                  + ":PrdNo:" + sPrdNoResult2 + ":" + sResult, "상품삭제오류");
            }
        }

        /// <summary>
        /// Clears the shop's product number and code and the transfer state of the product in the
        /// mall's cgCafe2Main table, and its item codes.
        /// </summary>
        public void InitCafeData(string sMallKind, string sMallID, string sProdInc)
        {
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = "update [" + sDBO + "].[cgCafe2Main" + sMallKindID + "] set PrdNo = '', PrdCode = '', TransYes = '0' where ProdInc = @ProdInc;"
                             + " delete from [" + sDBO + "].[cgCafe2OptionCode" + sMallKindID + "] where ProdInc = @ProdInc";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("카페 데이터 초기화:Query:" + sqlString, ex, true);
            }
        }
    }
}
