/*
 * Builds stock-check targets for a second service from the vitasrt table and offers two code
 * lookups against vendor tables. MallCode and BrandCode each open their own OleDb connection, run
 * one parameterized query and return the last matching ID, or "NONE". StockListSelravia normalizes
 * the code range and maps the stock choice to a shortage code. It then queries each checked mall
 * by service code, mall name, code range, shortage code and URL pattern. One 32-column row is
 * added per product that passes the optional ExistResult check.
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
    /// Builds stock-check targets for the Selravia service from vitasrt. It also looks up mall and
    /// brand codes in the vendor tables.
    /// </summary>
    class cscSyncStockListSelravia
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscDBOracle dboracle = new cscDBOracle();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();

        cscSyncCommonPname synccommonpname = new cscSyncCommonPname();
        cscSyncCommonPurl synccommonpurl = new cscSyncCommonPurl();
        cscSyncStockList sslist = new cscSyncStockList();
        cscSyncCateSelravia scwizwid = new cscSyncCateSelravia();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeChangePurl tchangepurl = new cscTakeChangePurl();


        //Selravia MallCode가져오기
        public string MallCode(string sMallKind,string sMallID)
        {
            // The result stays "NONE" when no row matches; when several rows match, the last one
            // read wins.
            string sResult = "NONE";

            int jCihs = 0;

            OleDbConnection OraConn_Ware = null;

            try
            {
                string sContractID = login.GetLoginID();
                string sServiceID = login.GetServiceID();


                // Matching ignores case: the column is lowered in SQL and the parameter is lowered
                // before binding, so a mall ID given as ABC matches a stored name abc.
                string sOleSql = "select vendor_id from cmvdmr where vd_type_cd = '0422' and eff_end_dt = '99991231' and site_gb = '23' and lower(vd_nm) =  ?";

                // The connection is opened per call and closed in the finally block, even after an
                // error.
                OraConn_Ware = dboracle.Open(sContractID);

                OleDbCommand OleCmd = new OleDbCommand();
                OleCmd.Connection = OraConn_Ware;
                OleCmd.CommandText = sOleSql;
                OleCmd.Parameters.AddWithValue("vd_nm", sMallID.ToLower());

                OleDbDataReader OleRdr = OleCmd.ExecuteReader();
                while (OleRdr.Read())
                {
                    jCihs = jCihs + 1;
                    sResult = OleRdr["vendor_id"].ToString().Trim();
                }

                OleRdr.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown instead of thrown, so the caller receives the value read so far
                // or "NONE".
                this.msgbox.Error("Wizwid에서 MallCode가져오기", ex, true);
            }
            finally
            {
                dboracle.Close(OraConn_Ware);
            }

            return sResult;
        }



        //Selravia BrandCode가져오기
        public string BrandCode(string sBrand)
        {
            string sResult = "NONE";

            // Apostrophes become "@" before lowering, so the query compares against names holding
            // "@" in those places; for example O'Brien is looked up as o@brien.
            sBrand = sBrand.Replace("'", "@");

            int jCihs = 0;

            OleDbConnection OraConn_Ware = null;

            try
            {
                string sContractID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // The service code limits brands to this vendor; it binds to the first ? and the
                // lowered brand to the second.
                string sVendorid = scwizwid.ServiceCode();


                string sOleSql = "select brand_id " +
                                 "From itbrnd " +
                                 "where vendor_id = ? and post = '01' and lower(brand_enm) =  ?";

                OraConn_Ware = dboracle.Open(sContractID);

                OleDbCommand OleCmd = new OleDbCommand();
                OleCmd.Connection = OraConn_Ware;
                OleCmd.CommandText = sOleSql;
                OleCmd.Parameters.AddWithValue("vendor_id", sVendorid);
                OleCmd.Parameters.AddWithValue("brand_enm", sBrand.ToLower());

                OleDbDataReader OleRdr = OleCmd.ExecuteReader();
                while (OleRdr.Read())
                {
                    jCihs = jCihs + 1;
                    sResult = OleRdr["brand_id"].ToString().Trim();
                }

                OleRdr.Close();
            }
            catch (Exception ex)
            {
                this.msgbox.Error("Wizwid에서 BrandCode가져오기", ex, true);
            }
            finally
            {
                dboracle.Close(OraConn_Ware);
            }

            return sResult;
        }



        //상품대상관리 조회(Selravia)
        public bool StockListSelravia(string sStock, string sMallKind, string sPcodeS, string sPcodeE, string sTopCnt, TextBox txtStockXMLStockUrl, WebBrowser webbStockXMLStockUrl, ListView lvwMall, ListView lvwProd, RadioButton rdoStockNo)
        {

            // sVendorid binds to as_vendor_id, so only rows of this service are listed.
            string sVendorid = scwizwid.ServiceCode();

            // An empty start becomes "0" and an empty end "9999999999" before GetProdIncXSE
            // converts both into assort_id bounds.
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

            common.GetProdIncXSE(sPcodeS, sPcodeE, out sPcodeS_Ex, out sPcodeE_Ex);
            ////////////////////////////////////////////////

            if (sStock == "All")
            {
                // UI choices map to shortage_yn codes: 0 becomes 02, 1 becomes 01, 2 becomes 03, 3
                // becomes 04. Any other value passes through unchanged. "All" is sent as is, and the
                // query then matches every shortage_yn.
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

            // The stock code in this summary is also bound into the query below, so the text
            // matches the filter applied.
            txtStockXMLStockUrl.Text = "재고구분:" + sStock + "/국가구분:" + sMallKind +
                                        "/쇼핑몰:" + lvwMall.CheckedItems.Count.ToString() + "건/시작코드:" +
                                        sPcodeS_Ex + "/종료코드:" + sPcodeE_Ex + "/상위:" + sTopCnt;


            // The browser and the product list are cleared first, so a failure midway leaves only
            // rows added before it.
            webbStockXMLStockUrl.Navigate("about:blank");
            lvwProd.Items.Clear();

            SqlConnection conn = null;

            OleDbConnection Conn_OLE = null;

            //////////////////////////////////////////////////////

            try
            {

                // sServiceID becomes the prefix of each row's second ID column below.
                string sContractID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                //Listview 파일 번호
                int iCihs = 0;

                //db Open
                conn = db.Open(sContractID);

                Conn_OLE = dboracle.Open(sContractID);

                OleDbCommand OleCmd = new OleDbCommand();
                OleCmd.Connection = Conn_OLE;
                OleDbDataReader OleRdr = null;

                //쇼핑몰별로 돌면서 상품정보 Select해서 Listview에 추가한다
                foreach (ListViewItem list in lvwMall.CheckedItems)
                {
                    // The checked row's second subitem is mapped by GetMallID; the result is used
                    // for vd_nm, the URL pattern and the row's mall columns.
                    string sMallID = list.SubItems[1].Text.ToString().Trim();
                    sMallID = tcommon.GetMallID(sMallID);
                    // A product must match the service code, the mall name, the inclusive
                    // assortment range, the shortage code unless it is All, and a URL containing
                    // the mall ID.
                    string sOleSql = "SELECT     assort_id, purl, price " +
                                      " From vitasrt " +
                                      "  WHERE  as_vendor_id = ? " +
                                      "  AND vd_nm = ? " +
                                      "  AND assort_id >= ? " +
                                      "  AND assort_id <= ? " +
                                      "   AND (shortage_yn = ? OR ? = 'All') " +
                                      "   AND purl like ?"; //mall별 조회 추가 

                    // OleDb binds "?" markers by position, so the seven values below must stay in
                    // this exact order.
                    OleCmd.CommandText = sOleSql;
                    // Cleared on each pass, otherwise every new mall would append seven more
                    // values after the previous ones.
                    OleCmd.Parameters.Clear();
                    OleCmd.Parameters.AddWithValue("as_vendor_id", sVendorid);
                    OleCmd.Parameters.AddWithValue("vd_nm", sMallID);
                    OleCmd.Parameters.AddWithValue("PcodeS", sPcodeS_Ex);
                    OleCmd.Parameters.AddWithValue("PcodeE", sPcodeE_Ex);
                    // sStock binds twice, as the shortage_yn value and for the All test, so "01"
                    // lists only shortage_yn 01 rows, while All makes the OR true for every row.
                    OleCmd.Parameters.AddWithValue("shortage_yn", sStock);
                    OleCmd.Parameters.AddWithValue("StockAll", sStock);
                    // The mall ID is wrapped in % wildcards, so abc matches any purl containing
                    // abc; a _ or % inside the ID also acts as a LIKE wildcard.
                    OleCmd.Parameters.AddWithValue("purl", "%" + sMallID + "%");
                    OleRdr = OleCmd.ExecuteReader();
                    while (OleRdr.Read())
                    {
                        string sAssortID = OleRdr["assort_id"].ToString().Trim();
                        // The second ID is the logged-in service ID, a hyphen and the assortment
                        // ID, so S1 and 123 give S1-123.
                        string sAssortID2 = sServiceID + "-" + sAssortID;
                        string sPurl = OleRdr["purl"].ToString().Trim();
                        string sCategory = string.Empty;
                        string sLprice = OleRdr["price"].ToString().Trim();
                        // vitasrt supplies one price, so both price columns of the row receive the
                        // same value.
                        string sSprice = sLprice;
                        string sWeight = "200";

                        ///////////////// 상품url 화면 인코딩에 맞게 변경한다 ////////
                        sPurl = sPurl.Replace("^", "'");
                        ///////////////////////////////////////////////////////////

                        ///////////////// 상품Url 조건에 맞는site 재조립 한다/////////////////
                        synccommonpurl.PurlArrangeDisplay(sMallKind, sMallID, ref sPurl);

                        //////////////////////////////////////////////////////////////////

                        bool bGubun = true;

                        // When rdoStockNo is checked, a product is listed only if ExistResult
                        // returns false for its mall kind, mall ID and assortment ID.
                        if (rdoStockNo.Checked)
                        {
                            //결과에 존재하면 대상에 추가하지 않는다.
                            bGubun = !sslist.ExistResult(conn, sMallKind,sMallID, sAssortID);
                        }


                        if (bGubun)
                        {
                            // Numbering counts only listed products and runs on across malls:
                            // three rows from the first mall make the next mall start at 4.
                            iCihs = iCihs + 1;

                            ////////////////// Listview 처리 //////////////////

                            ListViewItem lvi_Mall = lvwProd.Items.Add(iCihs.ToString());

                            //국가별
                            lvi_Mall.SubItems.Add(sMallKind);

                            //mall

                            string sMallId = sMallID;

                            // The URL is tested in lower case and before ChangePurl runs; only the
                            // displayed mall columns take the replacement ID.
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

                            // The stored URL has gone through the caret replacement,
                            // PurlArrangeDisplay and ChangePurl, in that order.
                            lvi_Mall.SubItems.Add(sPurl);

                            //카테고리
                            lvi_Mall.SubItems.Add(sCategory);

                            //폐지가격
                            lvi_Mall.SubItems.Add(sSprice);

                            //판매가격
                            lvi_Mall.SubItems.Add(sLprice);

                            //무게
                            lvi_Mall.SubItems.Add(sWeight);

                            //기타

                            lvi_Mall.SubItems.Add(string.Empty);
                            // Twenty empty subitems complete the row at 32 columns, index 0
                            // through 31.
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

                    // Closing here lets the next mall call ExecuteReader again on the same command
                    // and connection.
                    OleRdr.Close();

                }
                ///////////////////////////////

                //db Close
                db.Close(conn);

            }
            catch (Exception ex) { msgbox.Error("재고대상관리(Selravia)", ex, true); }
            finally {dboracle.Close(Conn_OLE); }

            // Returns true in every case, including after an error message.
            return true;
        }



        public void StockSelraviaStockListXML(string sStock, string sMallKind, string sMallID, string sPcodeS, string sPcodeE, string sTopCnt, TextBox txtStockXMLStockUrl, WebBrowser webbStockXMLStockUrl)
        {
        }

        public void StockSelravia_Backup(ComboBox cboMallKind, WebBrowser webbMain, ListView lvwMain, RadioButton rdoStockNo)
        {
        }
    }
}
