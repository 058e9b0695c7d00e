/*
 * Records a product transfer to a mall by running one stored procedure under the logged-in
 * customer's schema, then returns a start message and sets a completion message. Each call opens
 * and closes its own connection. Failures are shown in an error box rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscSetting;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransBidbuypaypal
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscSettingCust settingcust = new cscSettingCust();
        cscSettingPrice settingprice = new cscSettingPrice();
        cscSettingYes settingyes = new cscSettingYes();

        /// <summary>
        /// sProdInc is passed to an Int parameter, so a non-numeric value fails when the command
        /// executes and is reported by the catch block. For mall kind "A", mall ID "shop1" and
        /// product "42", the return value is "A:shop1:42-전송시작".
        /// </summary>
        public string TransBidbuypaypal(string sMallKind, string sMallID, string sProdInc, out string sList)
        {
            string sSource = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";
            string sMsg = string.Empty;
            SqlConnection pConn = null;
            SqlCommand pCmd = null;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                pConn = db.Open(sCustID);
                // The procedure name below is prefixed with the schema returned for this customer
                // ID.
                string sDBO = db.GetDBO(sCustID);

                // sMsg takes the procedure name before the command is built, so the error text can
                // say which call failed.
                sMsg = "cgcSyncTransBidbuypaypal_Update_Trans";
                pCmd = new SqlCommand(sDBO + "." + sMsg, pConn);
                pCmd.CommandType = CommandType.StoredProcedure;
                pCmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
                pCmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                pCmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                pCmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                pCmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                pCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so the caller still receives
                // both strings.
                msgbox.Error("BidbuypaypalMall상품전송:\n" +
                             "MallID_MallKind:" + sMallID + "_" + sMallKind + "\n" +
                             "ProdInc:" + sProdInc + "\n" +
                             "ProdInc:" + sMsg, ex, true);
            }
            finally
            {
                // Both null checks are needed because Open or the command constructor may throw
                // before these variables are assigned.
                if (pCmd != null)
                    pCmd.Dispose();
                if (pConn != null)
                    db.Close(pConn);
            }
            // sList is assigned after the finally block, so it carries the completion text whether
            // or not the procedure ran.
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료";
            return sSource;
        }
    }
}
