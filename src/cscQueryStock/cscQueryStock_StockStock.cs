using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscQueryStock
{
    /// <summary>
    /// The stored results of the stock transfers.
    /// </summary>
    class cscQueryStock_StockStock
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Deletes the result prices of the stock product (its cgPriceStock_ID_KIND row), so the
        /// next transfer works them out anew.
        /// </summary>
        public void DeleteResultByPcode(string sMallKind, string sMallID, string sPcode)
        {
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sqlString = "delete from [" + sDBO + "].cgPriceStock" + mallid.GetMallKindID(sMallKind, sMallID) + " where Pcode = @Pcode";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("재고 결과 삭제하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
