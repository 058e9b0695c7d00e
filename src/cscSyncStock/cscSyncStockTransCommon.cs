/*
 * Compares the product name stored in the per-mall stock table with the current name, to flag a
 * name change for the stock transfer. It opens a connection for the logged-in account and reads
 * the first stored name for the product code. The flag becomes "1" only when a non-empty stored
 * name differs from the trimmed current name. The name to send is the current name, whatever the
 * comparison gives.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// 재고 전송 공통
    /// </summary>
    class cscSyncStockTransCommon
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 재고(cgProdStock 몰)에 저장된 상품명(PnameD)과 지금 상품명이 다르면 sPcodeChange = "1", 같거나 없으면 "0".
        /// 애드 전송에 보낼 상품명 sPnameAdd 는 지금 상품명
        /// </summary>
        public void GetPnameChange(string sMallKind, string sMallID, string sPcode, string sPname, out string sPcodeChange, out string sPnameAdd)
        {
            // Defaults are set first, so a missing row, a database error or an empty stored name
            // all leave the flag at "0".
            sPcodeChange = "0";
            sPnameAdd = sPname ?? string.Empty;
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 PnameD from [" + sDBO + "].cgProdStock" + mallid.GetMallKindID(sMallKind, sMallID) + " where Pcode = @Pcode";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                object oPname = sCmd.ExecuteScalar();
                // ExecuteScalar returns null when no row matches and DBNull.Value for a NULL
                // column; in both cases there is nothing to compare.
                if (oPname != null && oPname != DBNull.Value)
                {
                    string sPnameOld = oPname.ToString().Trim();
                    // The comparison is exact and case-sensitive after trimming both sides. Stored
                    // "Shirt" against current " Shirt " is unchanged, while "shirt" against
                    // "Shirt" counts as a change.
                    if (sPnameOld.Length > 0 && !sPnameOld.Equals(sPnameAdd.Trim()))
                    {
                        sPcodeChange = "1";
                    }
                }

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("재고 상품명 변경 확인:Query:" + sqlString, ex, true);
            }
        }
    }
}
