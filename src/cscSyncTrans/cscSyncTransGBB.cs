/*
 * Sends one product's transfer for a mall by running a single update stored procedure under the
 * login's schema prefix, then returns a text trace of the request. The login ID, service ID, MDID
 * and prefix are read once and reused for both the call and the trace. The connection is closed in
 * finally whether or not the call throws, and an error switches the trace's status marker.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransGBB
    {
        /// <summary>
        /// Per-instance helpers: login supplies the identity values, db opens and closes
        /// connections and resolves the prefix, and msgbox reports failures.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();




        public String TransGBB(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            String cmdR = String.Empty;

            String sLogin = login.GetLoginID();
            String sServiceID = login.GetServiceID();
            // The prefix placed before the procedure name, resolved from the login ID that also
            // opens the connection.
            String sDBO = db.GetDBO(sLogin);
            String sMDID = login.GetMDID();

            // Start line of the returned text, e.g. kind A, mall m1, product 42 gives
            // "A:m1:42-전송시작"; the final trace is appended under it.
            cmdR = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";
            String sDone = "-전송완료";

            SqlConnection conn = null;
            try
            {
                //갯수만큼 돌리는 것보다 한번에 업데이트 쳐주면 된다.
                conn = db.Open(sLogin);

                String cmdText = "cgcSyncTransGBB_Update_Trans";
                SqlCommand cmd = new SqlCommand(sDBO + "." + cmdText, conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                // ProdInc arrives as text but is typed Int, so it converts when the command runs;
                // a non-numeric value fails in ExecuteNonQuery and takes the catch path.
                cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                cmd.Parameters.Add("@MDID", SqlDbType.VarChar, 12).Value = sMDID;

                cmd.ExecuteNonQuery();


            }
            catch (Exception er)
            {
                msgbox.Error("GBB상품전송오류", er, true);
                sDone = "-전송오류";
            }
            finally
            {
                if (conn != null)
                    db.Close(conn);
            }

            // The trace reads as completed only when the call succeeded; after an error it reads
            // "-전송오류".
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID  + sDone;
            // The second trace line writes the call as quoted text for logging only; nothing here
            // runs it.
            sList = sList + "\n" + sDBO + ".cgcSyncTransGBB_Update_Trans '" + sLogin + "','" + sServiceID + "','" + sMallKind + "','" + sMallID + "','" + sProdInc + "','" + sMDID + "'";

            // The result holds the start line and both trace lines, so everything in sList also
            // appears in it.
            cmdR = cmdR + "\n" + sList;
            return cmdR;

                    
        }
    }
}
