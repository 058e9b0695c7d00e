/*
 * Decides whether a product was already sent to a mall within the last 60 seconds by counting its
 * cgQuaneZoTransLog rows with a ModifyDate that recent. True means a duplicate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 중복 전송 막기: 전송응답 기록(cgQuaneZoTransLog)의 마지막 시각이 정해진 초 이내이면 중복
    /// </summary>
    class cscSolveRel_Trans_DoubleBloc
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        // 다시 보내지 않을 시간 (초)
        private const int iBlocSec = 60;

        /// <summary>
        /// iBlocSec 초 안에 보낸 상품이면 true. sDBInDateLast 는 그 초 (메시지용)
        /// </summary>
        public bool DoubleTrans(string sMallKind, string sMallID, string sProdInc, out string sDBInDateLast)
        {
            // The out value is the window length in seconds, "60", not a timestamp. It is set
            // before the query, so it is filled even on error.
            sDBInDateLast = iBlocSec.ToString();
            bool bDouble = false;
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // datediff(second, ...) counts second boundaries crossed. A row modified 45
                // seconds ago gives 45 < 60 and counts, while one modified 60 seconds ago does
                // not.
                sqlString = "select count(*) from [" + sDBO + "].cgQuaneZoTransLog"
                    + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc"
                    + " and datediff(second, ModifyDate, getdate()) < @Sec";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Sec", iBlocSec);

                bDouble = Convert.ToInt32(sCmd.ExecuteScalar()) > 0;

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // On any failure the error is reported and bDouble stays false, so the product is
                // treated as not a duplicate.
                msgbox.Error("중복 전송 점검:Query:" + sqlString, ex, true);
            }

            return bDouble;
        }
    }
}
