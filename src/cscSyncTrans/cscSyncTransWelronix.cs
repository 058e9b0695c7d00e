/*
 * Sends one product's transfer for a mall by calling one update stored procedure on the login's
 * schema prefix, then closes the connection in finally. The customer, service, mall and product
 * values come from the login helper and the arguments. The caller gets the start marker as the
 * return value. The completion line and call text come back through sList.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransWelronix
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();



        /// <summary>
        /// 오랜지플러스 패치 시작
        /// </summary>
        /// <returns></returns>
        public String TransWelronix(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            // E.g. kind A, mall m1, product 42 gives "A:m1:42-전송시작"; no outcome is added to it.
            String cmdR = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";

            String sLogin = login.GetLoginID();
            String sServiceID = login.GetServiceID();
            // Prefix joined before the procedure name, taken from the same login ID that opens the
            // connection.
            String sDBO = db.GetDBO(sLogin);

            SqlConnection conn = null;
            try
            {
                //갯수만큼 돌리는 것보다 한번에 업데이트 쳐주면 된다.
                conn = db.Open(sLogin);

                String cmdText = "cgcSyncTransWelronix_Update_Trans";
                SqlCommand cmd = new SqlCommand(sDBO + "." + cmdText, conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                // Unlike GBB and Jaldano, no MDID is sent to this procedure.
                cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

                // ProdInc was bound as Int from text, so a non-numeric product code fails here and
                // takes the catch path.
                cmd.ExecuteNonQuery();


            }
            catch (Exception er)
            {
                msgbox.Error("상품전송오류", er, true);
            }
            finally
            {
                if (conn != null)
                    db.Close(conn);
            }

            // Built after the try and untouched by the catch, so the completion marker appears
            // even after an error.
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료";
            // Call text for logging only, with each argument quoted and joined straight onto the
            // marker.
            sList = sList + sDBO + ".cgcSyncTransWelronix_Update_Trans '" + sLogin + "','" + sServiceID + "','" + sMallKind + "','" + sMallID + "','" + sProdInc + "'";

            return cmdR;
                    
        }
    }
}
