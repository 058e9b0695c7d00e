/*
 * Appends a list to a product's HTML description of every option priced above the product's own
 * sale price. The options come from joining the size table to the product table on ProdInc. When
 * per-mall tables are in use, both table names get a mall-specific suffix, and the schema comes
 * from the logged-in account's database. A failed query is shown through cscMsgBox and leaves the
 * description unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 상품설명에 옵션추가금 넣기: 옵션 판매가가 상품 판매가보다 비싼 옵션을 설명 끝에 적는다
    /// </summary>
    class cscSyncCommonOptionList
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 판매중(재고 "1")인 상품만. 예: 상품 판매가 100, 옵션 Red/L 판매가 120 -> "Red / L : +20".
        /// 추가금이 있는 옵션이 없으면 설명은 그대로
        /// </summary>
        public void GetStoryWithOption(string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock, ref string sStory)
        {
            // Only the exact string "1" proceeds. Any other stock value, including null or " 1",
            // returns with the story untouched.
            if (!"1".Equals(sStock))
            {
                return;
            }

            string sMallKindID = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // For example, MallID "ab-12" and MallKind "X" give the suffix "_ab12_X", so the
                // query reads cgSizeMain_ab12_X and cgProdMain_ab12_X.
                sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            string sqlString = string.Empty;
            StringBuilder sbOption = new StringBuilder();
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // Deleted options are filtered out, and rows come back ordered by color and then
                // Sinc, which fixes the order of the appended lines. Table names are concatenated
                // into the query, while ProdInc is passed as a parameter.
                sqlString = "select s.ColorTxt, s.SizeTxt, s.Sprice, SpriceP = p.Sprice"
                          + " from [" + sDBO + "].cgSizeMain" + sMallKindID + " s inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p"
                          + " on s.ProdInc = p.ProdInc"
                          + " where s.ProdInc = @ProdInc and s.DeleteYes = 0"
                          + " order by s.ColorTxt, s.Sinc";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sColorTxt = rdr["ColorTxt"].ToString().Trim();
                    string sSizeTxt = rdr["SizeTxt"].ToString().Trim();
                    string sSprice = rdr["Sprice"].ToString().Trim();
                    string sSpriceP = rdr["SpriceP"].ToString().Trim();
                    // A row is skipped when either its option price or the product price is not
                    // numeric.
                    if (common.IsNumeric(sSprice) && common.IsNumeric(sSpriceP))
                    {
                        // For example, option 120 minus product 100 gives +20. Options that cost
                        // the same or less add nothing.
                        double dAdd = double.Parse(sSprice) - double.Parse(sSpriceP);
                        if (dAdd > 0)
                        {
                            sbOption.Append("<br>" + sColorTxt + " / " + sSizeTxt + " : +" + dAdd.ToString());
                        }
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The query text goes into the message so the failing SQL is visible. Returning
                // here discards any rows already collected, so the story stays as it was.
                msgbox.Error("설명 옵션추가금 가져오기:Query:" + sqlString, ex, true);
                return;
            }

            if (sbOption.Length > 0)
            {
                // The "옵션추가금" heading is added once, followed by one "<br>" line per option.
                sStory = sStory + "<br><p>옵션추가금</p>" + sbOption.ToString();
            }
        }
    }
}
