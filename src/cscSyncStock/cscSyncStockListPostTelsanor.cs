/*
 * Loads products for each mall checked in one ListView and appends them as rows to a second
 * ListView for stock management. StockListPostTelsanor normalizes the product code range, clears
 * the product list once, then derives each checked mall's ID and calls StockListPostTelsanorMall,
 * passing a running counter by ref so row numbers continue across malls. The per-mall method
 * builds a parameterized SELECT with optional stock and category filters, reads each row, adjusts
 * the product URL for display and adds one item with fixed column positions. Query failures are
 * caught per mall and shown in a message box, so the loop goes on to the next mall.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSyncCommon;
using WelraLix.cscSetting;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockListPostTelsanor
    {
        /// <summary>
        /// Helper instances made with each object; db opens and closes the connection, login
        /// supplies the IDs passed to it, settingquery decides the table suffix and msgbox reports
        /// failures.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSyncCommon.cscSyncCommonPname synccommonpname = new cscSyncCommon.cscSyncCommonPname();
        cscSyncCommon.cscSyncCommonPurl synccommonpurl = new cscSyncCommon.cscSyncCommonPurl();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Always returns true, because errors are handled inside the per-mall method rather than
        /// passed back; the code range strings must not be null, since their Length is read.
        /// </summary>
        public bool StockListPostTelsanor(string sStock, string sPcodeS, string sPcodeE, string sTopCnt
            , string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S
            , ListView lvwMall, ListView lvwProd
            , TextBox txtStockXMLStockUrl, WebBrowser webbStockXMLStockUrl)
        {
            int iCnt = 0;

            // An empty bound becomes the widest ten-digit bound, so with both empty the range is
            // "0000000000" to "9999999999".
            if (sPcodeS.Length < 1)
                sPcodeS = "0000000000";
            if (sPcodeE.Length < 1)
                sPcodeE = "9999999999";

            // Cleared only once, before the loop, so rows from all checked malls accumulate in the
            // same list.
            lvwProd.Items.Clear();

            foreach (ListViewItem lvi in lvwMall.CheckedItems)
            {
                // The mall list is read by position: the kind is in the subitem at index 2 and the
                // ID in the subitem at index 1.
                string sMallKind = lvi.SubItems[2].Text.ToString().Trim();
                string sMallID = lvi.SubItems[1].Text.ToString().Trim();

                if (sMallID.IndexOf("(") > -1)
                {
                    // A leading "|" is added so StartEnd has a start marker before the text that
                    // runs up to "(".
                    sMallID = tcommon.StartEnd("|" + sMallID, "|", "(");
                }

                mallid.GetMallIDOnly(ref sMallID);

                // iCnt is shared by ref, so the second mall's first row is numbered one past the
                // first mall's last row.
                StockListPostTelsanorMall(sStock, sMallKind, sMallID
                    , sPcodeS, sPcodeE, sTopCnt
                    , sCcode1S, sCcode2S, sCcode3S, sCcode4S
                    , lvwProd, ref iCnt);

            }

            return true;
        }

        /// <summary>
        /// Appends matching rows for one mall to lvwProd and advances iCnt by one per row read.
        /// </summary>
        public void StockListPostTelsanorMall(string sStock, string sMallKind, string sMallID
            , string sPcodeS, string sPcodeE, string sTopCnt
            , string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S
            , ListView lvwProd, ref int iCnt)
        {
            string sPcodeSM = sPcodeS;
            string sPcodeEM = sPcodeE;

            // GetProdIncXSE supplies the bounds actually bound to the query; as out parameters
            // they replace the copies assigned above.
            common.GetProdIncXSE(sPcodeS, sPcodeE, out sPcodeSM, out sPcodeEM);

            string sqlsrc = string.Empty;
            string sCcodeType = string.Empty;

            if (settingquery.QueryMallYes())
            {
                // With per-mall tables enabled, mall ID "ab-12" and kind "K" give the suffix
                // "_ab12_K", so the table is cgProdMain_ab12_K; otherwise the base cgProdMain
                // table is read.
                sCcodeType = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                SqlCommand sqlCmd = new SqlCommand() { Connection = sqlConn, CommandType = CommandType.Text };

                sqlsrc = "select ProdInc,BrandID,PnameD,PurlP,PimgP,Lprice,Sprice,Stock,Ccode1,Ccode2,Ccode3,Ccode4,SkuD";
                // The schema and table name are concatenated into the text because SQL parameters
                // can only carry values, not object names.
                sqlsrc += " from [" + sDBO + "].cgProdMain" + sCcodeType;
                // Only rows with all three flags set are read, and Between includes both bounds.
                sqlsrc += " where TransYes=1 and DetailYes=1 and MappingYes=1 and ProdInc Between @PcodeS and @PcodeE";
                sqlCmd.Parameters.AddWithValue("@PcodeS", sPcodeSM ?? string.Empty);
                sqlCmd.Parameters.AddWithValue("@PcodeE", sPcodeEM ?? string.Empty);

                // The stock filter is skipped for "All" but the category filters for lowercase
                // "all"; these comparisons are case-sensitive, so any other spelling adds the
                // filter.
                if (sStock != "All")
                {
                    sqlsrc += " and Stock = @Stock";
                    sqlCmd.Parameters.AddWithValue("@Stock", sStock ?? string.Empty);
                }
                if (sCcode1S != "all")
                {
                    sqlsrc += " and Ccode1 = @Ccode1";
                    sqlCmd.Parameters.AddWithValue("@Ccode1", sCcode1S ?? string.Empty);
                }
                if (sCcode2S != "all")
                {
                    sqlsrc += " and Ccode2 = @Ccode2";
                    sqlCmd.Parameters.AddWithValue("@Ccode2", sCcode2S ?? string.Empty);
                }
                if (sCcode3S != "all")
                {
                    sqlsrc += " and Ccode3 = @Ccode3";
                    sqlCmd.Parameters.AddWithValue("@Ccode3", sCcode3S ?? string.Empty);
                }
                if (sCcode4S != "all")
                {
                    sqlsrc += " and Ccode4 = @Ccode4";
                    sqlCmd.Parameters.AddWithValue("@Ccode4", sCcode4S ?? string.Empty);
                }

                sqlCmd.CommandText = sqlsrc;

                SqlDataReader dr = sqlCmd.ExecuteReader();
                while (dr.Read())
                {
                    string sProdInc = dr["ProdInc"].ToString().Trim();
                    string sBrandID = dr["BrandID"].ToString().Trim();
                    string sPname = dr["PnameD"].ToString().Trim();
                    string sPurl = dr["PurlP"].ToString().Trim();
                    string sPimg = dr["PimgP"].ToString().Trim();
                    string sLprice = dr["Lprice"].ToString().Trim();
                    string sSprice = dr["Sprice"].ToString().Trim();
                    string sStockQty = dr["Stock"].ToString().Trim();
                    string sCcode1 = dr["Ccode1"].ToString().Trim();
                    string sCcode2 = dr["Ccode2"].ToString().Trim();
                    string sCcode3 = dr["Ccode3"].ToString().Trim();
                    string sCcode4 = dr["Ccode4"].ToString().Trim();
                    string sSkuD = dr["SkuD"].ToString().Trim();

                    // Any "^" in the stored URL is turned back into an apostrophe before the
                    // mall-specific display adjustment.
                    sPurl = sPurl.Replace("^", "'");

                    synccommonpurl.PurlArrangeDisplay(sMallKind, sMallID, ref sPurl);

                    // Incremented before use, so numbering starts at 1 and the item text holds the
                    // row number.
                    iCnt = iCnt + 1;

                    // Each item has 34 cells in a fixed order: index 1 kind, 2 mall ID, 3 product
                    // code, 22 to 25 the category codes, 31 the product code again and 32 SkuD.
                    // The order of these Add calls must match the list's columns.
                    ListViewItem rsItem = lvwProd.Items.Add(iCnt.ToString());
                    string MallKind = sMallKind;
                    string MallID   = sMallID;
                    rsItem.SubItems.Add(MallKind);
                    rsItem.SubItems.Add(MallID);
                    rsItem.SubItems.Add(sProdInc);    //1
                    rsItem.SubItems.Add("X");        //2
                    rsItem.SubItems.Add(sBrandID);    //3
                    rsItem.SubItems.Add(sPname);      //1
                    rsItem.SubItems.Add(sPurl);       //2
                    rsItem.SubItems.Add(sPimg);       //3
                    rsItem.SubItems.Add(sLprice);     //4
                    rsItem.SubItems.Add(sSprice);     //5
                    rsItem.SubItems.Add(sStockQty);   //6
                    rsItem.SubItems.Add(string.Empty);//7
                    rsItem.SubItems.Add(string.Empty);//8
                    rsItem.SubItems.Add(string.Empty);//9
                    rsItem.SubItems.Add(string.Empty);//10
                    rsItem.SubItems.Add(string.Empty);//11
                    rsItem.SubItems.Add(string.Empty);//12
                    rsItem.SubItems.Add(string.Empty);//13
                    rsItem.SubItems.Add(string.Empty);//14
                    rsItem.SubItems.Add(string.Empty);//15
                    rsItem.SubItems.Add(string.Empty);//16
                    rsItem.SubItems.Add(sCcode1);     //17
                    rsItem.SubItems.Add(sCcode2);     //18
                    rsItem.SubItems.Add(sCcode3);     //19
                    rsItem.SubItems.Add(sCcode4);     //20
                    rsItem.SubItems.Add(string.Empty);//21
                    rsItem.SubItems.Add(string.Empty);//22
                    rsItem.SubItems.Add(string.Empty);//23
                    rsItem.SubItems.Add(string.Empty);//24
                    rsItem.SubItems.Add(string.Empty);//25
                    rsItem.SubItems.Add(sProdInc);    //26
                    rsItem.SubItems.Add(sSkuD);       //27
                    rsItem.SubItems.Add(string.Empty);//28

                }
                dr.Close();

                db.Close(sqlConn);
            }
            catch (Exception ex)
            {
                // Any failure while opening, querying or reading is shown in an error dialog with
                // this caption, and the method returns normally.
                msgbox.Error("재고관리를 위한 상품가져오기", ex, true);
            }

        }

    }
}
