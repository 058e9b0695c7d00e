/*
 * Makes a product name unique within a mall's send list table before it is sent. It counts rows of
 * that table whose PnameD equals the given name and whose ProdInc differs. When any exist, it
 * appends the SKU, or the product number when the SKU is blank or already in the name. A missing
 * table counts as zero, and a query error is shown and leaves the name unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscDouble
{
    /// <summary>
    /// 상품명 중복 처리: 같은 쇼핑몰 전송목록(cgCBTMain)에 같은 이름(PnameD)의 다른 상품이 있으면
    /// 상품명 끝에 SKU(없으면 상품번호)를 붙여 구분한다
    /// </summary>
    class cscDoubleTransCommon
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 예: "Air Max" 가 다른 상품에도 있으면 "Air Max SKU123"
        /// </summary>
        public void GetDoubleMain(string sMallKind, string sMallID, string sProdInc, string sStock,
                                  string sBrand, string sSku, string sColorInfo, string sSizeInfo, ref string sPname)
        {
            // A null or empty name returns before any query, so it never gets a suffix.
            if (sPname == null || sPname.Length < 1)
            {
                return;
            }

            string sTname = "cgCBTMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostCBT()) + mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = string.Empty;
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // The else branch makes the batch return exactly one row, so the read loop sets
                // iCnt once, to 0 when the table is missing.
                sqlString = "if exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')"
                          + " select Cnt = count(*) from [" + sDBO + "]." + sTname + " where ProdInc <> @ProdInc and PnameD = @PnameD"
                          + " else select Cnt = 0";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // The incoming name is compared as it stands, before any suffix is added.
                sCmd.Parameters.AddWithValue("@PnameD", sPname);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    iCnt = int.Parse(rdr["Cnt"].ToString());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품명 중복확인:Query:" + sqlString, ex, true);
                return;
            }

            if (iCnt > 0)
            {
                string sAdd = (sSku ?? string.Empty).Trim();
                // Example: "Air Max" with SKU "AM90" becomes "Air Max AM90". With SKU "Max", which
                // is already in the name, it becomes "Air Max 1001", using ProdInc 1001.
                if (sAdd.Length < 1 || sPname.IndexOf(sAdd) > -1)
                {
                    sAdd = sProdInc;
                }
                sPname = sPname + " " + sAdd;
            }
        }
    }
}
