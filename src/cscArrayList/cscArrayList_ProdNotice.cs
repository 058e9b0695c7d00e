using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscArrayList
{
    /// <summary>
    /// The product notice (품목고시) of a category: its code, its title and its entries
    /// ("Title:Value"), kept in cgProdNotice by category.
    /// </summary>
    class cscArrayList_ProdNotice
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The notice of the most exact category row: Ccode1 must match, and Ccode2..Ccode4 match
        /// or are empty in the row, the row with most codes first. Its entries (NoticeList, one
        /// a line) are added to aArrayList; bResult tells whether a row was found. Without the
        /// table there is no notice.
        /// </summary>
        public void GetArrayList_ProdNotice(string sAddNum, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            out string sNoticeCode, out string sNoticeTitle, ref ArrayList aArrayList, out bool bResult)
        {
            sNoticeCode = string.Empty;
            sNoticeTitle = string.Empty;
            bResult = false;

            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sqlString = "select count(*) from sysobjects where xtype = 'U' and name = 'cgProdNotice'";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                if (Convert.ToInt32(sCmd.ExecuteScalar()) < 1)
                {
                    db.Close(sconn);
                    return;
                }

                sqlString = "select top 1 NoticeCode, NoticeTitle, NoticeList from [" + sDBO + "].cgProdNotice"
                    + " where DeleteYes = 0 and Ccode1 = @Ccode1"
                    + " and (Ccode2 = '' or Ccode2 = @Ccode2) and (Ccode3 = '' or Ccode3 = @Ccode3) and (Ccode4 = '' or Ccode4 = @Ccode4)"
                    + " order by len(Ccode4) desc, len(Ccode3) desc, len(Ccode2) desc";
                sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode3", sCcode3 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode4", sCcode4 ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    sNoticeCode = rdr["NoticeCode"].ToString().Trim();
                    sNoticeTitle = rdr["NoticeTitle"].ToString().Trim();
                    foreach (string sLine in rdr["NoticeList"].ToString().Replace("\r", string.Empty).Split('\n'))
                    {
                        if (sLine.Trim().Length > 0)
                        {
                            aArrayList.Add(sLine.Trim());
                        }
                    }
                    bResult = true;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("분류별 품목고시 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
