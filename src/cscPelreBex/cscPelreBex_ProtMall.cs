/*
 * Keeps a per-mall set of 32 on/off flags in the customer's cgNHProtMall table, whose name takes a
 * suffix computed from addnum and addcommon, and edits them through a ListView and a matching bank
 * of checkboxes. DisplayProtMall first inserts an all-zero row for every mall kind and ID pair in
 * cgQueryMall that has no row yet. It then lists the stored rows, one column per flag, in a fixed
 * column order. SelectedProtMall copies the flag columns of the first selected row into the
 * checkboxes. SaveProtMall writes the checkbox states back to every checked row as '0' or '1'.
 * Both read the list by position, so they rely on DisplayProtMall having filled it with that
 * layout first.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscAdd;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscSetting;
using WelraLix.cpy0Version;
namespace WelraLix.cscPelreBex 
{
    /// <summary>
    /// Holds no state of its own between calls beyond the helper objects below. Each public method
    /// opens and closes its own connection and catches every exception, reporting it through
    /// msgbox.Error.
    /// </summary>
    class cscPelreBex_ProtMall
    {
        /// <summary>
        /// addnum and addcommon together give the table-name suffix. SaveProtMall and
        /// DisplayProtMall each compute it again on every call, so they work on the same table only
        /// while GetAddNumPostNH and GetAddTnameX return the same values.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        /// <summary>
        /// db.Open and db.GetDBO are both keyed on the login ID, so the connection and the schema
        /// name in square brackets come from the same customer. db.Close takes back the connection
        /// that Open handed out.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Used only in DisplayProtMall, where Chang01ToXOB turns each stored flag value into the
        /// text put in the list columns that SelectedProtMall later tests against "X".
        /// </summary>
        cscField field = new cscField();
        /// <summary>
        /// Supplies the login ID, which picks the database and fills CustID on inserted rows, and
        /// the MDID, which is written as CreateOper and ModifyOper.
        /// </summary>
        cscLogin login = new cscLogin();
        /// <summary>
        /// DisplayProtMall passes each mall ID to MallIDBarSetting by ref, so the ID shown in the
        /// list may differ from the stored value.
        /// </summary>
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        /// <summary>
        /// Every method ends in a catch that calls msgbox.Error with the exception text followed by
        /// whatever query text was last built.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();
        cscVersion version = new cscVersion();
        cscSettingYes settingyes = new cscSettingYes();
        
        /// <summary>
        /// Fills the 32 checkboxes from the first selected row of lvwMain. A box is cleared when
        /// its column reads exactly "X" and set otherwise. Nothing goes to the database. The
        /// parameter order matches SaveProtMall, and each box maps to the column whose index is one
        /// less than its flag number in DisplayProtMall. For example, the product-name box reads
        /// column 3, which DisplayProtMall fills with sFlag4.
        /// </summary>
        public void SelectedProtMall(CheckBox chkPelreBexProtMallProdName,
                                     CheckBox chkPelreBexProtMallProdNameOrg, CheckBox chkPelreBexProtMallProdBrand, CheckBox chkPelreBexProtMallProdPriceType, CheckBox chkPelreBexProtMallProdWeight,
                                     CheckBox chkPelreBexProtMallProdPrice, CheckBox chkPelreBexProtMallProdPriceOrg, CheckBox chkPelreBexProtMallSupplyPriceOrg, CheckBox chkPelreBexProtMallProdSupplyPrice,
                                     CheckBox chkPelreBexProtMallProdSupplyPriceOrg, CheckBox chkPelreBexProtMallProdImgLink, 
                                     CheckBox chkPelreBexProtMallProductID, CheckBox chkPelreBexProtMallProdCategory, CheckBox chkPelreBexProtMallProdContents, CheckBox chkPelreBexProtMallProdOptName, CheckBox chkPelreBexProtMallProdOpt, CheckBox chkPelreBexProtMallSendProdCode,
                                     CheckBox chkProdLinkageCate, CheckBox chkProdCateName1, CheckBox chkProdCateName2, CheckBox chkProdCateName3, CheckBox chkProdCateName4,
                                     CheckBox chkProdCateCode1, CheckBox chkProdCateCode2, CheckBox chkProdCateCode3, CheckBox chkProdCateCode4,
                                     CheckBox chkProdCondition, CheckBox chkProdOrigin, CheckBox chkProdDealrID, CheckBox chkProdLinkageID, CheckBox chkProdOptType, CheckBox chkSiteTransPrice,
                                     System.Windows.Forms.ListView lvwMain)
        {
            string sQuery = string.Empty;

            SqlCommand comm1 = new SqlCommand();
            SqlCommand comm2 = new SqlCommand();            

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                // SelectedItems[0] throws when nothing is selected, and a row with fewer than 35
                // columns throws on a later read. All 32 reads happen before any box is touched,
                // so in either case every checkbox keeps its state and the catch below reports the
                // error with an empty query part.
                string sProdName = lvwMain.SelectedItems[0].SubItems[3].Text.ToString();
                string sProdNameOrg = lvwMain.SelectedItems[0].SubItems[4].Text.ToString();
                string sProdBrand = lvwMain.SelectedItems[0].SubItems[5].Text.ToString();
                string sProdPriceType = lvwMain.SelectedItems[0].SubItems[6].Text.ToString();
                string sProdWeight = lvwMain.SelectedItems[0].SubItems[7].Text.ToString();
                string sProdPrice = lvwMain.SelectedItems[0].SubItems[8].Text.ToString();
                string sProdPriceOrg = lvwMain.SelectedItems[0].SubItems[9].Text.ToString();
                string sSupplyPriceOrg = lvwMain.SelectedItems[0].SubItems[10].Text.ToString();
                string sProdSupplyPrice = lvwMain.SelectedItems[0].SubItems[11].Text.ToString();
                string sProdSupplyPriceOrg = lvwMain.SelectedItems[0].SubItems[12].Text.ToString();
                string sProdImgLink = lvwMain.SelectedItems[0].SubItems[13].Text.ToString();
                string sProductID = lvwMain.SelectedItems[0].SubItems[14].Text.ToString();
                string sProdCategory = lvwMain.SelectedItems[0].SubItems[15].Text.ToString();
                string sProdContents = lvwMain.SelectedItems[0].SubItems[16].Text.ToString();
                string sProdOptName = lvwMain.SelectedItems[0].SubItems[17].Text.ToString();
                string sProdOpt = lvwMain.SelectedItems[0].SubItems[18].Text.ToString();
                string sSendProdCode = lvwMain.SelectedItems[0].SubItems[19].Text.ToString();
                string sProdLinkageCate = lvwMain.SelectedItems[0].SubItems[20].Text.ToString();
                string sProdCateName1 = lvwMain.SelectedItems[0].SubItems[21].Text.ToString();
                string sProdCateName2 = lvwMain.SelectedItems[0].SubItems[22].Text.ToString();
                string sProdCateName3 = lvwMain.SelectedItems[0].SubItems[23].Text.ToString();
                string sProdCateName4 = lvwMain.SelectedItems[0].SubItems[24].Text.ToString();
                string sProdCateCode1 = lvwMain.SelectedItems[0].SubItems[25].Text.ToString();
                string sProdCateCode2 = lvwMain.SelectedItems[0].SubItems[26].Text.ToString();
                string sProdCateCode3 = lvwMain.SelectedItems[0].SubItems[27].Text.ToString();
                string sProdCateCode4 = lvwMain.SelectedItems[0].SubItems[28].Text.ToString();
                string sProdCondition = lvwMain.SelectedItems[0].SubItems[29].Text.ToString();
                string sProdOrigin = lvwMain.SelectedItems[0].SubItems[30].Text.ToString();
                string sProdDealrID = lvwMain.SelectedItems[0].SubItems[31].Text.ToString();
                string sProdLinkageID = lvwMain.SelectedItems[0].SubItems[32].Text.ToString();
                string sProdOptType = lvwMain.SelectedItems[0].SubItems[33].Text.ToString();
                // Column 34 is the last flag column. Columns 35 and 36, the raw SendProdCode and
                // CreateDate8, are not read here.
                string sSiteTransPrice = lvwMain.SelectedItems[0].SubItems[34].Text.ToString();

                //상품명
                if (sProdName == "X")
                {
                    // The comparison is an exact, case-sensitive string match. A lowercase "x", an
                    // empty cell or any other text leaves the box checked, so only the literal "X"
                    // unchecks it. Every block below follows the same rule.
                    chkPelreBexProtMallProdName.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdName.Checked = true;
                }
                
                //상품명오리진
                if (sProdNameOrg == "X")
                {
                    chkPelreBexProtMallProdNameOrg.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdNameOrg.Checked = true;
                }

                //브랜드
                if (sProdBrand == "X")
                {
                    chkPelreBexProtMallProdBrand.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdBrand.Checked = true;
                }

                //가격 대체 문구 사용
                if (sProdPriceType == "X")
                {
                    chkPelreBexProtMallProdPriceType.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdPriceType.Checked = true;
                }

                //중량
                if (sProdWeight == "X")
                {
                    chkPelreBexProtMallProdWeight.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdWeight.Checked = true;
                }

                //판매가
                if (sProdPrice == "X")
                {
                    chkPelreBexProtMallProdPrice.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdPrice.Checked = true;
                }
                
                //판매가오리진
                if (sProdPriceOrg == "X")
                {
                    chkPelreBexProtMallProdPriceOrg.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdPriceOrg.Checked = true;
                }

                //소비자가오리진
                if (sSupplyPriceOrg == "X")
                {
                    chkPelreBexProtMallSupplyPriceOrg.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallSupplyPriceOrg.Checked = true;
                }
                
                //소비자가
                if (sProdSupplyPrice == "X")
                {
                    chkPelreBexProtMallProdSupplyPrice.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdSupplyPrice.Checked = true;
                }
                
                //소비자가오리진
                if (sProdSupplyPriceOrg == "X")
                {
                    chkPelreBexProtMallProdSupplyPriceOrg.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdSupplyPriceOrg.Checked = true;
                }
                
                //오리진이미지링크
                if (sProdImgLink == "X")
                {
                    chkPelreBexProtMallProdImgLink.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdImgLink.Checked = true;
                }

                //자사몰코드
                if (sProductID == "X")
                {
                    // Column 14 holds sFlag15, the converted ProductID flag, not a product ID
                    // value itself.
                    chkPelreBexProtMallProductID.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProductID.Checked = true;
                }

                //카테고리
                if (sProdCategory == "X")
                {
                    chkPelreBexProtMallProdCategory.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdCategory.Checked = true;
                }

                //상품설명
                if (sProdContents == "X")
                {
                    chkPelreBexProtMallProdContents.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdContents.Checked = true;
                }

                //옵션명
                if (sProdOptName == "X")
                {
                    chkPelreBexProtMallProdOptName.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdOptName.Checked = true;
                }

                //상품옵션
                if (sProdOpt == "X")
                {
                    chkPelreBexProtMallProdOpt.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallProdOpt.Checked = true;
                }

                //반품판매자코드
                if (sSendProdCode == "X")
                {
                    // Column 19 is the converted SendProdCode flag (sFlag20). The unconverted
                    // SendProdCode that DisplayProtMall also adds sits at column 35, so this test
                    // sees the XOB text rather than the stored value.
                    chkPelreBexProtMallSendProdCode.Checked = false;
                }
                else
                {
                    chkPelreBexProtMallSendProdCode.Checked = true;
                }
                
                //상품연동카테고리
                if (sProdLinkageCate == "X")
                {
                    // Columns 20 to 28 hold the category block: the linkage flag, then four name
                    // flags at 21 to 24, then four code flags at 25 to 28. Each box is set
                    // independently, so checking a name or code box does not depend on the linkage
                    // box.
                    chkProdLinkageCate.Checked = false;
                }
                else
                {
                    chkProdLinkageCate.Checked = true;
                }

                //연동카테고리명1
                if (sProdCateName1 == "X")
                {
                    chkProdCateName1.Checked = false;
                }
                else
                {
                    chkProdCateName1.Checked = true;
                }

                //연동카테고리명2
                if (sProdCateName2 == "X")
                {
                    chkProdCateName2.Checked = false;
                }
                else
                {
                    chkProdCateName2.Checked = true;
                }

                //연동카테고리명3
                if (sProdCateName3 == "X")
                {
                    chkProdCateName3.Checked = false;
                }
                else
                {
                    chkProdCateName3.Checked = true;
                }

                //연동카테고리명4
                if (sProdCateName4 == "X")
                {
                    chkProdCateName4.Checked = false;
                }
                else
                {
                    chkProdCateName4.Checked = true;
                }

                //연동카테고리코드1
                if (sProdCateCode1 == "X")
                {
                    chkProdCateCode1.Checked = false;
                }
                else
                {
                    chkProdCateCode1.Checked = true;
                }

                //연동카테고리코드2
                if (sProdCateCode2 == "X")
                {
                    chkProdCateCode2.Checked = false;
                }
                else
                {
                    chkProdCateCode2.Checked = true;
                }

                //연동카테고리코드3
                if (sProdCateCode3 == "X")
                {
                    chkProdCateCode3.Checked = false;
                }
                else
                {
                    chkProdCateCode3.Checked = true;
                }
                
                //연동카테고리코드4
                if (sProdCateCode4 == "X")
                {
                    chkProdCateCode4.Checked = false;
                }
                else
                {
                    chkProdCateCode4.Checked = true;
                }

                //상품상태
                if (sProdCondition == "X")
                {
                    // Columns 29 to 34 cover the remaining six flags, ending with SiteTransPrice
                    // at 34, the highest index this method reads.
                    chkProdCondition.Checked = false;
                }
                else
                {
                    chkProdCondition.Checked = true;
                }

                //원산지
                if (sProdOrigin == "X")
                {
                    chkProdOrigin.Checked = false;
                }
                else
                {
                    chkProdOrigin.Checked = true;
                }

                //제조사
                if (sProdDealrID == "X")
                {
                    chkProdDealrID.Checked = false;
                }
                else
                {
                    chkProdDealrID.Checked = true;
                }

                //연동카테고리
                if (sProdLinkageID == "X")
                {
                    chkProdLinkageID.Checked = false;
                }
                else
                {
                    chkProdLinkageID.Checked = true;
                }

                //옵션구성타입
                if (sProdOptType == "X")
                {
                    chkProdOptType.Checked = false;
                }
                else
                {
                    chkProdOptType.Checked = true;
                }

                //사입판매여부
                if (sSiteTransPrice == "X")
                {
                    // Being the last assignment, this is reached only if every earlier read
                    // succeeded. In practice all boxes change together or none do.
                    chkSiteTransPrice.Checked = false;
                }
                else
                {
                    chkSiteTransPrice.Checked = true;
                }
            }
            catch (Exception e) { msgbox.Error("마이샵 몰별 정보보기 항목체크:" + e.ToString() + ":Query:" + sQuery, e, true); }
        }

        /// <summary>
        /// Writes one set of flag values, taken from the 32 checkboxes, to every checked row of
        /// lvwMain. Rows are picked by CheckedItems, not by selection, so the row whose flags were
        /// loaded by SelectedProtMall gets saved only if it is also checked. Every checked row
        /// receives the same values, and the list itself is not refreshed.
        /// </summary>
        public void SaveProtMall(CheckBox chkPelreBexProtMallProdName,
                                 CheckBox chkPelreBexProtMallProdNameOrg, CheckBox chkPelreBexProtMallProdBrand, CheckBox chkPelreBexProtMallProdPriceType, CheckBox chkPelreBexProtMallProdWeight,
                                 CheckBox chkPelreBexProtMallProdPrice, CheckBox chkPelreBexProtMallProdPriceOrg, CheckBox chkPelreBexProtMallSupplyPriceOrg, CheckBox chkPelreBexProtMallProdSupplyPrice,
                                 CheckBox chkPelreBexProtMallProdSupplyPriceOrg, CheckBox chkPelreBexProtMallProdImgLink, 
                                 CheckBox chkPelreBexProtMallProductID, CheckBox chkPelreBexProtMallProdCategory, CheckBox chkPelreBexProtMallProdContents, CheckBox chkPelreBexProtMallProdOptName, CheckBox chkPelreBexProtMallProdOpt, CheckBox chkPelreBexProtMallSendProdCode,
                                 CheckBox chkProdLinkageCate, CheckBox chkProdCateName1, CheckBox chkProdCateName2, CheckBox chkProdCateName3, CheckBox chkProdCateName4,
                                 CheckBox chkProdCateCode1, CheckBox chkProdCateCode2, CheckBox chkProdCateCode3, CheckBox chkProdCateCode4,
                                 CheckBox chkProdCondition, CheckBox chkProdOrigin, CheckBox chkProdDealrID, CheckBox chkProdLinkageID, CheckBox chkProdOptType, CheckBox chkSiteTransPrice,
                                 System.Windows.Forms.ListView lvwMain)   
        {
            // Same suffix computation as DisplayProtMall. The UPDATE only matches rows if the two
            // produce the same table name.
            string n = addnum.GetAddNumPostNH();
            string post = addcommon.GetAddTnameX(n);

            string sQuery = string.Empty;

            SqlCommand comm1 = new SqlCommand();

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Every flag starts as "0" and becomes "1" only when its box is checked, so the
                // only values this method writes are "0" and "1".
                string sProdName = "0";
                string sProdNameOrg = "0";
                string sProdBrand = "0";
                string sProdPriceType = "0";
                string sProdWeight = "0";
                string sProdPrice = "0";
                string sProdPriceOrg = "0";
                string sSupplyPriceOrg = "0";
                string sProdSupplyPrice = "0";
                string sProdSupplyPriceOrg = "0";
                string sProdImgLink = "0";
                string sProductID = "0";
                string sProdCategory = "0";
                string sProdContents = "0";
                string sProdOptName = "0";
                string sProdOpt = "0";
                string sSendProdCode = "0";
                string sProdLinkageCate = "0";
                string sProdCateName1 = "0";
                string sProdCateName2 = "0";
                string sProdCateName3 = "0";
                string sProdCateName4 = "0";
                string sProdCateCode1 = "0";
                string sProdCateCode2 = "0";
                string sProdCateCode3 = "0";
                string sProdCateCode4 = "0";
                string sProdCondition = "0";
                string sProdOrigin = "0";
                string sProdDealrID = "0";
                string sProdLinkageID = "0";
                string sProdOptType = "0";
                string sSiteTransPrice = "0";

                // Each line maps one box to one column. ProdContents is written to the column
                // named ProdCotents, the same name DisplayProtMall reads back.
                if (chkPelreBexProtMallProdName.Checked) { sProdName = "1"; }
                if (chkPelreBexProtMallProdNameOrg.Checked) { sProdNameOrg = "1"; }
                if (chkPelreBexProtMallProdBrand.Checked) { sProdBrand = "1"; }
                if (chkPelreBexProtMallProdPriceType.Checked) { sProdPriceType = "1"; }
                if (chkPelreBexProtMallProdWeight.Checked) { sProdWeight = "1"; }
                if (chkPelreBexProtMallProdPrice.Checked) { sProdPrice = "1"; }
                if (chkPelreBexProtMallProdPriceOrg.Checked) { sProdPriceOrg = "1"; }
                if (chkPelreBexProtMallSupplyPriceOrg.Checked) { sSupplyPriceOrg = "1"; }
                if (chkPelreBexProtMallProdSupplyPrice.Checked) { sProdSupplyPrice = "1"; }
                if (chkPelreBexProtMallProdSupplyPriceOrg.Checked) { sProdSupplyPriceOrg = "1"; }
                if (chkPelreBexProtMallProdImgLink.Checked) { sProdImgLink = "1"; }
                if (chkPelreBexProtMallProductID.Checked) { sProductID = "1"; }
                if (chkPelreBexProtMallProdCategory.Checked) { sProdCategory = "1"; }
                if (chkPelreBexProtMallProdContents.Checked) { sProdContents = "1"; }
                if (chkPelreBexProtMallProdOptName.Checked) { sProdOptName = "1"; }
                if (chkPelreBexProtMallProdOpt.Checked) { sProdOpt = "1"; }
                if (chkPelreBexProtMallSendProdCode.Checked) { sSendProdCode = "1"; }
                if (chkProdLinkageCate.Checked) { sProdLinkageCate = "1"; }
                if (chkProdCateName1.Checked) { sProdCateName1 = "1"; }
                if (chkProdCateName2.Checked) { sProdCateName2 = "1"; }
                if (chkProdCateName3.Checked) { sProdCateName3 = "1"; }
                if (chkProdCateName4.Checked) { sProdCateName4 = "1"; }
                if (chkProdCateCode1.Checked) { sProdCateCode1 = "1"; }
                if (chkProdCateCode2.Checked) { sProdCateCode2 = "1"; }
                if (chkProdCateCode3.Checked) { sProdCateCode3 = "1"; }
                if (chkProdCateCode4.Checked) { sProdCateCode4 = "1"; }
                if (chkProdCondition.Checked) { sProdCondition = "1"; }
                if (chkProdOrigin.Checked) { sProdOrigin = "1"; }
                if (chkProdDealrID.Checked) { sProdDealrID = "1"; }
                if (chkProdLinkageID.Checked) { sProdLinkageID = "1"; }
                if (chkProdOptType.Checked) { sProdOptType = "1"; }
                if (chkSiteTransPrice.Checked) { sSiteTransPrice = "1"; }


                // The connection is opened once and shared by every UPDATE in the loop. When no
                // rows are checked, the loop body never runs and the connection is just opened and
                // closed.
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                // Each checked row gets its own UPDATE with its own parameters. An update for a
                // mall with no stored row matches zero rows and raises no error.
                foreach (System.Windows.Forms.ListViewItem item in lvwMain.CheckedItems)
                {
                    // Position 2 holds the mall ID as shown in the list, after MallIDBarSetting
                    // has adjusted it in DisplayProtMall, and trimmed here. The WHERE clause
                    // matches on this text together with the mall kind at position 1.
                    string sMallID = item.SubItems[2].Text.ToString().Trim();
                    // The mall kind comes from column 1 as shown in the list, and the WHERE clause
                    // compares it to MallKind exactly as stored.
                    string sKind = item.SubItems[1].Text.ToString().Trim();

                    // The builder is reused, so it is cleared each time. Without this, later rows
                    // would get the previous statements glued in front of their own.
                    sb.Clear();
                    // The schema from GetDBO and the table suffix are joined into the statement
                    // text, because SQL parameters cannot stand for object names.
                    sb.Append(" update ["+ sDBO +"].cgNHProtMall" + post);
                    // Only the literals "0" or "1" chosen above are joined into the SET list, so
                    // its text is the same for every row. The per-row values go in through the two
                    // parameters below.
                    sb.Append(" set ProdName = '" + sProdName + "',ProdNameOrg = '" + sProdNameOrg + "', ProdBrand = '" + sProdBrand + "', ProdPriceType = '" + sProdPriceType + "',");
                    sb.Append(" ProdWeight = '" + sProdWeight + "',ProdPrice= '" + sProdPrice + "', ProdPriceOrg= '" + sProdPriceOrg + "', SupplyPriceOrg= '" + sSupplyPriceOrg + "',");
                    sb.Append(" ProdSupplyPrice = '" + sProdSupplyPrice + "',ProdSupplyPriceOrg = '" + sProdSupplyPriceOrg + "', ProdImgLink = '" + sProdImgLink + "',");
                    sb.Append(" ProductID = '" + sProductID + "', ProdCategory = '" + sProdCategory + "',ProdCotents = '" + sProdContents + "',ProdOptName = '" + sProdOptName + "',");
                    sb.Append(" ProdLinkageCate = '" + sProdLinkageCate + "', ProdCateName1 = '" + sProdCateName1 + "',ProdCateName2 = '" + sProdCateName2 + "',ProdCateName3 = '" + sProdCateName3 + "',ProdCateName4 = '" + sProdCateName4 + "',");
                    sb.Append(" ProdCateCode1 = '" + sProdCateCode1 + "', ProdCateCode2 = '" + sProdCateCode2 + "',ProdCateCode3 = '" + sProdCateCode3 + "',ProdCateCode4 = '" + sProdCateCode4 + "',");
                    sb.Append(" ProdCondition = '" + sProdCondition + "', ProdOrigin = '" + sProdOrigin + "',ProdDealrID = '" + sProdDealrID + "',ProdLinkageID = '" + sProdLinkageID + "',");
                    sb.Append(" ProdOptType = '" + sProdOptType + "', SiteTransPrice = '" + sSiteTransPrice + "',");
                    // The last assignment has no trailing comma, so the WHERE clause follows
                    // directly. Adding a column means moving the comma accordingly.
                    sb.Append(" ProdOpt = '" + sProdOpt + "', SendProdCode = '" + sSendProdCode + "'");
                    sb.Append(" where MallID = @MallID and MallKind = @MallKind");

                    // Kept in sQuery so the catch can show the statement that was being run, here
                    // the one for the last row reached.
                    sQuery = sb.ToString().Trim();

                    SqlCommand comm = new SqlCommand
                    {
                        Connection = conn,
                        CommandType = System.Data.CommandType.Text,
                        CommandText = sQuery
                    };
                    // AddWithValue with a string sends an nvarchar parameter. The mall ID is
                    // matched exactly after the Trim above, so any change made to it for display
                    // is compared as shown.
                    comm.Parameters.AddWithValue("@MallID", sMallID);
                    comm.Parameters.AddWithValue("@MallKind", sKind);

                    // The returned row count is ignored, so a row that matches nothing cannot be
                    // told apart from one that was updated.
                    comm.ExecuteNonQuery();
                }

                // Runs only after every checked row has been updated. Rows updated before an
                // exception keep their new values, since the statements do not share a
                // transaction.
                db.Close(conn);

            }
            catch (Exception e) { msgbox.Error("마이엔 몰별정보보호 저장:" + e.ToString() + ":Query:" + sQuery, e, true); }
        }

        /// <summary>
        /// Brings the protection table up to date with cgQueryMall and then rebuilds lvwMain from
        /// it, filtered by the mall-kind combo and the keyword box. The insert runs before the
        /// select on the same connection, so newly found malls appear at once with every flag off.
        /// The list layout built here is the one SelectedProtMall and SaveProtMall read by
        /// position.
        /// </summary>
        public void DisplayProtMall(ComboBox cboMallKind, TextBox txtKeyword, 
                                    ListView lvwMain)
        {
            // The suffix is recomputed here and must match SaveProtMall's for the two to use the
            // same table.
            string n = addnum.GetAddNumPostNH();
            string post = addcommon.GetAddTnameX(n);

            // The list is emptied before anything else. If a later step fails, it stays empty or
            // partly filled with the rows read so far.
            lvwMain.Items.Clear();
            version.GetVersion();

            //조건
            string sMallKind = cboMallKind.SelectedValue.ToString().Trim();
            // These two reads, and the combo read above, sit outside the try. A null SelectedValue
            // throws out of this method instead of reaching msgbox.Error. Both values are trimmed,
            // so a keyword of only spaces counts as no keyword.
            string sKeyword = txtKeyword.Text.ToString().Trim();

            // Running row number, shown in column 0. It starts at 1 for the first row read.
            int iCntRow = 0;
            string sQuery = string.Empty;

            SqlCommand comm1 = new SqlCommand();
            SqlCommand comm2 = new SqlCommand();
            
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                // One connection serves both the insert and the select. It is closed only after
                // the reader has been closed.
                SqlConnection conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                #region NHProtMall insert 쿼리

                // Seeds the table with one row for each mall in cgQueryMall that has no row yet.
                // The insert reads only MallKind and MallID from cgQueryMall and fills every other
                // column itself.
                System.Text.StringBuilder sbGridIns = new System.Text.StringBuilder();
                sbGridIns.Append(" insert [" + sDBO + "].cgNHProtMall" + post);
                sbGridIns.Append("(CustID, MallKind, MallID, ProdName, ProdNameOrg, ProdBrand, ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg, SupplyPriceOrg, ProdSupplyPrice,");
                sbGridIns.Append("ProdSupplyPriceOrg, ProdImgLink, ProductID, ProdCategory, ProdCotents, ProdOptName, ProdOpt, SendProdCode, DevInfo1, DevInfo2, Stock,");
                sbGridIns.Append("ProdLinkageCate,  ProdCateName1,  ProdCateName2,  ProdCateName3,  ProdCateName4, ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4,");
                sbGridIns.Append("ProdCondition, ProdOrigin, ProdDealrID, ProdLinkageID, ProdOptType,SiteTransPrice,");
                sbGridIns.Append("CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                // New rows get CustID from the login and 0 in every flag column, as well as
                // DevInfo1, DevInfo2 and Stock. A new mall therefore starts fully off until
                // SaveProtMall sets it.
                sbGridIns.Append(" select CustID = @CustID, MallKind, MallID, ProdName = 0, ProdNameOrg = 0, ProdBrand = 0, ProdPriceType = 0, ProdWeight = 0, ProdPrice = 0,");
                sbGridIns.Append(" ProdPriceOrg = 0, SupplyPriceOrg = 0, ProdSupplyPrice = 0, ProdSupplyPriceOrg = 0, ProdImgLink = 0, ProductID = 0, ProdCategory = 0, ProdCotents = 0,");
                sbGridIns.Append(" ProdOptName = 0, ProdOpt = 0, SendProdCode = 0, DevInfo1 = 0, DevInfo2 = 0, Stock = 0,");
                sbGridIns.Append(" ProdLinkageCate=0,  ProdCateName1=0,  ProdCateName2=0,  ProdCateName3=0,  ProdCateName4=0, ProdCateCode1=0, ProdCateCode2=0,");
                sbGridIns.Append(" ProdCateCode3 = 0, ProdCateCode4 = 0, ProdCondition = 0, ProdOrigin = 0, ProdDealrID = 0, ProdLinkageID = 0, ProdOptType = 0, SiteTransPrice = 0, ");
                // Convert style 112 gives the date as eight-digit yyyymmdd text. CreateDate8 is
                // shown in the last list column. Create and modify fields get the same time and
                // the same MDID.
                sbGridIns.Append(" CreateDate8 = convert(varchar,getdate(),112), CreateDate = getdate(), CreateOper = @MDID, ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID ");
                // Malls are matched on kind and ID joined with '|'. For example, kind "AB" with ID
                // "C" becomes "AB|C", while kind "A" with ID "BC" becomes "A|BC", so the two stay
                // distinct. Rows already present are skipped, so calling this again inserts only
                // newly added malls.
                sbGridIns.Append(" from ["+ sDBO +"].cgQueryMall where MallKind+'|'+MallID not in (select MallKind+'|'+MallID from [" + sDBO + "].cgNHProtMall" + post + ")");

                // Stored in sQuery so an error in the insert is reported with its text. It is
                // overwritten by the select text below.
                sQuery = sbGridIns.ToString().Trim();

                SqlCommand comm = new SqlCommand
                {
                    Connection = conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sQuery
                };
                // Only CustID and MDID are parameters. The schema and suffix are part of the text.
                comm.Parameters.AddWithValue("@CustID", sCustID);
                comm.Parameters.AddWithValue("@MDID", sMDID);

                // Must finish before the select runs, so the listing already includes rows just
                // inserted.
                comm.ExecuteNonQuery();

                #endregion

                #region NHProtMallwhere 조건
                // Reads every stored row, not only the ones just inserted. The column list must
                // contain every name read from dr below, or the indexer throws.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("select CustID, MallKind, MallID, ProdName, ProdNameOrg, ProdBrand, ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg, SupplyPriceOrg, ProdSupplyPrice,");
                sb.Append("ProdSupplyPriceOrg, ProdImgLink, ProductID, ProdCategory, ProdCotents, ProdOptName, ProdOpt, SendProdCode, DevInfo1, DevInfo2, Stock,");
                sb.Append(" ProdLinkageCate, ProdCateName1, ProdCateName2, ProdCateName3, ProdCateName4,ProdCateCode1,ProdCateCode2,");
                sb.Append(" ProdCateCode3,ProdCateCode4,ProdCondition, ProdOrigin, ProdDealrID, ProdLinkageID, ProdOptType, SiteTransPrice,");
                sb.Append(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper from [" + sDBO + "].cgNHProtMall" + post);
                // When the combo value is 'all', the CASE returns the row's own MallKind and every
                // row with a non-null kind passes. Any other value, for example 'K', keeps only
                // rows whose MallKind equals 'K'.
                sb.Append(" where MallKind = case when @MallKind = 'all' then MallKind else @MallKind end ");

                // The LIKE clause is added only when a keyword exists, and its parameter is added
                // under the same test below, so the text and parameters always match. The match is
                // a substring test. A keyword containing % or _ acts as a LIKE wildcard.
                if (sKeyword.Length > 0)
                {
                    sb.Append("  and MallID like '%' + @Keyword + '%'");
                }

                // Sorting by kind then ID fixes the row numbers shown in column 0 for a given
                // filter.
                sb.Append("  order by MallKind,MallID");

                sQuery = sb.ToString().Trim();
                #endregion

                // A separate command from the insert, so the insert's parameters do not carry
                // over.
                SqlCommand commSelect = new SqlCommand
                {
                    Connection = conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sQuery
                };
                commSelect.Parameters.AddWithValue("@MallKind", sMallKind);
                if (sKeyword.Length > 0)
                {
                    commSelect.Parameters.AddWithValue("@Keyword", sKeyword);
                }

                // The reader holds the connection until it is closed. No other command is run on
                // this connection while reading.
                SqlDataReader dr = commSelect.ExecuteReader();

                while (dr.Read())
                {
                    iCntRow = iCntRow+1;

                    // ToString on a NULL column gives an empty string, so missing values reach the
                    // list as empty text rather than throwing.
                    string sKind = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    // Called with the combo's selected kind, sMallKind, not the row's own kind,
                    // sKind. The possibly rewritten sMallID is what goes into column 2 and what
                    // SaveProtMall later matches on.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);

                    string sProdName = dr["ProdName"].ToString().Trim();
                    string sProdNameOrg = dr["ProdNameOrg"].ToString().Trim();
                    string sProdBrand = dr["ProdBrand"].ToString().Trim();
                    string sProdPriceType = dr["ProdPriceType"].ToString().Trim();
                    string sProdWeight = dr["ProdWeight"].ToString().Trim();
                    string sProdPrice = dr["ProdPrice"].ToString().Trim();
                    string sProdPriceOrg = dr["ProdPriceOrg"].ToString().Trim();
                    string sSupplyPriceOrg = dr["SupplyPriceOrg"].ToString().Trim();
                    string sProdSupplyPrice = dr["ProdSupplyPrice"].ToString().Trim();
                    string sProdSupplyPriceOrg = dr["ProdSupplyPriceOrg"].ToString().Trim();
                    string sProdImgLink = dr["ProdImgLink"].ToString().Trim();
                    string sProductID = dr["ProductID"].ToString().Trim();
                    string sProdCategory = dr["ProdCategory"].ToString().Trim();
                    string sProdContents = dr["ProdCotents"].ToString().Trim();
                    string sProdOptName = dr["ProdOptName"].ToString().Trim();
                    string sProdOpt = dr["ProdOpt"].ToString().Trim();
                    string sProdLinkageCate = dr["ProdLinkageCate"].ToString().Trim();
                    string sProdCateName1 = dr["ProdCateName1"].ToString().Trim();
                    string sProdCateName2 = dr["ProdCateName2"].ToString().Trim();
                    string sProdCateName3 = dr["ProdCateName3"].ToString().Trim();
                    string sProdCateName4 = dr["ProdCateName4"].ToString().Trim();
                    string sProdCateCode1 = dr["ProdCateCode1"].ToString().Trim();
                    string sProdCateCode2 = dr["ProdCateCode2"].ToString().Trim();
                    string sProdCateCode3 = dr["ProdCateCode3"].ToString().Trim();
                    string sProdCateCode4 = dr["ProdCateCode4"].ToString().Trim();
                    string sProdCondition = dr["ProdCondition"].ToString().Trim();
                    string sProdOrigin = dr["ProdOrigin"].ToString().Trim();
                    string sProdDealrID = dr["ProdDealrID"].ToString().Trim();
                    string sProdLinkageID = dr["ProdLinkageID"].ToString().Trim();
                    string sProdOptType = dr["ProdOptType"].ToString().Trim();
                    string sSiteTransPrice = dr["SiteTransPrice"].ToString().Trim();
                    string sSendProdCode = dr["SendProdCode"].ToString().Trim();
                    string sCreateDate8 = dr["CreateDate8"].ToString().Trim();

                    // Each sFlagN is numbered so that it lands in list column N-1. Chang01ToXOB
                    // decides the text that SelectedProtMall compares with "X".
                    string sFlag4 = field.Chang01ToXOB(sProdName);
                    string sFlag5 = field.Chang01ToXOB(sProdNameOrg);
                    string sFlag6 = field.Chang01ToXOB(sProdBrand);
                    string sFlag7 = field.Chang01ToXOB(sProdPriceType);
                    string sFlag8 = field.Chang01ToXOB(sProdWeight);
                    string sFlag9 = field.Chang01ToXOB(sProdPrice);
                    string sFlag10 = field.Chang01ToXOB(sProdPriceOrg);
                    string sFlag11 = field.Chang01ToXOB(sSupplyPriceOrg);
                    string sFlag12 = field.Chang01ToXOB(sProdSupplyPrice);
                    string sFlag13 = field.Chang01ToXOB(sProdSupplyPriceOrg);
                    string sFlag14 = field.Chang01ToXOB(sProdImgLink);
                    string sFlag15 = field.Chang01ToXOB(sProductID);
                    string sFlag16 = field.Chang01ToXOB(sProdCategory);
                    string sFlag17 = field.Chang01ToXOB(sProdContents);
                    string sFlag18 = field.Chang01ToXOB(sProdOptName);
                    string sFlag19 = field.Chang01ToXOB(sProdOpt);
                    string sFlag20 = field.Chang01ToXOB(sSendProdCode);
                    string sFlag21 = field.Chang01ToXOB(sProdLinkageCate);
                    string sFlag22 = field.Chang01ToXOB(sProdCateName1);
                    string sFlag23 = field.Chang01ToXOB(sProdCateName2);
                    string sFlag24 = field.Chang01ToXOB(sProdCateName3);
                    string sFlag25 = field.Chang01ToXOB(sProdCateName4);
                    string sFlag26 = field.Chang01ToXOB(sProdCateCode1);
                    string sFlag27 = field.Chang01ToXOB(sProdCateCode2);
                    string sFlag28 = field.Chang01ToXOB(sProdCateCode3);
                    string sFlag29 = field.Chang01ToXOB(sProdCateCode4);
                    string sFlag30 = field.Chang01ToXOB(sProdCondition);
                    string sFlag31 = field.Chang01ToXOB(sProdOrigin);
                    string sFlag32 = field.Chang01ToXOB(sProdDealrID);
                    string sFlag33 = field.Chang01ToXOB(sProdLinkageID);
                    string sFlag34 = field.Chang01ToXOB(sProdOptType);
                    string sFlag35 = field.Chang01ToXOB(sSiteTransPrice);

                    // Column 0 is the row number, column 1 the kind and column 2 the mall ID.
                    // sFlag4 then lands in column 3, and each later flag follows in order.
                    // Inserting a column anywhere here shifts every index SelectedProtMall and
                    // SaveProtMall rely on.
                    System.Windows.Forms.ListViewItem item = lvwMain.Items.Add(iCntRow.ToString());
                    item.SubItems.Add(sKind);
                    item.SubItems.Add(sMallID);
                    item.SubItems.Add(sFlag4);
                    item.SubItems.Add(sFlag5);
                    item.SubItems.Add(sFlag6);
                    item.SubItems.Add(sFlag7);
                    item.SubItems.Add(sFlag8);
                    item.SubItems.Add(sFlag9);
                    item.SubItems.Add(sFlag10);
                    item.SubItems.Add(sFlag11);
                    item.SubItems.Add(sFlag12);
                    item.SubItems.Add(sFlag13);
                    item.SubItems.Add(sFlag14);
                    item.SubItems.Add(sFlag15);
                    item.SubItems.Add(sFlag16);
                    item.SubItems.Add(sFlag17);
                    item.SubItems.Add(sFlag18);
                    item.SubItems.Add(sFlag19);
                    // sFlag20 follows here, so the flags from here on also sit one
                    // position before their flag number.
                    item.SubItems.Add(sFlag20);
                    item.SubItems.Add(sFlag21);
                    item.SubItems.Add(sFlag22);
                    item.SubItems.Add(sFlag23);
                    item.SubItems.Add(sFlag24);
                    item.SubItems.Add(sFlag25);
                    item.SubItems.Add(sFlag26);
                    item.SubItems.Add(sFlag27);
                    item.SubItems.Add(sFlag28);
                    item.SubItems.Add(sFlag29);
                    item.SubItems.Add(sFlag30);
                    item.SubItems.Add(sFlag31);
                    item.SubItems.Add(sFlag32);
                    item.SubItems.Add(sFlag33);
                    item.SubItems.Add(sFlag34);
                    item.SubItems.Add(sFlag35);
                    // Column 35 repeats SendProdCode as stored, unconverted. Column 36 holds
                    // CreateDate8. Neither column is read by the other two methods.
                    item.SubItems.Add(sSendProdCode);
                    item.SubItems.Add(sCreateDate8);
                }

                // The reader is closed first because the connection cannot be released while it is
                // open. After an exception, execution jumps to the catch and these closing lines
                // are skipped.
                dr.Close();
                db.Close(conn);

            }
            catch (Exception e) { msgbox.Error("마이엔 몰별정보보기:" + e.ToString() + ":Query:" + sQuery, e, true); }               
        }             
    }
}
