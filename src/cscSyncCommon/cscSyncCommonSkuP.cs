/*
 * Looks up one product's SkuP in the per-mall product table of the logged-in account's database
 * and, when it holds text, replaces the caller's SKU with it. The table name is built from the
 * account's schema name plus the mall kind/ID suffix, and the product key is passed as a
 * parameter. Any error is reported through the message box and leaves the SKU as it was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 상품의 SkuP (cgProdMain 몰)
    /// </summary>
    class cscSyncCommonSkuP
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// SkuP 가 있으면 sSkuArrange 를 그것으로 (없으면 그대로)
        /// </summary>
        public void GetSkuP(string sMallKind, string sMallID, string sProdInc, ref string sSkuArrange)
        {
            string sqlString = string.Empty;

            try
            {
                // The login ID picks both the schema name and the connection, so both point at the
                // same account's database.
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 SkuP from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(sMallKind, sMallID) + " where ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                object oSkuP = sCmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches, and a NULL column becomes ""
                // through ToString; after trimming, a blank or whitespace-only SkuP counts as
                // absent and the caller's value stays.
                string sSkuP = oSkuP == null ? string.Empty : oSkuP.ToString().Trim();
                if (sSkuP.Length > 0)
                {
                    sSkuArrange = sSkuP;
                }

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("SkuP 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
