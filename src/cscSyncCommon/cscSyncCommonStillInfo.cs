/*
 * Fills a product's still-image list for transfer from the per-mall still table, but only when the
 * caller has no list yet. Rows that are shown and not deleted are read in Sinc order. Each still
 * path is checked by StillCutValid, and the ones kept are joined as "Sinc▦Still^" entries. On a
 * database error the message box shows the query and the caller's value is left as it was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송 스틸정보 "Sinc▦Still^" 반복
    /// </summary>
    class cscSyncCommonStillInfo
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();

        /// <summary>
        /// sStillInfo 가 비었으면 cgStillMain(몰)의 보이는(ViewYes = 1), 지우지 않은 스틸을 Sinc 순으로 채운다
        /// (StillCutValid 를 통과한 것만). 이미 있으면 그대로
        /// </summary>
        public void GetStillInfoMain(string sMallKind, string sMallID, string sProdInc, ref string sStillInfo)
        {
            // A non-blank value passed in wins. A whitespace-only value counts as empty, so it
            // gets replaced.
            if ((sStillInfo ?? string.Empty).Trim().Length > 0)
            {
                return;
            }

            string sqlString = string.Empty;
            StringBuilder sbStill = new StringBuilder();

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select Sinc, Still from [" + sDBO + "].cgStillMain" + mallid.GetMallKindID(sMallKind, sMallID)
                    + " where ProdInc = @ProdInc and ViewYes = 1 and DeleteYes = 0 order by Sinc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                // Example: rows (1, "a.jpg") and (2, "b.jpg") that both pass the check give
                // "1▦a.jpg^2▦b.jpg^". Every entry, the last one too, ends with "^".
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sSinc = rdr["Sinc"].ToString().Trim();
                    string sStill = rdr["Still"].ToString().Trim();
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        sbStill.Append(sSinc + "▦" + sStill + "^");
                    }
                }
                rdr.Close();

                db.Close(sconn);

                // This is assigned only after the reader and the connection are closed, so an
                // exception during the read leaves sStillInfo untouched rather than half built. If
                // no row passes the check, it becomes "".
                sStillInfo = sbStill.ToString();
            }
            catch (Exception ex)
            {
                msgbox.Error("스틸정보 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
