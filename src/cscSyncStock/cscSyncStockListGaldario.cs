/*
 * Fills a product list view with stock-check targets read from VCGPROD for each mall checked in
 * another list view. StockListGaldario first normalizes the product code range, writes a summary
 * line and blanks the browser. It then queries one mall at a time through a single reused OleDb
 * command. Each row's URL is rewritten by the sync and take helpers and optionally filtered
 * through ExistResult on a separate SQL connection. Every listed product becomes a 32-column item,
 * numbered in one running sequence.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscSyncCate;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// Builds the stock-check target list for the Galdario service. Each checked shop is read from
    /// VCGPROD and one row per product is added to lvwProd.
    /// </summary>
    class cscSyncStockListGaldario
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscDBOracle dboracle = new cscDBOracle();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();

        cscSyncCommonPname synccommonpname = new cscSyncCommonPname();
        cscSyncCommonPurl synccommonpurl = new cscSyncCommonPurl();
        /// <summary>
        /// sslist supplies ExistResult, which decides whether a product is skipped when rdoStockNo
        /// is checked.
        /// </summary>
        cscSyncStockList sslist = new cscSyncStockList();
        cscSyncCateGaldario scgaldario = new cscSyncCateGaldario();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeChangePurl tchangepurl = new cscTakeChangePurl();

        //상품대상관리 조회(Galdario)
        public bool StockListGaldario(string sStock, string sMallKind, string sPcodeS, string sPcodeE, string sTopCnt, TextBox txtStockXMLStockUrl, WebBrowser webbStockXMLStockUrl, ListView lvwMall, ListView lvwProd, RadioButton rdoStockNo)
        {
            string sVendorid = scgaldario.ServiceCode();

            // Empty bounds widen to the full range before conversion: an empty start becomes "0"
            // and an empty end "9999999999".
            if (sPcodeS.Length < 1)
            {
                sPcodeS = "0";
            }

            if (sPcodeE.Length < 1)
            {
                sPcodeE = "9999999999";
            }

            //////// 쇼핑몰상품코드 증분코드로 변경 /////////
            string sPcodeS_Ex = sPcodeS;
            string sPcodeE_Ex = sPcodeE;

            // GetProdIncXSE turns the raw start and end codes into the values compared with
            // assort_id. The _Ex copies are overwritten through its out parameters, and both the
            // summary text and the query use this converted pair.
            common.GetProdIncXSE(sPcodeS, sPcodeE, out sPcodeS_Ex, out sPcodeE_Ex);
            ////////////////////////////////////////////////

            if (sStock == "All")
            {
                // The stock code mapping only feeds the status text. The Galdario query never
                // filters on sStock.
                sStock = "All";
            }
            else if (sStock == "0")
            {
                sStock = "02";
            }
            else if (sStock == "1")
            {
                sStock = "01";
            }
            else if (sStock == "2")
            {
                sStock = "03";
            }
            else if (sStock == "3")
            {
                sStock = "04";
            }

            // The summary shows the mapped stock code, mall kind, count of checked malls,
            // converted range and sTopCnt; sTopCnt appears only here and does not limit the query.
            txtStockXMLStockUrl.Text = "재고구분:" + sStock + "/국가구분:" + sMallKind +
                                        "/쇼핑몰:" + lvwMall.CheckedItems.Count.ToString() + "건/시작코드:" +
                                        sPcodeS_Ex + "/종료코드:" + sPcodeE_Ex + "/상위:" + sTopCnt;


            // The browser and the product list are reset before any query runs, so an error
            // partway through leaves only the rows added before it.
            webbStockXMLStockUrl.Navigate("about:blank");
            lvwProd.Items.Clear();

            // conn is the SQL connection handed only to ExistResult, while Conn_OLE carries the
            // product query; both start null so the finally block always has a value to pass.
            SqlConnection conn = null;

            OleDbConnection Conn_OLE = null;

            //////////////////////////////////////////////////////

            try
            {

                string sContractID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                

                //Listview 파일 번호
                int iCihs = 0;

                //db Open
                conn = db.Open(sContractID);

                Conn_OLE = dboracle.Open(sContractID);

                // One command object serves every mall; only its text and parameters are reset on
                // each pass.
                OleDbCommand OleCmd = new OleDbCommand();
                OleCmd.Connection = Conn_OLE;
                OleDbDataReader OleRdr = null;

                //쇼핑몰별로 돌면서 상품정보 Select해서 Listview에 추가한다
                foreach (ListViewItem list in lvwMall.CheckedItems)
                {
                    // The mall column is the second subitem of the checked row, and GetMallID maps
                    // that text to the ID used in the query and in the rows below.
                    string sMallID = list.SubItems[1].Text.ToString().Trim();
                    sMallID = tcommon.GetMallID(sMallID);

                    // The four ? markers bind by position in the order MallKind, MallID, start,
                    // end; both range ends are inclusive, so start 100 and end 200 include 100 and
                    // 200.
                    string sOleSql = "SELECT  ProdInc,Assort_ID,PurlP,Lprice,Sprice,MallKind,MallID,Brand,Vendor_ID " +
                                      " From VCGPROD WHERE MallKind = ?" +
                                      "  AND MallID = ?" +
                                      "  AND assort_id >= ?" +
                                      " AND assort_id <= ?";



                    OleCmd.CommandText = sOleSql;
                    // Without clearing, the second mall would append four more values after the
                    // first mall's four.
                    OleCmd.Parameters.Clear();
                    OleCmd.Parameters.AddWithValue("MallKind", sMallKind);
                    OleCmd.Parameters.AddWithValue("MallID", sMallID);
                    OleCmd.Parameters.AddWithValue("PcodeS", sPcodeS_Ex);
                    OleCmd.Parameters.AddWithValue("PcodeE", sPcodeE_Ex);
                    OleRdr = OleCmd.ExecuteReader();
                    while (OleRdr.Read())
                    {
                        string sAssortID = OleRdr["Assort_ID"].ToString().Trim();
                        // Joins vendor ID and assortment ID with a hyphen, so Vendor_ID V1 and
                        // Assort_ID 123 give V1-123.
                        string sAssortID2 = OleRdr["Vendor_ID"].ToString().Trim() + "-" + sAssortID;
                        string sPurl = OleRdr["PurlP"].ToString().Trim();
                        // Category is always empty and weight always "200" for rows from this
                        // source.
                        string sCategory = string.Empty;
                        string sLprice = OleRdr["Lprice"].ToString().Trim();
                        string sSprice = OleRdr["Sprice"].ToString().Trim();
                        string sWeight = "200";

                        ///////////////// 상품url 화면 인코딩에 맞게 변경한다 ////////
                        sPurl = sPurl.Replace("^", "'");
                        ///////////////////////////////////////////////////////////

                        ///////////////// 상품Url 조건에 맞는site 재조립 한다/////////////////
                        synccommonpurl.PurlArrangeDisplay(sMallKind, sMallID, ref sPurl);

                        //////////////////////////////////////////////////////////////////
                        bool bGubun = true;

                        // When rdoStockNo is checked, a product is listed only if ExistResult
                        // returns false for its mall kind, mall ID and assortment ID; otherwise
                        // every row is listed.
                        if (rdoStockNo.Checked)
                        {
                            //결과에 존재하면 대상에 추가하지 않는다.
                            bGubun = !sslist.ExistResult(conn, sMallKind, sMallID, sAssortID);
                        }


                        if (bGubun)
                        {
                            // The number counts only listed products and keeps running across
                            // malls, so if the first mall lists 3 products the second mall's first
                            // row is numbered 4.
                            iCihs = iCihs + 1;

                            ////////////////// Listview 처리 //////////////////

                            ListViewItem lvi_Mall = lvwProd.Items.Add(iCihs.ToString());

                            //국가별
                            lvi_Mall.SubItems.Add(sMallKind);

                            //mall

                            string sMallId = sMallID;

                            // The test reads the URL before ChangePurl rewrites it below, and only
                            // the displayed mall columns change; the lookup above keeps sMallID.
                            if (sMallID == "zappos" && sPurl.ToLower().IndexOf("/product/") > -1)
                            {
                                sMallId = "zappos_brands";
                            }

                            lvi_Mall.SubItems.Add(sMallId);

                            //상품번호
                            lvi_Mall.SubItems.Add(sAssortID);

                            //동일
                            lvi_Mall.SubItems.Add("X");

                            //MallID
                            lvi_Mall.SubItems.Add(sMallId);

                            lvi_Mall.SubItems.Add(sAssortID2);

                            // 상품링크

                            sPurl = tchangepurl.ChangePurl(sMallKind, sMallID, sPurl);

                            // The stored URL has passed through the caret-to-apostrophe
                            // replacement, PurlArrangeDisplay and ChangePurl, in that order.
                            lvi_Mall.SubItems.Add(sPurl);

                            //카테고리
                            lvi_Mall.SubItems.Add(sCategory);

                            //폐지가격
                            lvi_Mall.SubItems.Add(sLprice);

                            //판매가격
                            lvi_Mall.SubItems.Add(sSprice);

                            //무게
                            lvi_Mall.SubItems.Add(sWeight);

                            //기타

                            lvi_Mall.SubItems.Add(string.Empty);
                            // Twenty empty subitems pad the row to 32 columns, from the row number
                            // at index 0 to index 31.
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);
                            lvi_Mall.SubItems.Add(string.Empty);

                        }
                    }

                    // The reader is closed before the next mall runs ExecuteReader again on the
                    // same command and connection.
                    OleRdr.Close();

                }
                ///////////////////////////////
                

                //db Close
                db.Close(conn);

            }
            catch (Exception ex) { msgbox.Error("재고대상관리(Galdario)", ex, true); }
            finally { dboracle.Close(Conn_OLE); }

            // Returns true in every case, including after an error message has been shown.
            return true;
        }
    }
}
