/*
 * Sends one product's transfer for a mall by calling one update stored procedure on the login's
 * schema prefix with customer, service, mall and product, and closes the connection in finally. It
 * returns only the start marker. The completion line and call text go out through sList, whose
 * content does not depend on whether the call succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransOrangewood
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        public String TransOrangewood(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            // E.g. kind A, mall m1, product 42 gives "A:m1:42-전송시작".
            String cmdR = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";

            String sLogin = login.GetLoginID();
            String sServiceID = login.GetServiceID();
            // Prefix joined before the procedure name, resolved from the same login ID that opens
            // the connection.
            String sDBO = db.GetDBO(sLogin);

            SqlConnection conn = null;
            try
            {
                conn = db.Open(sLogin);

                String cmdText = "cgcSyncTransOrangewood_Update_Trans";
                SqlCommand cmd = new SqlCommand(sDBO + "." + cmdText, conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                // ProdInc is text typed as Int, so a non-numeric value fails when ExecuteNonQuery
                // runs and takes the catch path.
                cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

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

            // Built after the try, so it reads as complete even when the catch ran.
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료";
            sList = sList + sDBO + ".cgcSyncTransOrangewood_Update_Trans '" + sLogin + "','" + sServiceID + "','" + sMallKind + "','" + sMallID + "','" + sProdInc + "'";

            return cmdR;
                    
        }
    }
}
