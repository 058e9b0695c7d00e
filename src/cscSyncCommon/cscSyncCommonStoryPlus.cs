/*
 * Builds an HTML table, appended to the product description, that lists each colour whose shop
 * colour value differs from its colour name. It runs only when option management is on. The colour
 * table is chosen per mall only when the per-mall query setting is on; otherwise the plain
 * cgColorMain table is read. Rows are read in Cinc order, and deleted ones are skipped. With no
 * qualifying colour, or on a database error, the output stays empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 상품설명에 덧붙이는 표: 컬러명과 쇼핑몰 컬러값(ColorValue)
    /// </summary>
    class cscSyncCommonStoryPlus
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 옵션관리 사용시(ColorValue 가 있을 때)만, 컬러명과 다른 컬러값이 있는 컬러를 표로 만든다. 없으면 빈값
        /// </summary>
        public void GetStoryColorValueTable(string sMallKind, string sMallID, string sProdInc, out string sStoryTable)
        {
            sStoryTable = string.Empty;
            if (!datasetting.TransManageOptionYes())
            {
                return;
            }

            string sMallKindID = string.Empty;
            // Suffix example: mall ID "ab-cd" and kind "K" give "_abcd_K", so the query reads
            // cgColorMain_abcd_K. With the setting off, the suffix stays "".
            if (settingquery.QueryMallYes())
            {
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            string sqlString = string.Empty;
            StringBuilder sbRow = new StringBuilder();
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select ColorTxt, ColorValue from [" + sDBO + "].cgColorMain" + sMallKindID
                          + " where ProdInc = @ProdInc and DeleteYes = 0 order by Cinc";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sColorTxt = rdr["ColorTxt"].ToString().Trim();
                    string sColorValue = rdr["ColorValue"].ToString().Trim();
                    // A colour is listed only if it has a value and that value is not the same
                    // text as its name. For example, name "Red" with value "R01" gives a row,
                    // while value "Red" or "" gives none.
                    if (sColorValue.Length > 0 && !sColorValue.Equals(sColorTxt))
                    {
                        sbRow.Append("<tr><td>" + sColorTxt + "</td><td>" + sColorValue + "</td></tr>");
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("설명 컬러값표 가져오기:Query:" + sqlString, ex, true);
                // Returning here keeps sStoryTable empty, even if some rows were gathered before
                // the error.
                return;
            }

            // The header row is added only when at least one colour row exists, so a product whose
            // values all match their names yields "" rather than a header-only table.
            if (sbRow.Length > 0)
            {
                sStoryTable = "<table align='center' border=1><tr><td>컬러</td><td>컬러값</td></tr>" + sbRow.ToString() + "</table>";
            }
        }
    }
}
