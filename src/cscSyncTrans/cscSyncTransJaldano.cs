/*
 * Sends one product's transfer for a mall by running one update stored procedure on the login's
 * schema prefix, with the same six parameters as the GBB transfer, including MDID. The connection
 * is closed in finally. The return value carries only the start marker, while the completion line
 * and the call text go out through sList.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransJaldano
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();



        /// <summary>
        /// 마이아마존 패치 시작
        /// </summary>
        /// <returns></returns>
        public String TransJaldano(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            // Declared before the try so the catch can name the procedure in its error title; it
            // is still empty if db.Open throws.
            String cmdText = String.Empty;

            // E.g. kind A, mall m1, product 42 gives "A:m1:42-전송시작"; this is all the caller gets
            // back as the return value.
            String cmdR = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";

            String sLogin = login.GetLoginID();
            String sServiceID = login.GetServiceID();
            String sDBO = db.GetDBO(sLogin);
            String sMDID = login.GetMDID();

            SqlConnection conn = null;
            try
            {
                //갯수만큼 돌리는 것보다 한번에 업데이트 쳐주면 된다.
                conn = db.Open(sLogin);
                cmdText = "cgcSyncTransJaldano_Update_Trans";

                SqlCommand cmd = new SqlCommand(sDBO + "." + cmdText , conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                // ProdInc is text typed as Int, so it converts at execution; a non-numeric value
                // fails in ExecuteNonQuery and lands in the catch.
                cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                cmd.Parameters.Add("@MDID", SqlDbType.VarChar, 12).Value = sMDID;

                cmd.ExecuteNonQuery();


            }
            catch (Exception er)
            {
                msgbox.Error("상품전송처리:"+ cmdText + "\n", er, true);
            }
            finally
            {
                if (conn != null)
                    db.Close(conn);
            }

            // The catch changes nothing here, so sList reads the same whether or not the call
            // threw.
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료";
            // The call text lists five arguments, leaving out the MDID that was sent, and follows
            // the marker with no separator.
            sList = sList + sDBO + ".cgcSyncTransJaldano_Update_Trans '" + sLogin + "','" + sServiceID + "','" + sMallKind + "','" + sMallID + "','" + sProdInc + "'";

            return cmdR;
        }




    }
}
