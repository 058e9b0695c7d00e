/*
 * Applies add-then-multiply price adjustments taken from bands looked up by sale price.
 * GetAddPriceArrange reads the first AddValue/RateValue band that covers sSprice from a table
 * chosen by sAddNum, and rewrites the list and sale prices in place. GetApriceMall does the same
 * against cgPriceResultDetail when the mini-shop setting is on; it returns the new prices through
 * out parameters and leaves the inputs alone. Both compute (price + AddValue) * RateValue and
 * report errors through a message box. Both close the reader and connection in finally, even after
 * an exception.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddPriceArrange
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscDB.cscDB db = new cscDB.cscDB();

        cscMiniShop.cscMiniShopMain minishopmain = new cscMiniShop.cscMiniShopMain();
        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();

        cscPriceResultMall_Setting priceresultmall_setting = new cscPriceResultMall_Setting();

        cscSetting.cscSettingAddSite settingaddsite = new cscSetting.cscSettingAddSite();
        cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();

        #region "보조[가격조정] 가격옵션(상세보기)  - public void GetAddPriceArrange(~~~)"
        /// <summary>
        /// sAddValue and sRateValue default to "0" and "1", which leave (price + add) * rate
        /// unchanged. They keep those values when no band matches or when sAddNum is empty or "0".
        /// bAddYes is false only in that empty-or-"0" case; a lookup with no matching band still
        /// returns true.
        /// </summary>
        public void GetAddPriceArrange(string sAddNum, string sMallKind, string sMallID, string sSprice,
                                        ref string sLrprice, ref string sSrprice,
                                        out string sAddValue, out string sRateValue, out bool bAddYes)
        {
            bAddYes = true; //Add하고나서 100원단위 절삭
            // The code derived from sAddNum becomes part of the table name,
            // cgAdd<code>PriceArrange.
            string sAddSite = addcommon.GetAddNumX(sAddNum);

            // An empty sale price becomes "0" so that Double.Parse below accepts it; sLrprice must
            // already be numeric.
            if(sSrprice == "")
            {
                sSrprice = "0";
            }
            
            sAddValue = "0";
            sRateValue = "1";

            if (sAddNum.Length < 1 || sAddNum.Equals("0"))
            {
                bAddYes = false;
            }
            else
            {
                System.Data.SqlClient.SqlConnection conn_vender = null;
                System.Data.SqlClient.SqlDataReader rd = null;
                try
                {
                    int iRecordCount = 0;
                    string sSource = string.Empty;

                    string loginid = login.GetLoginID();
                    string mdid = login.GetMDID();

                    conn_vender = db.Open(loginid);
                    string sDBO = db.GetDBO(loginid);

                    System.Text.StringBuilder SQL = new System.Text.StringBuilder();
                    SQL.Append("select top 1 AddValue,RateValue");
                    SQL.Append(" from [" + sDBO + "].cgAdd" + sAddSite + "PriceArrange");
                    SQL.Append(" where MallKind = @MallKind and MallID = @MallID");
                    // between is inclusive at both ends. With order by SpriceS and top 1,
                    // overlapping bands resolve to the one with the lowest start.
                    SQL.Append(" and @Sprice between SpriceS and SpriceE ");
                    SQL.Append(" order by SpriceS");
                    sSource = SQL.ToString().Trim();

                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn_vender;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = 300000;
                    cmd.CommandText = sSource;
                    cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                    cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                    // A non-numeric sSprice throws here, before the query runs, and ends in the
                    // catch with the prices unchanged.
                    cmd.Parameters.AddWithValue("@Sprice", Double.Parse(sSprice));
                    rd = cmd.ExecuteReader();

                    while (rd.Read())
                    {
                        iRecordCount++;

                        sAddValue = rd["AddValue"].ToString();
                        sRateValue = rd["RateValue"].ToString();

                        double dAddValue = Double.Parse(sAddValue);
                        double dRateValue = Double.Parse(sRateValue);

                        double dLaprice = 0;
                        double dSaprice = 0;

                        double dLrprice = Double.Parse(sLrprice);
                        double dSrprice = Double.Parse(sSrprice);

                        // Example: list 10000, sale 8000, AddValue 500 and RateValue 1.5 give
                        // 15750 and 12750.
                        dLaprice = (dLrprice + dAddValue) * dRateValue;
                        dSaprice = (dSrprice + dAddValue) * dRateValue;

                        // The results are written back as unrounded double text and replace the
                        // caller's values through ref.
                        sLrprice = dLaprice.ToString();
                        sSrprice = dSaprice.ToString();
                    }

                    rd.Close();
                    db.Close(conn_vender);
                }
                catch (Exception ex)
                {
                    msgbox.Error("목록보기", ex, true);
                }
                finally
                {
                    // Closes whatever the try left open, which happens when an exception
                    // interrupted it. After a normal run both are already closed, and these checks
                    // do nothing.
                    if (rd != null && !rd.IsClosed) rd.Close();
                    if (conn_vender != null && conn_vender.State != System.Data.ConnectionState.Closed) db.Close(conn_vender);
                }
            }
        }
        #endregion

        #region "보조[가격조정] 미니샵 할인 및 판매가(판매추천가) - public void GetApriceMall(string sMallKind, string sMallID, string sSprice, ~~~)"
        /// <summary>
        /// The outputs start as copies of the inputs and keep them when the mini-shop setting is
        /// off, no band matches or the query fails.
        /// </summary>
        public void GetApriceMall(string sMallKind, string sMallID, string sSprice,
                                   string sLrprice, string sSrprice,
                                   out string sLaprice, out string sSaprice)
        {
            if (sSrprice == "")
            {
                sSrprice = "0";
            }

            sLaprice = sLrprice;
            sSaprice = sSrprice;

            // Returns before opening any connection when the mini-shop setting is off.
            if (minishopsetting.MiniShopYes() == false) return;

            System.Data.SqlClient.SqlConnection conn_vender = null;
            System.Data.SqlClient.SqlDataReader rd = null;
            try
            {
                int iRecordCount = 0;
                string sSource = string.Empty;

                string loginid = login.GetLoginID();
                string mdid = login.GetMDID();

                conn_vender = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                System.Text.StringBuilder SQL = new System.Text.StringBuilder();
                SQL.Append("select top 1 AddValue,RateValue");
                SQL.Append(" from [" + sDBO + "].cgPriceResultDetail");
                SQL.Append(" where MallKind = @MallKind and MallID = @MallID");
                SQL.Append(" and @Sprice between SpriceS and SpriceE ");
                SQL.Append(" order by SpriceS");
                sSource = SQL.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn_vender;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandTimeout = 300000;
                cmd.CommandText = sSource;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                // A non-numeric sSprice throws here and ends in the catch, leaving the outputs
                // equal to the inputs.
                cmd.Parameters.AddWithValue("@Sprice", Double.Parse(sSprice));
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    iRecordCount++;

                    string sAddValue = rd["AddValue"].ToString();
                    string sRateValue = rd["RateValue"].ToString();

                    double dAddValue = Double.Parse(sAddValue);
                    double dRateValue = Double.Parse(sRateValue);

                    double dLaprice = 0;
                    double dSaprice = 0;

                    double dLrprice = Double.Parse(sLrprice);
                    double dSrprice = Double.Parse(sSrprice);

                    // Uses the same formula as GetAddPriceArrange; for example, list 20000 with
                    // AddValue 0 and RateValue 0.5 gives 10000.
                    dLaprice = (dLrprice + dAddValue) * dRateValue;
                    dSaprice = (dSrprice + dAddValue) * dRateValue;

                    sLaprice = dLaprice.ToString();
                    sSaprice = dSaprice.ToString();
                }

                rd.Close();
                db.Close(conn_vender);
            }
            catch (Exception ex)
            {
                msgbox.Error("목록보기", ex, true);
            }
            finally
            {
                // Same cleanup as in GetAddPriceArrange: it closes only what an exception left
                // open.
                if (rd != null && !rd.IsClosed) rd.Close();
                if (conn_vender != null && conn_vender.State != System.Data.ConnectionState.Closed) db.Close(conn_vender);
            }
        }
        #endregion
    }
}
