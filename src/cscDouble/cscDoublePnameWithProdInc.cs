/*
 * Adds the product code to a product name when the mall's cgProdMain table holds another product
 * with the same PnameD as this product's own row. That table is chosen by the mall kind and ID
 * suffix. The count compares with the stored PnameD of this ProdInc, not with the name passed in.
 * Errors are shown through the message box and leave the name unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscDouble
{
    /// <summary>
    /// 같은 몰에 상품명이 같은 다른 상품이 있으면 상품명에 상품코드를 붙인다
    /// </summary>
    class cscDoublePnameWithProdInc
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// cgProdMain(몰)에 PnameD 가 같은 다른 상품이 있으면 "상품명 (상품코드)"
        /// </summary>
        public void GetPnameWithProdInc(string sMallKind, string sMallID, string sProdInc, ref string sProductName)
        {
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // If no row has this ProdInc, the subquery yields null, nothing equals it, and the
                // count is 0.
                sqlString = "select count(*) from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(sMallKind, sMallID)
                    + " where PnameD = (select top 1 PnameD from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(sMallKind, sMallID) + " where ProdInc = @ProdInc)"
                    + " and ProdInc <> @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                int iDouble = Convert.ToInt32(sCmd.ExecuteScalar());

                db.Close(sconn);

                // Example: "Shoe" with code "A12" becomes "Shoe (A12)". A name that already holds
                // "A12" is kept as it is.
                if (iDouble > 0 && (sProductName ?? string.Empty).IndexOf(sProdInc) < 0)
                {
                    sProductName = (sProductName + " (" + sProdInc + ")").Trim();
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("같은 상품명 점검:Query:" + sqlString, ex, true);
            }
        }
    }
}
