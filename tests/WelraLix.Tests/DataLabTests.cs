/*
 * Drives the data-lab window through its own click handlers on a shown form, and checks the list
 * views, labels, message boxes, saved files and database rows that result. The constructor makes
 * the shared rows once and opens a fresh form for each test. Get brings a control's tab pages to
 * the front before it is touched. Click runs a handler by name and then pumps the message loop so
 * the window can react. Some tests call the lab's classes directly, one of them by reflection, to
 * check the rules the jobs rest on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using WelraLix.cscCommon;
using WelraLix.cscDataLab;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// The data-lab window (csfDataLab) on the SQL Server stand-in: one test a job through the
    /// window's own handlers on a shown form, then the rules the jobs rest on. Two malls of rows
    /// are made once: dlab1 (US) with products, prices, colours, still cuts and sizes, dlab2 (JP)
    /// with products and sizes, in the tables that the program's makers make. Message boxes and file
    /// dialogs are answered from the test (DialogAnswer; a box is noted as "caption:text").
    /// </summary>
    public class DataLabTests : IDisposable
    {
        /// <summary>
        /// Static, so the rows are made once for all instances of this class. A test that changes
        /// or deletes them leaves that change for the tests that run after it.
        /// </summary>
        static bool bRowsMade;

        readonly csfDataLab form;
        /// <summary>
        /// Answers message boxes and file dialogs for the form. FilePath is set before a handler
        /// that opens a dialog, and Boxes collects each box shown.
        /// </summary>
        readonly DialogAnswer ans = new DialogAnswer();
        /// <summary>
        /// The same list object as ans.Boxes, so clearing it here also clears what the answerer has
        /// noted.
        /// </summary>
        readonly List<string> lstBox;

        public DataLabTests()
        {
            // The database is started before any rows or form are made, because the form and
            // MakeRows both use it.
            TestDb.Start();
            if (!bRowsMade)
            {
                MakeRows();
                bRowsMade = true;
            }
            lstBox = ans.Boxes;
            form = new csfDataLab();
            // Mono's browser control has no navigation while the form's handle is being made, so
            // InitWeb's Navigate in the Load event would throw: it is started once before.
            foreach (string sWebb in new[] { "webbImgRemove", "webbImgReplaceColor", "webbtImgReplaceStillStill" })
            {
                Get<WebBrowser>(sWebb).Navigate("about:blank");
            }
            // The form is shown and the loop pumped so its Load handlers run before any test step.
            form.Show();
            Application.DoEvents();
            // Boxes raised while the form loads are dropped, so each test sees only the boxes
            // caused by its own steps.
            lstBox.Clear();
        }

        public void Dispose()
        {
            // The form is disposed before the dialog answerer that served it.
            form.Dispose();
            ans.Dispose();
        }

        [Fact]
        public void PriceUpdateListsMallsAndProductsAppliesACsvSheetAndSavesExcel()
        {
            // The keyword "dlab" matches both test malls, and the assertion below expects exactly
            // dlab1 and dlab2.
            Get<TextBox>("txtPriceUpdateMallIDKeyword").Text = "dlab";
            Click("btnPriceUpdateMallID쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwPriceUpdateMallID");
            Assert.Equal(new[] { "dlab1", "dlab2" }, lvwMall.Items.Cast<ListViewItem>().Select(l => l.SubItems[2].Text).OrderBy(s => s));
            ListViewItem lviMall = lvwMall.Items.Cast<ListViewItem>().First(l => l.SubItems[2].Text == "dlab1");
            // For dlab1 the row shows its kind US, a product count of 3 (products 101, 102 and
            // 103), and the value 1 in the next column.
            Assert.Equal(new[] { "US", "3", "1" }, new[] { lviMall.SubItems[1].Text, lviMall.SubItems[3].Text, lviMall.SubItems[4].Text });

            // Selecting the mall row, not clicking a button, sets the kind label, so the events
            // are pumped before it is read.
            lviMall.Selected = true;
            Application.DoEvents();
            Assert.Equal("US", Get<Label>("lblPriceUpdateMallKind").Text);
            Click("btnPriceUpdate목록보기_Click");
            ListView lvwPrice = Get<ListView>("lvwPriceUpdate");
            // Products come newest first by ProdInc: 103, 102, 101.
            Assert.Equal(new[] { "103", "102", "101" }, lvwPrice.Items.Cast<ListViewItem>().Select(l => l.SubItems[3].Text));
            // Items[2] is product 101. Column 9 holds its Srprice from cgPriceMain, 12000, which
            // Price normalises from however the list formats it.
            Assert.Equal("12000", Price(lvwPrice.Items[2].SubItems[9].Text));

            // One data row for product 101. The dollar prices 11.5/9.5 and the won prices
            // 16000/13000 are all new values, so each one can be seen to land in its own table.
            ans.FilePath = WriteCsv("국가,쇼핑몰,상품코드,상품명,브랜드,달러정가,달러판매가,원화정가,원화판매가",
                "US,dlab1,101,Red Shirt,BrandA,11.5,9.5,16000,13000");
            Click("btnPriceUpdateCSV열기_Click");
            // Loading the sheet replaces the list with its rows, checked and ready to apply.
            Assert.Single(lvwPrice.Items);
            Assert.True(lvwPrice.Items[0].Checked);
            Click("btnPriceUpdate반영하기_Click");
            Assert.Equal(new[] { "11.5", "9.5" }, TestDb.Row("select Lprice, Sprice from cgProdMain_dlab1_US where ProdInc = 101").Values.Select(Price));
            Assert.Equal(new[] { "16000", "13000" }, TestDb.Row("select Lrprice, Srprice from cgPriceMain_dlab1_US where ProdInc = 101").Values.Select(Price));
            // After applying, the list is back to the mall's three products.
            Assert.Equal(3, lvwPrice.Items.Count);

            // Only the checked row (product 101, the last in the list) is exported. Its code
            // appears in column 3 of the first data row, under a header row.
            lvwPrice.Items[2].Checked = true;
            ans.FilePath = Path.Combine(Path.GetTempPath(), "dlab_price_" + Guid.NewGuid().ToString("N") + ".xlsx");
            Click("btnPriceUpdate엑셀다운_Click");
            using (XLWorkbook wb = new XLWorkbook(ans.FilePath))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                Assert.Equal("국가", ws.Cell(1, 1).GetString());
                Assert.Equal("101", ws.Cell(2, 3).GetString());
            }
            // Every test that goes through the window ends by checking that none of the lab's
            // error boxes appeared.
            NoPartError();
        }

        [Fact]
        public void ColourImagesArePickedSavedAsReplacementsListedAndDeleted()
        {
            Get<TextBox>("txtImgReplaceColorMallKeyword").Text = "dlab1";
            Click("btnImgReplaceColorMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgReplaceColorMall");
            // Subitems after the first: kind, mall ID, and 3 for the three colour rows of dlab1.
            Assert.Equal(new[] { "US", "dlab1", "3" }, lvwMall.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
            lvwMall.Items[0].Selected = true;
            // The mall row is both selected and checked, since the list handler reads the mall
            // from one and the detail panes from the other.
            lvwMall.Items[0].Checked = true;
            Application.DoEvents();

            Click("btnImgReplaceColor목록보기_Click");
            ListView lvwColor = Get<ListView>("lvwImgReplaceColor");
            Assert.Equal(3, lvwColor.Items.Count);
            ListViewItem lviRed = lvwColor.Items.Cast<ListViewItem>().First(l => l.SubItems[3].Text == "Red");
            lviRed.Selected = true;
            Application.DoEvents();
            // Selecting a colour row fills the image boxes from that colour's Bimg and Zimg2
            // columns.
            Assert.Equal("http://img/b1.jpg", Get<TextBox>("txtImgReplaceColorBimg").Text);
            Assert.Equal("http://img/r2.jpg", Get<TextBox>("txtImgReplaceColorZimg2").Text);

            Get<TextBox>("txtImgReplaceColorZimg2").Text = "http://new/r2.jpg";
            Click("btnImgReplaceColor저장하기_Click");
            Assert.Contains(lstBox, s => s.StartsWith("정상처리"));
            // The edited Zimg2 is stored as a COLOR replacement keyed by mall, product, colour and
            // image kind.
            Assert.Equal("http://new/r2.jpg", TestDb.Value("select ImgTxt from cgImgReplace where ReplaceKind = 'COLOR' and MallID = 'dlab1' and ProdInc = 101 and ColorTxt = 'Red' and ImgKind = 'Zimg2'"));

            Click("btnmgReplaceColorMain목록보기_Click");
            ListView lvwSaved = Get<ListView>("lvwImgReplaceColorMain");
            // Saving one colour writes a row for each of its three image kinds, not only the one
            // that was edited.
            Assert.Equal(new[] { "Bimg", "Zimg1", "Zimg2" }, lvwSaved.Items.Cast<ListViewItem>().Where(l => l.SubItems[3].Text == "101").Select(l => l.SubItems[5].Text).OrderBy(s => s));
            lvwSaved.Items.Cast<ListViewItem>().First(l => l.SubItems[5].Text == "Zimg2").Checked = true;
            Click("btnImgReplaceColorMain삭제하기_Click");
            // Deleting the checked Zimg2 row leaves the Bimg and Zimg1 rows: 3 - 1 = 2.
            Assert.Equal(2, TestDb.Scalar("select count(*) from cgImgReplace where ReplaceKind = 'COLOR' and MallID = 'dlab1' and ProdInc = 101"));
            NoPartError();
        }

        [Fact]
        public void StillCutIsPickedSavedAsReplacementListedAndDeleted()
        {
            Get<TextBox>("txtImgReplaceStillMallKeyword").Text = "dlab1";
            Click("btnImgReplaceStillMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgReplaceStillMall");
            // dlab1 has two still-cut rows, for products 101 and 102.
            Assert.Equal("2", lvwMall.Items[0].SubItems[3].Text);
            lvwMall.Items[0].Selected = true;
            lvwMall.Items[0].Checked = true;
            Application.DoEvents();

            Click("btnImgReplaceStill목록보기_Click");
            ListView lvwStill = Get<ListView>("lvwImgReplaceStill");
            Assert.Equal(new[] { "102", "101" }, lvwStill.Items.Cast<ListViewItem>().Select(l => l.SubItems[2].Text));
            lvwStill.Items[1].Selected = true;
            // Selecting alone does not fill the editor; the list's Click handler is run as the
            // user's click would run it.
            Click("lvwImgReplaceStill_Click");
            Assert.Equal("101", Get<TextBox>("txtImgReplaceStillProdInc").Text);
            Assert.Equal("http://img/s1.jpg", Get<TextBox>("txtImgReplaceStillStill").Text);

            Get<TextBox>("txtImgReplaceStillStill").Text = "http://new/s1.jpg";
            Click("btnImgReplaceStill저장하기_Click");
            Assert.Equal("입력하신 내용이 정상적으로 저장되었습니다.", Get<Label>("lblImgReplaceStillMsg").Text);
            // Re-clicking the same row reloads it, which shows that the saved replacement is what
            // the editor now reads.
            Click("lvwImgReplaceStill_Click");
            Assert.Equal("http://new/s1.jpg", Get<TextBox>("txtImgReplaceStillStill").Text);

            Click("btnImgReplaceStillMain목록보기_Click");
            ListView lvwSaved = Get<ListView>("lvwImgReplaceStillMain");
            // The saved row shows kind, mall, product, the still's key taken from the still list's
            // column 1, and the new URL.
            Assert.Equal(new[] { "US", "dlab1", "101", lvwStill.Items[1].SubItems[1].Text, "http://new/s1.jpg" },
                lvwSaved.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(5).Select(s => s.Text));
            lvwSaved.Items[0].Checked = true;
            Click("btnImgReplaceStillMain삭제하기_Click");
            // Deleting the only saved still replacement leaves no STILL rows for dlab1.
            Assert.Equal(0, TestDb.Scalar("select count(*) from cgImgReplace where ReplaceKind = 'STILL' and MallID = 'dlab1'"));
            NoPartError();
        }

        [Fact]
        public void ImageRemovalListsProductsByDateRunsWithoutAPageAndDeletesFromItsList()
        {
            Get<TextBox>("txtImgRemoveMallKeyword").Text = "dlab1";
            Click("btnImgRemoveMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgRemoveMall");
            Assert.Single(lvwMall.Items);
            lvwMall.Items[0].Selected = true;
            // The mall list's Click handler, not the selection, sets the mall that the date list
            // uses.
            Click("lvwImgRemoveMall_Click");

            Click("btnImgRemoveDate목록보기_Click");
            ListView lvwDate = Get<ListView>("lvwImgRemoveDate");
            // One row per creation day, newest first, each with its product count: two products
            // (102, 103) on the later day, one (101) on the earlier.
            Assert.Equal(new[] { "20260106:2", "20260105:1" }, lvwDate.Items.Cast<ListViewItem>().Select(l => l.SubItems[3].Text + ":" + l.SubItems[4].Text));
            lvwDate.Items[0].Checked = true;
            Click("btnImgRemove목록보기_Click");
            ListView lvwMain = Get<ListView>("lvwImgRemoveMain");
            // Checking the later day lists its two products, 103 then 102.
            Assert.Equal(new[] { "103", "102" }, lvwMain.Items.Cast<ListViewItem>().Select(l => l.SubItems[4].Text));
            Assert.StartsWith("2건의 상품이 검색되었습니다.", Get<Label>("lbllvwImgRemoveMsg").Text);

            // The browser shows no page under Mono, so nothing is checked there to take out.
            Click("btnImgRemove삭제실행_Click");
            // With no image chosen in the browser, the run stops at a box whose text begins
            // "선택안됨".
            Assert.Contains(lstBox, s => s.StartsWith("선택안됨"));

            string sCinc = lvwMain.Items[0].SubItems[1].Text;
            // The run is done through the class directly, with an entry of the form "Cinc^image
            // kind". The 1 it returns is what a successful single entry gives here.
            Assert.Equal(1, SaveImgRemoveList("RUN", sCinc + "^z1"));
            Click("btnImgRemove삭제목록_Click");
            ListView lvwRemove = Get<ListView>("lvwImgRemove");
            // From subitem 2 on: kind, mall, product, colour key and image kind. This shows that
            // the run's entry joins the colour back to its product 103.
            Assert.Equal(new[] { "US", "dlab1", "103", sCinc, "z1" }, lvwRemove.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(5).Select(s => s.Text));
            lvwRemove.Items[0].Checked = true;
            Click("btnImgRemove삭제하기_Click");
            Assert.Empty(lvwRemove.Items);
            // Deleting from the list removes the entry from both the view and cgImgRemove.
            Assert.Equal(0, TestDb.Scalar("select count(*) from cgImgRemove where MallID = 'dlab1' and Cinc = " + sCinc));
            NoPartError();
        }

        [Fact]
        public void ImageRemovalMallListClickedWithNoRowSelectedKeepsTheMallPicked()
        {
            Get<TextBox>("txtImgRemoveMallKeyword").Text = "dlab1";
            Click("btnImgRemoveMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgRemoveMall");
            lvwMall.Items[0].Selected = true;
            Click("lvwImgRemoveMall_Click");
            // Deselecting and clicking again is a click on empty space. The mall label set by the
            // first click must stay.
            lvwMall.Items[0].Selected = false;
            Click("lvwImgRemoveMall_Click");
            Assert.Equal("dlab1", Get<Label>("lblImgRemoveDateMallID").Text);
        }

        [Fact]
        public void NewOptionSizesAreListedDeletedRestoredDeletedForGoodAndSavedToExcel()
        {
            Get<TextBox>("txtDLOptionSizeNewMallKeyword").Text = "dlab";
            Click("btnDLOptionSizeNewMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwDLOptionSizeNewMall");
            // Mall rows here show the mall ID followed by " (" and more text, so the row is found
            // by prefix.
            ListViewItem lviMall = lvwMall.Items.Cast<ListViewItem>().First(l => l.SubItems[2].Text.StartsWith("dlab1 ("));
            lviMall.Selected = true;
            Click("lvwDLOptionSizeNewMall_Click");
            Assert.Equal("dlab1", Get<Label>("lblDLOptionSizeNewMallMallID").Text);

            Click("btnDLOptionSizeNew목록보기_Click");
            ListView lvwSize = Get<ListView>("lvwDLOptionSizeNew");
            ListViewItem lviM = lvwSize.Items.Cast<ListViewItem>().First(l => l.SubItems[8].Text == "M");
            // Subitems 2 to 7: state, kind, mall, product, name and colour. The state starts as
            // "전시" before any delete.
            Assert.Equal(new[] { "전시", "US", "dlab1", "101", "Red Shirt", "Red" }, lviM.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(6).Select(s => s.Text));
            // Sinc, the size row's key from column 1, ties the list row to its database row for
            // the checks below.
            string sSinc = lviM.SubItems[1].Text;
            lviM.Checked = true;

            // A plain delete only sets DeleteYes to 1 and marks the list row "삭제". The row stays
            // in the table, so a restore can set the flag back to 0.
            Click("btnDLOptionSizeNew삭제_Click");
            Assert.Equal(1, TestDb.Scalar("select DeleteYes from cgSizeMain_dlab1_US where Sinc = " + sSinc));
            Assert.Equal("삭제", lviM.SubItems[2].Text);
            Click("btnDLOptionSizeNew복구_Click");
            Assert.Equal(0, TestDb.Scalar("select DeleteYes from cgSizeMain_dlab1_US where Sinc = " + sSinc));

            ans.FilePath = Path.Combine(Path.GetTempPath(), "dlab_size_" + Guid.NewGuid().ToString("N") + ".xlsx");
            Click("btnDLOptionSizeNew엑셀_Click");
            Assert.True(File.Exists(ans.FilePath));

            int iCnt = lvwSize.Items.Count;
            // The full delete removes the table row and drops exactly one row from the list.
            Click("btnDLOptionSizeNew완전삭제_Click");
            Assert.Equal(0, TestDb.Scalar("select count(*) from cgSizeMain_dlab1_US where Sinc = " + sSinc));
            Assert.Equal(iCnt - 1, lvwSize.Items.Count);
            NoPartError();
        }

        [Fact]
        public void PriceOfACsvRowIsAppliedWhereItIsANumberAndARowWithoutAKindIsLeftOut()
        {
            // Row 201 has an empty dollar sale price and a won sale price of "abc". Row 202 has
            // its kind and mall columns swapped, so its kind reads "dlab2".
            string sFile = WriteCsv("국가,쇼핑몰,상품코드,상품명,브랜드,달러정가,달러판매가,원화정가,원화판매가",
                "JP,dlab2,201,Cap,BrandC,30,,5000,abc",
                "dlab2,JP,202,Bag,BrandC,99,99,99,99");
            ListView lvw = Get<ListView>("lvwPriceUpdate");
            string sMsg;
            // The final true argument is passed as the window passes it. An empty message means
            // the file was read without a reported error.
            new cscCSV().CSVToListView_PriceUpdate(sFile, lvw, true, out sMsg);
            Assert.Equal(string.Empty, sMsg);
            Assert.Equal(new[] { "201", "202" }, lvw.Items.Cast<ListViewItem>().Select(l => l.SubItems[3].Text));
            // The row whose kind is not a mall kind is still listed but coloured OrangeRed, and
            // the save below leaves it out.
            Assert.Equal(Color.OrangeRed, lvw.Items[1].BackColor);

            new cscDataLabPrice_Update().SavePriceUpdate(lvw);
            // For 201 the list price becomes 30. The empty sale price is not a number, so the
            // stored 18 stays.
            Assert.Equal(new[] { "30", "18" }, TestDb.Row("select Lprice, Sprice from cgProdMain_dlab2_JP where ProdInc = 201").Values.Select(Price));
            // 201 had no cgPriceMain row. After the save the won list price is 5000, and the won
            // sale price, given as "abc", reads 0.
            Assert.Equal(new[] { "5000", "0" }, TestDb.Row("select Lrprice, Srprice from cgPriceMain_dlab2_JP where ProdInc = 201").Values.Select(Price));
            // 202 keeps its seeded 40 and 35, not the sheet's 99s.
            Assert.Equal(new[] { "40", "35" }, TestDb.Row("select Lprice, Sprice from cgProdMain_dlab2_JP where ProdInc = 202").Values.Select(Price));
        }

        [Fact]
        public void ImageTakenOutIsEmptiedFromItsColourAndPutBackByTheRestore()
        {
            // Blue is product 102's colour. Its Cinc is read from the table because it is an
            // identity value.
            string sCinc = TestDb.Scalar("select Cinc from cgColorMain_dlab1_US where ColorTxt = 'Blue'").ToString();
            Assert.Equal(1, SaveImgRemoveList("RUN", sCinc + "^z2"));
            // The run empties Zimg2 and leaves Zimg1.
            Assert.Equal(new[] { "http://img/u1.jpg", "" }, TestDb.Row("select Zimg1, Zimg2 from cgColorMain_dlab1_US where Cinc = " + sCinc).Values);
            string[] ptnMallSetting = new string[10];
            new cscDataLabOption_ImgRemove().GetArrangeImgRemove("US", "dlab1", ref ptnMallSetting);
            // The removal list keeps the old URL after the key and kind, as "Cinc^z2^old URL",
            // which is what the restore puts back.
            Assert.Contains(sCinc + "^z2^http://img/u2.jpg", ptnMallSetting);

            // Running the same removal again changes nothing and returns 0. The cancel then
            // returns 1, restores Zimg2 and clears DeleteYes.
            Assert.Equal(0, SaveImgRemoveList("RUN", sCinc + "^z2"));
            Assert.Equal(1, SaveImgRemoveList("CANCEL", sCinc + "^z2"));
            Assert.Equal(new[] { "http://img/u1.jpg", "http://img/u2.jpg" }, TestDb.Row("select Zimg1, Zimg2 from cgColorMain_dlab1_US where Cinc = " + sCinc).Values);
            Assert.Equal(0, TestDb.Scalar("select DeleteYes from cgImgRemove where MallID = 'dlab1' and Cinc = " + sCinc + " and ImgKind = 'z2'"));
        }

        [Fact]
        public void PriceClearAndTheSavedListsPlusButtonsDoWhatTheOthersDo()
        {
            string[] asTxt = { "txtPriceUpdateProdIncS", "txtPriceUpdateProdIncE", "txtPriceUpdateKeyword" };
            foreach (string sTxt in asTxt)
            {
                Get<TextBox>(sTxt).Text = "101";
            }
            // PerformClick goes through the button's wired event rather than a handler by name, so
            // it checks the wiring as well.
            Get<Button>("btnPriceUpdate초기화").PerformClick();
            Assert.All(asTxt, sTxt => Assert.Equal(string.Empty, Get<TextBox>(sTxt).Text));

            foreach (string sPart in new[] { "Color", "Still" })
            {
                Get<TextBox>("txtImgReplace" + sPart + "MallKeyword").Text = "dlab1";
                Click("btnImgReplace" + sPart + "Mall쇼핑몰보기_Click");
                Get<ListView>("lvwImgReplace" + sPart + "Mall").Items[0].Selected = true;
                Application.DoEvents();
                ComboBox cbo = Get<ComboBox>("cboImgReplace" + sPart + "MainCcode1");
                // A value other than the first is picked first, so the reset to index 0 after the
                // refresh can be seen.
                cbo.SelectedValue = "10";
                lstBox.Clear();
                Get<Button>("btnImgReplace" + sPart + "Main국내분류1새로고침").PerformClick();
                // The refreshed list is "0" followed by the Ccode1 values of dlab1's products, 10
                // and 20. Exactly one box reports the update.
                Assert.Equal(new[] { "0", "10", "20" }, Values(cbo));
                Assert.Equal(0, cbo.SelectedIndex);
                Assert.Equal(new[] { "정상처리:국내분류1이 정상적으로 업데이트 되었습니다." }, lstBox);
            }
        }

        [Fact]
        public void SavedColourListIsNarrowedByItsOwnCategories()
        {
            // A saved COLOR row for product 102, whose Ccode1 is 20, is made fresh so this test
            // does not depend on what other tests saved.
            TestDb.Exec("delete from cgImgReplace where MallID = 'dlab1' and ProdInc = 102");
            TestDb.Exec("insert cgImgReplace (CustID, ReplaceKind, MallKind, MallID, ProdInc, ColorTxt, ImgKind, ImgTxt) values ('welra', 'COLOR', 'US', 'dlab1', 102, 'Blue', 'Bimg', 'http://new/b2.jpg')");
            Get<TextBox>("txtImgReplaceColorMallKeyword").Text = "dlab1";
            Click("btnImgReplaceColorMall쇼핑몰보기_Click");
            Get<ListView>("lvwImgReplaceColorMall").Items[0].Selected = true;
            Application.DoEvents();
            Click("btnmgReplaceColorMain목록보기_Click");
            ListView lvwSaved = Get<ListView>("lvwImgReplaceColorMain");
            Assert.Contains("102", Rows(lvwSaved, 3));

            // Picking category 10 filters the saved list by that category, which drops product
            // 102.
            Get<ComboBox>("cboImgReplaceColorMainCcode1").SelectedValue = "10";
            Click("btnmgReplaceColorMain목록보기_Click");
            Assert.DoesNotContain("102", Rows(lvwSaved, 3));
            NoPartError();
        }

        [Fact]
        public void StillListOfAMallOnlyCheckedAsksForAMallAsTheColourListDoes()
        {
            Get<TextBox>("txtImgReplaceStillMallKeyword").Text = "dlab1";
            Click("btnImgReplaceStillMall쇼핑몰보기_Click");
            // The mall is only checked, never selected. The still list must then answer on its
            // message label, with no box, as the colour list does.
            Get<ListView>("lvwImgReplaceStillMall").Items[0].Checked = true;
            Click("btnImgReplaceStill목록보기_Click");
            Assert.Equal("목록보기하실 항목을 선택하거나 체크해주세요.", Get<Label>("lblImgReplaceStillMsg").Text);
            Assert.Empty(lstBox);
        }

        [Fact]
        public void StillListLevel1StillFillsLevel2OnceTheMallRowIsNoLongerSelected()
        {
            Get<TextBox>("txtImgReplaceStillMallKeyword").Text = "dlab1";
            Click("btnImgReplaceStillMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgReplaceStillMall");
            lvwMall.Items[0].Selected = true;
            Application.DoEvents();
            // The mall row is deselected again, so the level-2 fill must not depend on a selected
            // mall row.
            lvwMall.Items[0].Selected = false;
            Application.DoEvents();

            Get<ComboBox>("cboImgReplaceStillMainCcode1").SelectedValue = "10";
            // Level 2 holds just "0" and no box is raised.
            Assert.Equal(new[] { "0" }, Values(Get<ComboBox>("cboImgReplaceStillMainCcode2")));
            Assert.Empty(lstBox);
        }

        [Fact]
        public void ColourEditorShowsTheColourTabsMall()
        {
            Get<TextBox>("txtImgReplaceColorMallKeyword").Text = "dlab1";
            Click("btnImgReplaceColorMall쇼핑몰보기_Click");
            ListView lvwMall = Get<ListView>("lvwImgReplaceColorMall");
            lvwMall.Items[0].Selected = true;
            lvwMall.Items[0].Checked = true;
            Click("btnImgReplaceColor목록보기_Click");
            Get<ListView>("lvwImgReplaceColor").Items[0].Selected = true;
            Application.DoEvents();
            // The detail labels of the colour editor show the colour tab's own mall.
            Assert.Equal(new[] { "US", "dlab1" }, new[] { Get<Label>("lblImgReplaceColorMallKindD").Text, Get<Label>("lblImgReplaceColorMallIDD").Text });
        }

        // ---- the rows, the dialogs, the window ----

        /// <summary>No error box of this part's classes was shown.</summary>
        void NoPartError()
        {
            // Error boxes are noted as "오류:" followed by one of these part names. Only those
            // prefixes fail here, so boxes of other kinds are ignored.
            string[] asPart = { "가격업데이트", "칼라대체", "단독컷대체", "이미지삭제", "사이즈" };
            Assert.DoesNotContain(lstBox, s => asPart.Any(p => s.StartsWith("오류:" + p)));
        }

        static void MakeRows()
        {
            // The image replace and remove tables are made through the program's own table makers,
            // then one mall table set for each test mall.
            TestDb.Make(() =>
            {
                new cscMakeTable.cscMakeTable_ImgReplace().MakeTable();
                new cscMakeTable.cscMakeTable_ImgRemove().MakeTable();
            });
            TestDb.MakeMall("US", "dlab1");
            TestDb.MakeMall("JP", "dlab2");
            // The seed rows: three products in dlab1, spread over two creation days and categories
            // 10 and 20. Product 103 has no Zimg2. Products 101 and 102 have still cuts, and the
            // JP mall has two products for the CSV test.
            foreach (string sSql in new[]
            {
                "insert cgProdMain_dlab1_US (ProdInc, PnameD, Brand, Lprice, Sprice, Ccode1, DetailYes, CreateDate8) values (101, 'Red Shirt', 'BrandA', 10, 8, '10', 1, '20260105')",
                "insert cgProdMain_dlab1_US (ProdInc, PnameD, Brand, Lprice, Sprice, Ccode1, DetailYes, CreateDate8) values (102, 'Blue Pants', 'BrandB', 20, 15, '20', 0, '20260106')",
                "insert cgProdMain_dlab1_US (ProdInc, PnameD, Brand, Lprice, Sprice, Ccode1, DetailYes, CreateDate8) values (103, 'Black Hat', 'BrandA', 5, 0, '10', 0, '20260106')",
                "insert cgPriceMain_dlab1_US (ProdInc, MallKind, MallID, Lrprice, Srprice) values (101, 'US', 'dlab1', 15000, 12000)",
                "insert cgColorMain_dlab1_US (ProdInc, ColorTxt, Bimg, Zimg1, Zimg2, CreateDate8) values (101, 'Red', 'http://img/b1.jpg', 'http://img/r1.jpg', 'http://img/r2.jpg', '20260105')",
                "insert cgColorMain_dlab1_US (ProdInc, ColorTxt, Bimg, Zimg1, Zimg2, CreateDate8) values (102, 'Blue', 'http://img/b2.jpg', 'http://img/u1.jpg', 'http://img/u2.jpg', '20260106')",
                "insert cgColorMain_dlab1_US (ProdInc, ColorTxt, Bimg, Zimg1, CreateDate8) values (103, 'Black', 'http://img/b3.jpg', 'http://img/k1.jpg', '20260106')",
                "insert cgStillMain_dlab1_US (ProdInc, Still, CreateDate8) values (101, 'http://img/s1.jpg', '20260105')",
                "insert cgStillMain_dlab1_US (ProdInc, Still, CreateDate8) values (102, 'http://img/s2.jpg', '20260106')",
                "insert cgSizeMain_dlab1_US (ProdKind, ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, CreateDate8) values ('PROD', 101, 'Red', 'S', 10, 8, '20260105')",
                "insert cgSizeMain_dlab1_US (ProdKind, ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, CreateDate8) values ('PROD', 101, 'Red', 'M', 10, 8, '20260105')",
                "insert cgSizeMain_dlab1_US (ProdKind, ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, CreateDate8) values ('PROD', 102, 'Blue', '32', 20, 15, '20260106')",
                "insert cgProdMain_dlab2_JP (ProdInc, PnameD, Brand, Lprice, Sprice, CreateDate8) values (201, 'Cap', 'BrandC', 12, 18, '20260107')",
                "insert cgProdMain_dlab2_JP (ProdInc, PnameD, Brand, Lprice, Sprice, CreateDate8) values (202, 'Bag', 'BrandC', 40, 35, '20260107')",
                "insert cgSizeMain_dlab2_JP (ProdKind, ProdInc, ColorTxt, SizeTxt, CreateDate8) values ('PROD', 201, 'Navy', 'F', '20260107')"
            })
            {
                TestDb.Exec(sSql);
            }
        }

        /// <summary>A price as the list or the DB gives it, without trailing zeros: "11.50" is "11.5".</summary>
        static string Price(string sPrice)
        {
            // "0.##" drops trailing zeros and keeps at most two decimals, so "12000.0000" becomes
            // "12000" and "11.50" becomes "11.5". The invariant culture makes the decimal point
            // the separator whatever the machine's locale.
            return decimal.Parse(sPrice, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        static string WriteCsv(params string[] asLine)
        {
            // A GUID name keeps each test's file apart in the shared temp folder.
            string sFile = Path.Combine(Path.GetTempPath(), "dlab_" + Guid.NewGuid().ToString("N") + ".csv");
            // The true argument writes a UTF-8 byte order mark ahead of the lines, so the Korean
            // header is read as UTF-8.
            File.WriteAllLines(sFile, asLine, new UTF8Encoding(true));
            return sFile;
        }

        int SaveImgRemoveList(string p1, string sImg)
        {
            // The method is a non-public instance member, so it is found by reflection. The first
            // argument is the action ("RUN" or "CANCEL") and the list holds "Cinc^image kind"
            // entries, always for US/dlab1 here.
            MethodInfo mi = typeof(cscDataLabOption_ImgRemove).GetMethod("SaveImgRemoveList", BindingFlags.NonPublic | BindingFlags.Instance);
            return (int)mi.Invoke(new cscDataLabOption_ImgRemove(), new object[] { p1, "US", "dlab1", new List<string> { sImg } });
        }

        /// <summary>The control of that name, its tab pages brought to the front as a user would.</summary>
        T Get<T>(string sName)
        {
            // Controls are private fields of the form, read by name through FormCall's Field.
            Control ctl = Field<Control>(form, sName);
            // The walk only runs while the form is shown. Each enclosing TabPage that is not its
            // control's current tab is selected and pumped, which handles nested tabs from the
            // inside out.
            for (Control c = ctl; c != null && form.Visible; c = c.Parent)
            {
                TabPage tbp = c as TabPage;
                if (tbp != null && tbp.Parent is TabControl && ((TabControl)tbp.Parent).SelectedTab != tbp)
                {
                    ((TabControl)tbp.Parent).SelectedTab = tbp;
                    Application.DoEvents();
                }
            }
            // The cast goes through object so any T the caller names compiles. A wrong T fails at
            // run time with an invalid cast.
            return (T)(object)ctl;
        }

        void Click(string sHandler)
        {
            // Mono's file dialogs leave the current folder where the file was; the test's own
            // config file is found through it, so it is put back.
            string sDir = Environment.CurrentDirectory;
            // The handler is called by name with FormCall's Invoke, then the loop is pumped so
            // selection and list events it causes run before the test reads the form.
            Invoke(form, sHandler);
            Application.DoEvents();
            Environment.CurrentDirectory = sDir;
        }
    }
}
