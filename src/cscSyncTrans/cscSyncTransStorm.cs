/*
 * Records a product transfer for the logged-in customer by running one update stored procedure; no
 * HTTP request is made. TransStorm reads the login, service and MD IDs, runs the procedure, and
 * returns a start message. It fills sList with a completion message and a text form of the call.
 * Errors go to the message box and are not rethrown, and the connection is closed whenever it was
 * opened.
 */
using System;
using System.Data.SqlClient;
using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransStorm
    {

        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();


        /// <summary>
        /// Both strings are built the same way whether or not the procedure ran, so the result does
        /// not show whether the update succeeded.
        /// </summary>
        public string TransStorm(string sMallKind, string sMallID, string sProdInc, out string sList)
        {

            string sResult = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";

            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sConnDB = db.GetDBO(sCustID);
            string sMDID = login.GetMDID();
            SqlConnection conn = null;
            try
            {

                conn = db.Open(sCustID);
                string sProcName = "cgcSyncTransStorm_Update_Trans";
                SqlCommand cmd = new SqlCommand(sConnDB + "." + sProcName, conn);
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                cmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                cmd.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                cmd.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                cmd.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;
                cmd.Parameters.Add("@MDID", System.Data.SqlDbType.VarChar, 12).Value = sMDID;
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                msgbox.Error("Jaldano상품전송오류", e, true);
            }
            finally
            {
                // conn stays null when Open throws, so Close is only attempted after a successful
                // open.
                if (conn != null)
                    db.Close(conn);
            }

            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료";
            // The text repeats the call with its arguments quoted; @MDID is not included.
            sList = sList + sConnDB + ".cgcSyncTransStorm_Update_Trans '" + sCustID + "','" + sServiceID + "','" + sMallKind + "','" + sMallID + "','" + sProdInc + "'";

            return sResult;
        }



    }
}
