/*
 * Copies the three image flags for one product from a source table to a target table in the
 * login's database. UpdateImgYes asks UpdateImgYes_Yes which table pair applies. It returns early
 * when the answer is no or either name is empty, and otherwise runs one joined UPDATE. Only logins
 * starting with the demo prefix get a table pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Save_ImgYes
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscQuot quot = new cscCommon.cscQuot();
        cscDB.cscDB db = new cscDB.cscDB();

        public void UpdateImgYes(string sPkind, string sAddNum, string sMallKind, string sMallID,
            string sProdInc)
        {

            string sQuery = string.Empty;
            string sMsq = string.Empty;

            string sTnameS = string.Empty;
            string sTnameT = string.Empty;
            if(!UpdateImgYes_Yes(sPkind, sAddNum, sMallKind, sMallID, out sTnameS, out sTnameT))
            {
                return;
            }

            if (sTnameS.Length < 1) return;
            if (sTnameT.Length < 1) return;

            try
            {
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string strMDID = login.GetMDID();

                SqlConnection sqlConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();
                // Both table names are the base name followed by the mall kind ID in the login's
                // schema, so each mall has its own pair. The flags are copied from the source row
                // that shares the target's ProdInc.
                sbQuery.AppendLine(" update  [" + sDBO + "]." + sTnameT + sMallKindID);
                sbQuery.AppendLine(" set ImgYesP = s.ImgYesP, ImgYesC=s.ImgYesC, ImgYesS=s.ImgYesS,");
                sbQuery.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper='" + strMDID + "'");
                sbQuery.AppendLine(" from [" + sDBO + "]." + sTnameT + sMallKindID+" t, [" + sDBO + "]." + sTnameS + sMallKindID + " s");
                sbQuery.AppendLine(" where t.ProdInc = s.ProdInc");
                // The product number is bound as a parameter. If either table has no matching row,
                // nothing is updated and no error is raised.
                sbQuery.AppendLine(" and t.ProdInc = @ProdInc");

                sQuery = sbQuery.ToString().Trim();

                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sQuery;
                sqlCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sqlCmd.ExecuteNonQuery();

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // Failures, including opening the connection, are passed to the error box together
                // with the query text.
                msgbox.Error("LG몰애드 이미지 업데이트 저장하기:Query:" + sQuery, e, true);
            }
        }

        /// <summary>
        /// Sets both names to empty first, so a false result always comes with empty names.
        /// </summary>
        public bool UpdateImgYes_Yes(string sPkind, string sAddNum,
            string sMallKind, string sMallID, out string sTnameS, out string sTnameT)
        {
            bool bRet = false;
            sTnameS = string.Empty;
            sTnameT = string.Empty;
            string sLoginID = login.GetLoginID();

            if (sLoginID.StartsWith("demo")) //테스트용
            {
                sTnameS = "cgLinkerMainAdd";
                sTnameT = "cgLGMainAdd2";
                bRet = true;
            }

            return bRet;
        }
    }
}
