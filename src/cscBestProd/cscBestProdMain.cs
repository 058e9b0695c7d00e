/*
 * Loads key products from the database into a ListView for the mall rows the user has checked.
 * DisplayBestProd clears the main list, then calls DisplayBestProdByMallID once for each checked
 * mall, passing that mall's ID from its second column, and finally reports the total row count.
 * The per-mall method opens a connection for the current login, selects cgBestProd rows in that
 * login's schema, and appends one item per row in a fixed column layout. BestProdStateYes checks
 * whether the mall list's first row carries the ID best001, which is the ID cscBestProdStock gives
 * its first generated row.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscBestProd
{
    class cscBestProdMain
    {
        #region Private Properties

        private WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        private WelraLix.cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        /// <summary>
        /// Shows the information and error dialogs that the display methods raise.
        /// </summary>
        private WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();

        #endregion

        #region 중점상품 사용 여부 확인하기
        /// <summary>
        /// 중점상품 사용여부
        /// </summary>
        /// <param name="lvwMall"></param>
        public bool BestProdStateYes(ListView lvwMall)
        {
            // The method only returns false through the two early exits, so reaching the end
            // always yields true.
            bool rtn = true;
            // An empty mall list counts as the feature not being in use.
            if (lvwMall.Items.Count < 1)
            {
                return false;
            }
            // Reads the second column, so every mall row must have at least one subitem.
            string sMallID1 = lvwMall.Items[0].SubItems[1].Text.Trim();
            if (!sMallID1.Equals("best001"))
            {
                return false;
            }
            return rtn;
        }
        #endregion

        #region 중점상품 보기
        /// <summary>
        /// 중점상품 보기
        /// </summary>
        /// <param name="lvwMall"></param>
        /// <param name="lvwMain"></param>
        public void DisplayBestProd(ListView lvwMall, ListView lvwMain)
        {
            if (lvwMall.CheckedItems.Count < 1)
            {
                // With nothing checked, the main list is left untouched.
                msgbox.Infomation("불러오실 쇼핑몰을 선택해주세요.", "선택않됨");
            }
            else
            {
                // Cleared once before the loop, so rows from all checked malls pile up in one
                // list.
                lvwMain.Items.Clear();
                foreach (ListViewItem li in lvwMall.CheckedItems)
                {
                    string sBID = li.SubItems[1].Text.ToString().Trim();
                    DisplayBestProdByMallID(lvwMain, sBID);
                }

                // The count covers every mall together. Two malls returning 3 and 4 rows report 7.
                if (lvwMain.Items.Count < 1)
                {
                    msgbox.Infomation("검색된 항목이 없습니다.", "항목없음");
                }
                else
                {
                    msgbox.Infomation(lvwMain.Items.Count.ToString() + "항목이 검색되었습니다.", "정상처리");
                }
            }
        }
        #endregion

        #region 중점상품 보기 By MallID
        public void DisplayBestProdByMallID(ListView lvwMain, string sBID)
        {
            // The login ID picks both the connection and the schema name used in the query.
            string sLoginID = login.GetLoginID();
            string sSQL = string.Empty;
            // Restarts at 0 on each call, so with several malls the first column repeats 1, 2, …
            // for each mall.
            int iRow = 0;
            try
            {
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("select BID, MallKind, MallID, ProdInc,PnameD, SkuD, PurlP,PimgP,Lprice,Sprice,Ccode1, Ccode2, Ccode3, Ccode4, CreateDate8");
                // The schema name is joined into the SQL text inside brackets, while BID goes in
                // as a parameter. Rows whose ProdInc is zero or negative are left out.
                sbSQL.AppendLine(" from [" + sDBO + "].cgBestProd where BID = @BID and ProdInc > 0");
                sbSQL.AppendLine(" order by MallKind, MallID, ProdInc");

                sSQL = sbSQL.ToString();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSQL;
                // A null mall ID is sent as an empty string.
                cmd.Parameters.AddWithValue("@BID", (object)sBID ?? string.Empty);
                SqlDataReader rs = cmd.ExecuteReader();

                while (rs.Read())
                {
                    iRow++;
                    string sSetting1 = rs["BID"].ToString().Trim();
                    string sSetting2 = rs["MallKind"].ToString().Trim();
                    string sSetting3 = rs["MallID"].ToString().Trim();
                    // May rewrite the MallID value through the ref argument, based on MallKind.
                    mallid_setting.MallIDBarSetting(sSetting2, ref sSetting3);
                    string sSetting5 = rs["ProdInc"].ToString().Trim();

                    string sSetting6 = string.Empty;
                    string sSetting7 = string.Empty;
                    string sSetting8 = rs["PnameD"].ToString().Trim();
                    string sSetting9 = rs["PurlP"].ToString().Trim();
                    string sSetting10 = rs["PimgP"].ToString().Trim();
                    string sSetting11 = rs["Lprice"].ToString().Trim();
                    string sSetting12 = rs["Sprice"].ToString().Trim();
                    string sSetting13 = string.Empty;
                    string sSetting14 = string.Empty;
                    string sSetting15 = string.Empty;
                    string sSetting16 = "0";
                    string sSetting17 = string.Empty;
                    string sSetting18 = string.Empty;
                    string sSetting19 = string.Empty;
                    string sSetting20 = "0";
                    string sSetting21 = "0";
                    string sSetting22 = "0";
                    string sSetting23 = string.Empty;
                    string sSetting24 = rs["Ccode1"].ToString().Trim();
                    string sSetting25 = rs["Ccode2"].ToString().Trim();
                    string sSetting26 = rs["Ccode3"].ToString().Trim();
                    string sSetting27 = rs["Ccode4"].ToString().Trim();
                    string sSetting28 = "0";
                    string sSetting29 = "0";
                    string sSetting30 = string.Empty;
                    string sSetting31 = string.Empty;
                    string sSetting32 = string.Empty;
                    // ProdInc is read a second time here and goes into a later column.
                    string sSetting33 = rs["ProdInc"].ToString().Trim();
                    string sSetting34 = rs["SkuD"].ToString().Trim();
                    string sSetting35 = string.Empty;
                    string sSetting36 = string.Empty;
                    string sSetting37 = string.Empty;
                    string sSetting38 = string.Empty;
                    string sSetting39 = string.Empty;
                    string sSetting40 = string.Empty;
                    string sSetting41 = string.Empty;

                    // The mall ID is put in front of the product name, so rows from different
                    // malls can be told apart. For example, BID best003 and name Shoes give
                    // "[best003]Shoes".
                    sSetting8 = "[" + sBID + "]" + sSetting8;

                    // Each subitem's position must match the main list's column order. Category
                    // (sSetting23) is added before Point, MinPoint and MaxPoint, not in
                    // variable-number order.
                    ListViewItem li = lvwMain.Items.Add(iRow.ToString());
                    li.SubItems.Add(sSetting2);//MallKind
                    li.SubItems.Add(sSetting3);//MallID
                    li.SubItems.Add(sSetting5);//ProdInc
                    li.SubItems.Add(sSetting6);//ProdNo
                    li.SubItems.Add(sSetting7);//OptNo
                    li.SubItems.Add(sSetting8);//Pname
                    li.SubItems.Add(sSetting9);//URL
                    li.SubItems.Add(sSetting10);//Img URL
                    li.SubItems.Add(sSetting11);//Lprice
                    li.SubItems.Add(sSetting12);//Sprice
                    li.SubItems.Add(sSetting13);//Composit
                    li.SubItems.Add(sSetting14);//ProdCode
                    li.SubItems.Add(sSetting15);//Purchase
                    li.SubItems.Add(sSetting16);//UNCheck
                    li.SubItems.Add(sSetting17);//Marginrate
                    li.SubItems.Add(sSetting18);//OfferBadI
                    li.SubItems.Add(sSetting19);//OfferBadD
                    li.SubItems.Add(sSetting23);//Category
                    li.SubItems.Add(sSetting20);//Point
                    li.SubItems.Add(sSetting21);//MinPoint
                    li.SubItems.Add(sSetting22);//MaxPoint
                    li.SubItems.Add(sSetting24);//CCode1
                    li.SubItems.Add(sSetting25);//CCode2
                    li.SubItems.Add(sSetting26);//CCode3
                    li.SubItems.Add(sSetting27);//CCode4
                    li.SubItems.Add(sSetting28);//FreeDelMoney
                    li.SubItems.Add(sSetting29);//AddDelMoney
                    li.SubItems.Add(sSetting30);//SpecialRate
                    li.SubItems.Add(sSetting31);//FreeRate
                    li.SubItems.Add(sSetting32);//FixedRate
                    li.SubItems.Add(sSetting33);//AutoPrice1
                    li.SubItems.Add(sSetting34);//Cost
                    li.SubItems.Add(sSetting35);//PriceRoundS
                    li.SubItems.Add(sSetting36);//PriceRoundE
                    li.SubItems.Add(sSetting37);//FreeGift
                    li.SubItems.Add(sSetting38);//FreeGiftType
                    li.SubItems.Add(sSetting39);//FreeGiftRate
                    li.SubItems.Add(sSetting40);//AutoPrice2
                    li.SubItems.Add(sSetting41);//AutoPrice3
                }
                rs.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                // Any failure while connecting, querying or reading shows an error dialog. Rows
                // already added stay in the list.
                msgbox.Error("중점상품 목록보기", ex, true);
            }
        }
        #endregion

    }
}
