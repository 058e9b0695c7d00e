/*
 * Schedules a stock plan start. GetHHmm reads the plan's HH:mm start time from cgStockPlanStart
 * and also stores it in the shared cscVari.gsStockPlanStartTime. SetTime checks that text and puts
 * the next occurrence of that time into a date picker and a time picker.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using System.Text;
using System.Globalization;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscStockPlan
{
    class cscStockPlanStart
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Returns false without touching the pickers when the stored time is missing, or is not
        /// five characters between "00:00" and "23:59" by string comparison. For example, "9:30"
        /// (four characters) and "24:10" are both rejected.
        /// </summary>
        public bool SetTime(string sInsNum, DateTimePicker dtpDay, DateTimePicker dtpTime)
        {
            bool bResult = false;

            string sHHmm = GetHHmm(sInsNum);
            if (sHHmm.Length == 5) //01:23
            {
                if (string.Compare(sHHmm, "00:00") >= 0 && string.Compare(sHHmm, "23:59") <= 0)
                {
                    bResult = true;
                }
            }

            if (bResult == false)
            {
                return false;
            }

            string sHHmm365 = DateTime.Now.ToString("HH':'mm");
            DateTime dtSET = new DateTime();
            // A start time later than the current minute is scheduled for today; an equal or
            // earlier one rolls to tomorrow. At 14:05, "18:00" gives today, while "14:05" and
            // "09:00" give tomorrow.
            if (string.Compare(sHHmm, sHHmm365) > 0)
            {
                dtSET = DateTime.Today;
            }
            else
            {
                dtSET = DateTime.Today.AddDays(1);
            }

            // The date is rebuilt from MM/dd/yyyy text and parsed under the invariant culture, with
            // any dashes turned into slashes first.
            DateTime dtSetTime = Convert.ToDateTime((dtSET.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " " + sHHmm + ":" + "00" + "." + "00").Replace("-", "/"), CultureInfo.InvariantCulture);
            dtpDay.Value = dtSetTime;
            // The time picker gets the same moment with seconds set to zero.
            dtpTime.Value = new DateTime(dtSetTime.Year, dtSetTime.Month, dtSetTime.Day, dtSetTime.Hour, dtSetTime.Minute, 0);


            return bResult;

        }

        /// <summary>
        /// Returns the StartTime of one row matching InsNum. It returns an empty string when no row
        /// matches or the query fails; errors are shown through msgbox.Error rather than thrown.
        /// </summary>
        public string GetHHmm(string sInsNum)
        {
            string sST = string.Empty;
            string sSql = string.Empty;
            int iCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.Append("select top 1 StartTime from [" + sDBO + "].cgStockPlanStart");
                sb.Append(" where InsNum = @InsNum");

                sSql = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                // A null plan number is sent as DBNull.
                cmd.Parameters.AddWithValue("@InsNum", (object)sInsNum ?? DBNull.Value);


                SqlDataReader myRed = cmd.ExecuteReader();

                while (myRed.Read())
                {

                    iCnt++;
                    sST = myRed["StartTime"].ToString().Trim();
                    cscVari.cscVari.gsStockPlanStartTime = sST;

                }

                myRed.Close();
                db.Close(cn);
            }

            catch (Exception err)
            {
                msgbox.Error("실행계획 시간 정보에서 가져오기:" + sSql, err, true);
            }

            return sST;

        }



    }
}
