/*
 * Stores the final product name sent to a mall in DevInfo2 of that product's row in the mall's
 * send list table. The table name joins cgCBTMain, a numbered suffix and the mall kind and ID.
 * cscDoubleSavePnameDoubleLog compares names against this column, so another product's name
 * becomes visible to that check only after this has run for it. The update is skipped when the
 * table is missing, and nothing changes when no row has this ProdInc.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscDouble
{
    /// <summary>
    /// 전송한 최종 상품명을 쇼핑몰 전송목록(cgCBTMain)의 DevInfo2 에 남긴다 (중복 상품명 기록의 기준)
    /// </summary>
    class cscDoubleSavePnameProt
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void SavePnameProt(string sPkind, string sMallKind, string sMallID, string sProdInc, string sBarCode, string sPname)
        {
            string sTname = "cgCBTMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostCBT()) + mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // The table must exist when the update is sent, or the statement fails; the exists
                // test keeps a missing table from raising an error.
                sqlString = "if exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')"
                          + " update [" + sDBO + "]." + sTname + " set DevInfo2 = @Pname where ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                // A null name is stored as an empty string, which the duplicate log never matches
                // against a non-empty name.
                sCmd.Parameters.AddWithValue("@Pname", sPname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The query text is shown with the error, and no retry is made.
                msgbox.Error("전송 상품명 저장:Query:" + sqlString, ex, true);
            }
        }
    }
}
