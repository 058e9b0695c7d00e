/*
 * Records which other products in a mall's send list already carry the same final name as this
 * one. The table name joins cgCBTMain, a numbered suffix and the mall kind and ID, the same name
 * that cscDoubleSavePnameProt writes DevInfo2 into. Each other row's DevInfo2 is compared with
 * sPname, and the matching product numbers are written to this product's DevInfo1. Both statements
 * run on one connection, and each does nothing when the table is missing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscDouble
{
    /// <summary>
    /// 상품전환명 중복 기록: 최종 상품명이 같은 쇼핑몰의 다른 상품이 이미 보낸 이름(DevInfo2)과 같으면
    /// 그 상품번호들을 이 상품의 DevInfo1 에 "중복:번호,번호" 로 남긴다 (없으면 비운다)
    /// </summary>
    class cscDoubleSavePnameDoubleLog
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void SavePnameTrans(string sPkind, string sMallKind, string sMallID, string sProdInc, string sBarCode,
                                   string sPname, string sColorInfo, string sSizeInfo, string sStock, string sSelCode,
                                   string sDevInfo, string sLprice, string sSprice, string sLrprice, string sSrprice)
        {
            string sTname = "cgCBTMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostCBT()) + mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // The select returns no rows when the table is missing, so the loop is skipped and
                // DevInfo1 would be cleared, except that the update is guarded the same way.
                sqlString = "if exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')"
                          + " select ProdInc, DevInfo2 from [" + sDBO + "]." + sTname + " where ProdInc <> @ProdInc";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                StringBuilder sbDouble = new StringBuilder();
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    // This is an exact, case-sensitive comparison. A null DevInfo2 reads as an
                    // empty string, which never equals a non-empty name.
                    if (rdr["DevInfo2"].ToString().Equals(sPname))
                    {
                        // The prefix is written only before the first number. Example: matches 105
                        // and 212 give "중복:105,212".
                        sbDouble.Append((sbDouble.Length > 0 ? "," : "중복:") + rdr["ProdInc"].ToString().Trim());
                    }
                }
                rdr.Close();

                string sDouble = sbDouble.ToString();
                // The text is cut to 100 characters, which can split the last number. With no
                // match, an empty string is written, which clears any earlier record.
                if (sDouble.Length > 100)
                {
                    sDouble = sDouble.Substring(0, 100);
                }

                // The table check is repeated because this is a separate command sent on its own.
                sqlString = "if exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')"
                          + " update [" + sDBO + "]." + sTname + " set DevInfo1 = @DevInfo1 where ProdInc = @ProdInc";
                sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@DevInfo1", sDouble);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품전환명 중복기록:Query:" + sqlString, ex, true);
            }
        }
    }
}
