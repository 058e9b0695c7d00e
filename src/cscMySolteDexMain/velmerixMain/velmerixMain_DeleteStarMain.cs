using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// Takes an entry off the star transfer queue (csStarCafe2Main for kind F, csStarCafe2Stock for
    /// kind S).
    /// </summary>
    class velmerixMain_DeleteStarMain
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Deletes the customer's entry Sinc; another kind than F or S deletes nothing.
        /// </summary>
        public void DeleteStarSinc(string sPkindSinc, string sSinc)
        {
            string sTname = string.Empty;
            switch (sPkindSinc)
            {
                case "F": sTname = "csStarCafe2Main"; break;
                case "S": sTname = "csStarCafe2Stock"; break;
                default: return;
            }
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open("amcafe2");
                string sDBO = db.GetDBO("amcafe2");
                sqlString = "delete from [" + sDBO + "]." + sTname + " where CustID = @CustID and Sinc = @Sinc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", login.GetLoginID());
                sCmd.Parameters.AddWithValue("@Sinc", sSinc ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("스타전송 목록 삭제:Query:" + sqlString, ex, true);
            }
        }
    }
}
