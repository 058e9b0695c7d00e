/*
 * Tests the web-collection window by calling its private handlers directly and checking its
 * controls and the database tables they write. Each test builds on the same setup: three malls,
 * two categories, and product rows for two US malls whose collection tables are dropped first. The
 * product list must be shown before a run, so most tests list products through the helpers at the
 * end. The timers are switched off after each start, so the tests fire each tick by hand. Each
 * tick saves the page text left by the previous step and then opens the next product or option.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using WelraLix.cscWebCol;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// The web-collection window (csfWebCol) through its own handlers, on malls and products made
    /// here (wcshopa, wcshopb: US; wcshopc: JP; categories 10 and 20); needs the SQL Server
    /// stand-in. A page never loads under Mono, so what the page step (webbMain_DocumentCompleted)
    /// hands on is put where it puts it (richMainHtml).
    /// </summary>
    public class WebColTests
    {
        public WebColTests()
        {
            TestDb.MakeMall("US", "wcshopa");
            TestDb.MakeMall("US", "wcshopb");
            TestDb.MakeMall("JP", "wcshopc");
            // Categories 10 and 20 are deleted and inserted again, so rows left by an earlier run
            // cannot add codes to the combo lists checked later.
            TestDb.Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('10', '20')");
            TestDb.Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('10', '1010', '', '', N'의류', N'셔츠', '', '')");
            TestDb.Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('20', '', '', '', N'신발', '', '', '')");
            // Product 101 is the only one with DetailYes 1, which is later expected as the "O" in
            // the list's last column. Product 104 has an empty page address and is expected to be
            // left out of the list.
            ProdRows("wcshopa", "US", "(101, 'http://wcshopa.test/p/101', '10', '1010', 1, 0)", "(102, 'http://wcshopa.test/p/102', '10', '1010', 0, 0)",
                "(103, 'http://wcshopa.test/p/103', '20', '', 0, 1)", "(104, '', '20', '', 0, 0)");
            ProdRows("wcshopb", "US", "(201, 'http://wcshopb.test/p/201', '10', '', 0, 0)");
            foreach (string sMall in new[] { "_wcshopa_US", "_wcshopb_US" })
            {
                // The table may not exist on a first run, so the SqlException from the drop is
                // ignored. Starting without the table lets the product-list test check that
                // listing creates it.
                try { TestDb.Exec("drop table [dbo].[cgWebCol" + sMall + "]"); } catch (SqlException) { }
            }
            // The table list that the makers look in, read again as at a start.
            TestDb.Make(() => { });
        }

        [Fact]
        public void LoadSetsTitleCombosAndTheEngineVersion()
        {
            using (csfWebCol f = Open())
            {
                Assert.Contains("웹수집 / 상품등록 ID : welra", f.Text);
                // The kinds of the registered malls (other test classes register theirs too).
                string[] asKind = Values(Field<ComboBox>(f, "cboMainMallMallKindS"));
                // Malls from other test classes may add kinds, so the test only checks for a
                // superset here. The next two asserts check that each kind appears once, in
                // ordinal order, and that their count matches the distinct kinds in cgQueryMall.
                Assert.Subset(new HashSet<string>(asKind), new HashSet<string> { "JP", "US" });
                Assert.Equal(asKind.Distinct().OrderBy(k => k, StringComparer.Ordinal), asKind);
                Assert.Equal(TestDb.Scalar("select count(distinct MallKind) from [dbo].cgQueryMall"), asKind.Length);
                // The default wait is "5", which the run test later sees as a 5000 ms timer
                // interval.
                Assert.Equal("5", Field<ComboBox>(f, "cboMainMaxSec").SelectedValue);
                Assert.Equal("all", Field<ComboBox>(f, "cboMainCcode1").SelectedValue);
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                {
                    // Loading the window is expected to write this browser emulation value under
                    // the test process's own name in the current user's registry.
                    Assert.Equal(11001, rk.GetValue(AppDomain.CurrentDomain.FriendlyName));
                }
            }
        }

        [Fact]
        public void MallsOfTheKindAndKeyword()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMall = Field<ListView>(f, "lvwMainMall");
                Field<ComboBox>(f, "cboMainMallMallKindS").SelectedValue = "US";
                Call(f, "btnMain쇼핑몰보기_Click");
                // The expected strings are the named columns (mall ID and kind) joined with "|".
                // Other classes' US malls may also appear, so the test checks only for a superset
                // and that every row ends in US.
                string[] asMall = Rows(lvwMall, 1, 2);
                Assert.Subset(new HashSet<string>(asMall), new HashSet<string> { "wcshopa|US", "wcshopb|US" });
                Assert.All(asMall, s => Assert.EndsWith("|US", s));

                Field<TextBox>(f, "txtMainMallKeyword").Text = "wcshopb";
                Call(f, "btnMain쇼핑몰보기_Click");
                // The keyword narrows the list to a single mall, and its row number starts again
                // at 1.
                Assert.Equal(new[] { "1|wcshopb|US" }, Rows(lvwMall, 0, 1, 2));
            }
        }

        [Fact]
        public void CategoryCombosOfTheClickedMall()
        {
            using (csfWebCol f = Open())
            {
                ShowMalls(f);
                // With the "wcshop" keyword, the first row is expected to be wcshopa, and the
                // labels below confirm this.
                Field<ListView>(f, "lvwMainMall").Items[0].Selected = true;
                Call(f, "lvwMainMall_SelectedIndexChanged");
                Assert.Equal("US", Field<Label>(f, "lblMainMallKind").Text);
                Assert.Equal("wcshopa", Field<Label>(f, "lblMainMallID").Text);
                // The first entry "0" comes before the category codes. Choosing code 10 then fills
                // the second combo with its child 1010 only.
                Assert.Equal(new[] { "0", "10", "20" }, Values(Field<ComboBox>(f, "cboMainCcode1")));

                DialogAnswer.Quiet(() => Field<ComboBox>(f, "cboMainCcode1").SelectedValue = "10");
                Assert.Equal(new[] { "0", "1010" }, Values(Field<ComboBox>(f, "cboMainCcode2")));
            }
        }

        [Fact]
        public void ProductListOfTheCheckedMallsMakesTheirTables()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMain = Field<ListView>(f, "lvwMain");
                ShowMalls(f);
                Call(f, "btnMain목록보기_Click");
                // No mall is checked yet, so listing yields no rows.
                Assert.Empty(lvwMain.Items);

                CheckAllMalls(f);
                Call(f, "btnMain목록보기_Click");
                // Four rows are expected, because 104 has no address. The last column shows "O"
                // only for 101, whose DetailYes is 1, even though 103 has TransYes 1.
                Assert.Equal(new[] { "1|US|wcshopa|101|http://wcshopa.test/p/101|O", "2|US|wcshopa|102|http://wcshopa.test/p/102|X",
                    "3|US|wcshopa|103|http://wcshopa.test/p/103|X", "4|US|wcshopb|201|http://wcshopb.test/p/201|X" }, Rows(lvwMain, 0, 1, 2, 3, 11, 12));
                // The count would fail if listing had not created wcshopb's collection table, and
                // a result of 0 shows the new table is empty.
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgWebCol_wcshopb_US"));

                Field<TextBox>(f, "txtMainProdIncS").Text = "102";
                Field<TextBox>(f, "txtMainProdIncE").Text = "103";
                Call(f, "btnMain목록보기_Click");
                // The start and end numbers bound ProdInc inclusively: 102 to 103 keeps exactly
                // those two rows.
                Assert.Equal(new[] { "102", "103" }, Rows(lvwMain, 3));

                Call(f, "btnMain초기화_Click");
                Assert.Equal(string.Empty, Field<TextBox>(f, "txtMainProdIncS").Text + Field<TextBox>(f, "txtMainProdIncE").Text);
            }
        }

        [Fact]
        public void RunCollectsPageByPageAndEnds()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMain = Field<ListView>(f, "lvwMain");
                ListProducts(f);
                // Running with no checked row only shows the no-selection message.
                Assert.Equal(new[] { "선택된 항목이 없습니다." }, Said(f, "btnMain실행하기_Click"));

                // Rows 0 and 3 are products 101 (wcshopa) and 201 (wcshopb), so one run spans two
                // malls.
                lvwMain.Items[0].Checked = true;
                lvwMain.Items[3].Checked = true;
                Call(f, "btnMain실행하기_Click");
                Timer tmrWebCol = Field<Timer>(f, "tmrWebCol");
                Assert.True(tmrWebCol.Enabled && Field<Timer>(f, "tmrWebColSec").Enabled);
                Assert.Equal(5000, tmrWebCol.Interval);
                // Both timers are stopped so that each tick below runs only when called.
                tmrWebCol.Enabled = false;
                Field<Timer>(f, "tmrWebColSec").Enabled = false;

                // First tick: nothing opened yet, so nothing is saved; product 101 is opened.
                Call(f, "tmrWebCol_Tick");
                Assert.Equal("●", lvwMain.Items[0].SubItems[5].Text);
                Assert.Equal("1", Field<TextBox>(f, "txtMainNo").Text);
                Assert.Equal("101", Field<TextBox>(f, "txtMainProdInc").Text);
                // The wcshopa table is still empty after the first tick, because the first tick
                // opens a page without saving anything.
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgWebCol_wcshopa_US"));

                // What the page step leaves for the next tick, which saves it and opens 201.
                Field<RichTextBox>(f, "richMainHtml").Text = "<div>Shirt 101</div>";
                Call(f, "tmrWebCol_Tick");
                // The second tick stores the text for the product opened on the tick before it
                // (101), with an empty DevTxt for a product row, together with its address.
                Assert.Equal("<div>Shirt 101</div>", TestDb.Value("select HtmlTxt from [dbo].cgWebCol_wcshopa_US where ProdInc = 101 and DevTxt = ''"));
                Assert.Equal("http://wcshopa.test/p/101", TestDb.Value("select Durl from [dbo].cgWebCol_wcshopa_US where ProdInc = 101"));
                Assert.Equal("201", Field<TextBox>(f, "txtMainProdInc").Text);
                Assert.Equal("wcshopb", Field<TextBox>(f, "txtMainMallID").Text);
                Assert.Equal("●", lvwMain.Items[3].SubItems[5].Text);

                Field<RichTextBox>(f, "richMainHtml").Text = "<div>201</div>";
                // The third tick saves 201, finds no more checked rows, reports the count of 2,
                // and resets the run index to 0.
                Assert.Equal(new[] { "2건의 상품에 대한 웹분석이 완료 되었습니다." }, Said(f, "tmrWebCol_Tick"));
                Assert.Equal(1, TestDb.Scalar("select count(*) from [dbo].cgWebCol_wcshopb_US where ProdInc = 201"));
                Assert.Equal(0, (int)Field(f, "piWebColIndex"));

                // The list now shows when the collected pages changed.
                Call(f, "btnMain목록보기_Click");
                // Column 6 is filled only for collected products: 101 has a value, while 102,
                // never collected, stays empty.
                Assert.NotEqual(string.Empty, lvwMain.Items[0].SubItems[6].Text);
                Assert.Equal(string.Empty, lvwMain.Items[1].SubItems[6].Text);
            }
        }

        [Fact]
        public void SaveErrorColoursTheRowOfTheProductSaved()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMain = Field<ListView>(f, "lvwMain");
                ListProducts(f);
                lvwMain.Items[0].Checked = true;
                lvwMain.Items[3].Checked = true;
                // The tick is called without pressing Run; it opens 101 from the checked rows all
                // the same.
                Call(f, "tmrWebCol_Tick");

                // 101's table is gone, so saving 101 fails while 201 is opened.
                TestDb.Exec("drop table [dbo].[cgWebCol_wcshopa_US]");
                Field<RichTextBox>(f, "richMainHtml").Text = "<div>101</div>";
                Assert.Single(Said(f, "tmrWebCol_Tick"));
                // The failed save is for 101, so its row turns Lavender, while row 3 (201, opened
                // on the same tick) keeps its colour.
                Assert.Equal(System.Drawing.Color.Lavender, lvwMain.Items[0].BackColor);
                Assert.NotEqual(System.Drawing.Color.Lavender, lvwMain.Items[3].BackColor);
            }
        }

        [Fact]
        public void StopEndsTheRunAndTheSecondsCounterWraps()
        {
            using (csfWebCol f = Open())
            {
                ListProducts(f);
                Field<ListView>(f, "lvwMain").Items[0].Checked = true;
                Call(f, "btnMain실행하기_Click");
                Call(f, "tmrWebColSec_Tick");
                // The seconds counter counts up from 0 to 1 on the first tick.
                Assert.Equal("1초", Field<TextBox>(f, "txtMainSec").Text);
                Field(f, "piWebColSec", 4);
                // With the counter at 4 and a default wait of 5, the next tick reaches 5 and shows
                // 0 again.
                Call(f, "tmrWebColSec_Tick");
                Assert.Equal("0초", Field<TextBox>(f, "txtMainSec").Text);

                // A nonzero index stands for a run in progress. Stopping must turn off both timers
                // and set the index back to 0.
                Field(f, "piWebColIndex", 1);
                Assert.Equal(new[] { "정상적으로 실행이 중단되었습니다." }, Said(f, "btnMain실행중단_Click"));
                Assert.False(Field<Timer>(f, "tmrWebCol").Enabled || Field<Timer>(f, "tmrWebColSec").Enabled);
                Assert.Equal(0, (int)Field(f, "piWebColIndex"));
            }
        }

        [Fact]
        public void SelectRangeChecksRowsByPosition()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMain = Field<ListView>(f, "lvwMain");
                ListProducts(f);
                Field<TextBox>(f, "txtMainNoS").Text = "2";
                Call(f, "btnMain선택하기_Click");
                // Positions are 1-based: a start of 2 with no end checks rows 2 to 4 (items 1 to
                // 3).
                Assert.Equal(new[] { false, true, true, true }, lvwMain.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());

                Field<TextBox>(f, "txtMainNoS").Text = "";
                Field<TextBox>(f, "txtMainNoE").Text = "1";
                Call(f, "btnMain선택하기_Click");
                // An end of 1 with no start checks only the first row, and it unchecks the three
                // rows checked by the previous call.
                Assert.Equal(new[] { true, false, false, false }, lvwMain.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());

                Call(f, "btnMainNo초기화_Click");
                // After the range boxes are cleared, selecting only asks for a range.
                Assert.Equal(new[] { "선택하실 구간을 입력해주세요" }, Said(f, "btnMain선택하기_Click"));
            }
        }

        [Fact]
        public void OptionCollectSavesEachListedOptionPageAsItsOptionRow()
        {
            using (csfWebCol f = Open())
            {
                ListView lvwMain = Field<ListView>(f, "lvwMain");
                ListProducts(f);
                string sErr = null;
                // The option list is stored for product 101 from a select element. The empty value
                // and the bare "12" are expected to be dropped, the relative path is expected to
                // gain the mall's host, and the upper-case tag with an unquoted value is still
                // read.
                DialogAnswer.Quiet(() => new cscWebCol.cscWebCol().SaveDevTxtDurl("US", "wcshopa", "101",
                    "<select><option value=\"\">Choose</option><option value=\"/p/101?c=red\">Red</option>" +
                    "<option value=\"12\">Size 12</option><OPTION value=http://wcshopa.test/p/101-blue>Blue</OPTION></select>", out sErr));
                Assert.Equal(string.Empty, sErr);

                Call(f, "btnMain옵션목록_Click");
                // Two options remain, with Blue listed before Red. Columns 3, 4 and 11 hold the
                // product, the option text and its address.
                Assert.Equal(new[] { "1|101|Blue|http://wcshopa.test/p/101-blue", "2|101|Red|http://wcshopa.test/p/101?c=red" }, Rows(lvwMain, 0, 3, 4, 11));
                foreach (ListViewItem lvi in lvwMain.Items) lvi.Checked = true;
                Call(f, "btnMain옵션수집_Click");
                Assert.True(Field<Timer>(f, "tmrOption").Enabled);
                Field<Timer>(f, "tmrOption").Enabled = false;
                Field<Timer>(f, "tmrWebColSec").Enabled = false;

                // Each tick saves what the page step left for the option opened before it.
                Call(f, "tmrOption_Tick");
                // The first tick opens Blue and saves nothing, just as the first product tick
                // does.
                Assert.Equal("Blue", Field<TextBox>(f, "txtMainDevTxt").Text);
                Field<RichTextBox>(f, "richMainHtml").Text = "<div>Blue</div>";
                Call(f, "tmrOption_Tick");
                Field<RichTextBox>(f, "richMainHtml").Text = "<div>Red</div>";
                Assert.Equal(new[] { "옵션 수집이 완료되었습니다." }, Said(f, "tmrOption_Tick"));
                // Each option's page is saved under its own DevTxt, Blue and Red.
                Assert.Equal("Blue|<div>Blue</div>|Red|<div>Red</div>", string.Join("|", Rows(lvwMain, 4).Select(o => o + "|" + TestDb.Value("select HtmlTxt from [dbo].cgWebCol_wcshopa_US where DevTxt = '" + o + "'"))));
                // Collecting options writes no product row, which has an empty DevTxt.
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgWebCol_wcshopa_US where DevTxt = ''"));
            }
        }

        [Theory]
        [InlineData("", true, "페이지내용없음")]
        [InlineData("<h1>Access Denied</h1>You don't have permission", true, "접속차단(Access Denied)")]
        [InlineData("<div>Shirt</div>", false, "")]
        public void StopRuleOfALoadedPage(string sHtml, bool bStop, string sReason)
        {
            string sErrTxt;
            // An empty page and an access-denied page both stop collection with a reason. An
            // ordinary page does not stop it and gives an empty reason.
            Assert.Equal(bStop, new cscWebColStopSetting().WebColStopYes("US", "wcshopa", sHtml, out sErrTxt));
            Assert.Equal(sReason, sErrTxt);
        }

        [Fact]
        public void SavingACollectedRowInsertsThenUpdatesByProductAndOption()
        {
            cscWebColSave webcolsave = new cscWebColSave();
            string sErr = null;
            DialogAnswer.Quiet(() =>
            {
                // The table is made first, since SaveMain writes to it.
                new cscMakeTable.cscMakeTable_WebCol().MakeTable("US", "wcshopa");
                // A save with an empty ProdInc adds no row, so after four saves only two rows
                // exist: the product row for 101 and the Red option row.
                webcolsave.SaveMain("prod", "US", "wcshopa", "", "", "http://x", "<p>none</p>", out sErr);
                webcolsave.SaveMain("prod", "US", "wcshopa", "101", "", "http://wcshopa.test/p/101", "<p>one</p>", out sErr);
                webcolsave.SaveMain("option", "US", "wcshopa", "101", "Red", "http://wcshopa.test/p/101?c=red", "<p>red</p>", out sErr);
                // A second product save for 101 updates its row rather than adding one. It
                // replaces the text and address and records "prod" as ModifyOper.
                webcolsave.SaveMain("prod", "US", "wcshopa", "101", "", "http://wcshopa.test/p/101b", "<p>two</p>", out sErr);
            });

            Assert.Equal(string.Empty, sErr);
            Assert.Equal(2, TestDb.Scalar("select count(*) from [dbo].cgWebCol_wcshopa_US"));
            Assert.Equal("<p>two</p>|http://wcshopa.test/p/101b|prod|welra|MALL|US|wcshopa",
                TestDb.Value("select HtmlTxt + '|' + Durl + '|' + ModifyOper + '|' + CustID + '|' + ServiceID + '|' + MallKind + '|' + MallID from [dbo].cgWebCol_wcshopa_US where ProdInc = 101 and DevTxt = ''"));
            Assert.Equal("<p>red</p>|option", TestDb.Value("select HtmlTxt + '|' + CreateOper from [dbo].cgWebCol_wcshopa_US where DevTxt = 'Red'"));

            DialogAnswer.Quiet(() => webcolsave.SaveMain("prod", "US", "wcshopa", "102", "", "u", "<p>\"q\" it's\r\n</p>", out sErr));
            // Double and single quotes become ^ and CR/LF are removed, so <p>"q" it's\r\n</p> is
            // stored as <p>^q^ it^s</p>.
            Assert.Equal("<p>^q^ it^s</p>", TestDb.Value("select HtmlTxt from [dbo].cgWebCol_wcshopa_US where ProdInc = 102"));
        }

        // ---- helpers ----

        private static csfWebCol Open()
        {
            // The window is created by its name through the program's form lookup.
            csfWebCol f = (csfWebCol)Program.GetForm("csfWebCol", new string[0]);
            // Showing the window and pumping messages lets its load handler fill the title and
            // combos before any test reads them.
            DialogAnswer.Quiet(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>The US malls of this class (the keyword leaves out other classes' malls).</summary>
        private static void ShowMalls(csfWebCol f)
        {
            Field<ComboBox>(f, "cboMainMallMallKindS").SelectedValue = "US";
            Field<TextBox>(f, "txtMainMallKeyword").Text = "wcshop";
            Call(f, "btnMain쇼핑몰보기_Click");
        }

        private static void CheckAllMalls(csfWebCol f)
        {
            // Checking every listed mall makes both wcshopa and wcshopb part of the product list.
            foreach (ListViewItem lvi in Field<ListView>(f, "lvwMainMall").Items) lvi.Checked = true;
        }

        private static void ListProducts(csfWebCol f)
        {
            ShowMalls(f);
            CheckAllMalls(f);
            Call(f, "btnMain목록보기_Click");
        }

        private static void ProdRows(string sMallID, string sMallKind, params string[] asRows)
        {
            foreach (string sRow in asRows)
            {
                // Each row string is a values tuple in the column order ProdInc, PurlD, Ccode1,
                // Ccode2, DetailYes, TransYes, inserted into that mall's own product table.
                TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_" + sMallKind + " (ProdInc, PurlD, Ccode1, Ccode2, DetailYes, TransYes) values " + sRow);
            }
        }
    }
}
