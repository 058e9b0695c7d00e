/*
 * Clears a product's stored open-market product code in the mall's main table and stamps the
 * modify date and operator. The update only touches a row whose ProdInc and TransProductId both
 * match. A row whose code has since changed to another value is left alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 매칭되는 상품이 없다는 응답을 받은 오픈마켓 상품코드 연결 지우기
    /// </summary>
    class cscMyShopSyncTransDeleteOpenProdID
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// cgLinkerMain(몰)의 TransProductId 가 sOpenProdID 인 상품의 연결을 비운다
        /// </summary>
        public void DeleteMain(string sMallKind, string sMallID, string sProdInc, string sOpenProdID)
        {
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // The table is chosen by mall kind and ID through GetMallKindID. ModifyDate8 holds
                // the date as an 8-digit yyyymmdd string (style 112).
                sqlString = "update [" + sDBO + "].[cgLinkerMain" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " set TransProductId = '', ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID"
                    + " where ProdInc = @ProdInc and TransProductId = @OpenProdID";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@MDID", sMDID);
                // Null codes become empty strings, so an empty sOpenProdID only matches rows whose
                // code is already empty.
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@OpenProdID", sOpenProdID ?? string.Empty);
                sCmd.ExecuteNonQuery();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Failures are shown with the query text. An update that matches no row is not a
                // failure.
                msgbox.Error("오픈마켓 상품코드 연결 지우기:Query:" + sqlString, ex, true);
            }
        }
    }
}
