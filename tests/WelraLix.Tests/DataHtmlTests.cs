/*
 * Drives the mall-source window by calling its handlers by name through the FormCall helpers, on
 * rows inserted straight into the database for a mall ID unique to each test. Each test then
 * checks both the window's list views and the stored rows. xUnit builds a new instance per test,
 * so each test gets its own mall ID, a fresh PageServer listening on a loopback port, and a
 * constructor that starts the database and creates the page table. FastTicks shortens a run's wait
 * before a run starts, and RunUntilBox pumps messages until the window shows its closing message
 * box. The private helpers insert the page, transfer and product rows that the handlers read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDataHtml;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// The mall-source window (csfMain_DataHtml) through its own handlers, tab by tab, on rows made
    /// here for a mall of each test's own; the pages and transfer addresses are served on
    /// 127.0.0.1 by a listener of the test. Needs the SQL Server stand-in.
    /// </summary>
    public class DataHtmlTests : IDisposable
    {
        /// <summary>
        /// "dh" plus the first 8 hex digits of a GUID gives a 10-character ID that keeps this
        /// test's rows and its per-mall tables (cgProdMain_&lt;id&gt;_KR,
        /// cgVisionDetail_&lt;id&gt;_KR) apart from every other test's; each query below filters on
        /// it.
        /// </summary>
        private readonly string sMallID = "dh" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Field initializers run before the constructor, so the listener is already serving before
        /// any row carrying one of its URLs is inserted.
        /// </summary>
        private readonly PageServer server = new PageServer();

        public DataHtmlTests()
        {
            TestDb.Start();
            // cgDataHtml must exist before AddPage inserts into it.
            DialogAnswer.Quiet(() => new cscDataHtml_MakeTable().MakeTable_DataHtml());
        }

        public void Dispose()
        {
            // Closing the listener makes the pending GetContext in Serve throw, which ends the
            // background loop.
            server.Dispose();
        }

        // ---- 몰별소스관리 ----

        [Fact]
        public void RunKeepsTheSourceOfEachPageAndMarksTheOneThatFails()
        {
            // The newline and the double-quoted attribute are here on purpose: the source kept for
            // P1 (checked below) has the newline dropped and the double quotes turned into single
            // ones.
            server.Pages["/p/1"] = "<html><body>\n<h1 class=\"t\">Shirt 1</h1>\n</body></html>";
            server.Pages["/p/2"] = "<html><body>Shoe 2</body></html>";
            AddPage("P1", "red", "/p/1");
            AddPage("P2", "", "/p/2");
            // No Pages entry matches this path, so the server answers 404 with its "Not Found"
            // page; this is the row expected to fail.
            AddPage("P3", "", "/p/missing");

            using (csfMain_DataHtml f = Open())
            {
                // The table already exists from the constructor, yet the button still reports
                // completion.
                Assert.Equal(new[] { "테이블 생성이 완료 돠었습니다." }, Said(f, "btnDataHtml테이블생성_Click"));
                ListPages(f);
                ListView lvw = Field<ListView>(f, "lvwDataHtml");
                // Columns 4, 5 and 6 hold product code, variable and a marker; all three rows come
                // in checked, and only checked rows are run.
                Assert.Equal(new[] { "P1|red|●", "P2||●", "P3||●" }, Rows(lvw, 4, 5, 6));
                Assert.Equal(3, lvw.CheckedItems.Count);

                // Without this, each page would wait the combo's first wait of one second.
                FastTicks(f, "cboDataHtmlWaitSec");
                Call(f, "btnDataHtml실행하기_Click");
                Assert.Equal("정상적으로 종료되었습니다.", RunUntilBox(f));

                // Fetched pages turn YellowGreen; the 404 page turns Orange.
                Assert.Equal(new[] { Color.YellowGreen, Color.YellowGreen, Color.Orange }, lvw.Items.Cast<ListViewItem>().Select(i => i.BackColor));
                Assert.Equal(new[] { "■완료", "■완료", "■완료" }, Rows(lvw, 14));
                Assert.Equal("<html><body><h1 class='t'>Shirt 1</h1></body></html>|1|1", TestDb.Value("select HtmlTxt + '|' + convert(varchar, SetYes) + '|' + convert(varchar, DoneYes) from [dbo].cgDataHtml where MallID = '" + sMallID + "' and ProdCd = 'P1'"));
                // A failed page still counts as visited (SetYes 1), but it keeps no source
                // (HtmlLen 0) and is not done (DoneYes 0).
                Assert.Equal("0|1|0", TestDb.Value("select convert(varchar, HtmlLen) + '|' + convert(varchar, SetYes) + '|' + convert(varchar, DoneYes) from [dbo].cgDataHtml where MallID = '" + sMallID + "' and ProdCd = 'P3'"));

                // Listed again: run (대기 blank), complete or not (검증), source length; the keyword picks one.
                Said(f, "btnDataHtml목록보기_Click");
                // Column 10 is the kept source length: "<html><body><h1 class='t'>Shirt
                // 1</h1></body></html>" is 6+6+14+7+5+7+7 = 52 characters, and "<html><body>Shoe
                // 2</body></html>" is 32.
                Assert.Equal(new[] { "|●|52", "|●|32", "|X|0" }, Rows(lvw, 6, 7, 10));
                Field<TextBox>(f, "txtDataHtmlKeyword").Text = "P2";
                Said(f, "btnDataHtml목록보기_Click");
                Assert.Equal(new[] { "P2" }, Rows(lvw, 4));
                // Clear empties only the keyword; the list still holds just P2, so Items[0] below
                // is P2.
                Call(f, "btnDataHtmlClear_Click");
                Assert.Equal(string.Empty, Field<TextBox>(f, "txtDataHtmlKeyword").Text);

                // 메모장 shows the kept source of the chosen page.
                lvw.Items[0].Selected = true;
                Call(f, "btnDataHtmlHtmlTxt메모장_Click");
                Assert.Equal("<html><body>Shoe 2</body></html>", Field<TextBox>(f, "txtDataHtmlHtmlTxt").Text);
                // Notepad windows are found by a title ending in 메모장 and closed so they don't stay
                // open into later tests.
                foreach (Form pad in Application.OpenForms.Cast<Form>().Where(x => x.Text.EndsWith("메모장")).ToList())
                {
                    pad.Close();
                }

                // 삭제하기 deletes the checked (listed) pages.
                Assert.Equal(new[] { "1건의 항목이 삭제되었습니다." }, Said(f, "btnDataHtml삭제하기_Click"));
                // Only P2 was listed, and so checked, so two of the three rows remain.
                Assert.Equal(2, TestDb.Scalar("select count(*) from [dbo].cgDataHtml where MallID = '" + sMallID + "'"));
            }
        }

        [Fact]
        public void StopLeavesTheRowsNotYetReached()
        {
            server.Pages["/p/1"] = "<html>one</html>";
            AddPage("P1", "", "/p/1");
            // Both rows point at the same page, so each would succeed; the test only checks how
            // far the run got.
            AddPage("P2", "", "/p/1");
            using (csfMain_DataHtml f = Open())
            {
                ListPages(f);
                Call(f, "btnDataHtml실행하기_Click");
                Timer tmr = Field<Timer>(f, "tmrHtmlSave");
                // With the timer off, ticks happen only when the test calls them; after two ticks
                // exactly one row is set.
                tmr.Enabled = false;
                Call(f, "tmrHtmlSave_Tick");
                Call(f, "tmrHtmlSave_Tick");
                Assert.Equal(1, TestDb.Scalar("select count(*) from [dbo].cgDataHtml where MallID = '" + sMallID + "' and SetYes = 1"));
                // The tick handler turns the timer back on, since it was switched off just above.
                Assert.True(tmr.Enabled);

                // Stopping turns the timer off, clears the run flag and resets the save index to
                // 0, leaving P2 unvisited with SetYes 0.
                Assert.Equal(new[] { "실행이 정상적으로 중단되었습니다." }, Said(f, "btnDataHtml실행중단_Click"));
                Assert.False(tmr.Enabled);
                Assert.False((bool)Field(f, "pbRunYes_DH"));
                Assert.Equal(0, (int)Field(f, "piIndexDHSave"));
                Assert.Equal("P2", TestDb.Value("select ProdCd from [dbo].cgDataHtml where MallID = '" + sMallID + "' and SetYes = 0"));
            }
        }

        [Fact]
        public void EachTabListsNoMoreThanItsLimit()
        {
            AddPage("P1", "", "/p/1");
            AddPage("P2", "", "/p/2");
            AddTrans("21", "POST", "/t/ok", "a");
            AddTrans("22", "POST", "/t/ok", "b");
            ProdTable();
            // These two product rows give the label tab two rows to list, as the page and transfer
            // rows do for the other tabs.
            TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_KR (ProdInc, TransYes) values (31, 1)");
            TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_KR (ProdInc, TransYes) values (32, 1)");
            using (csfMain_DataHtml f = Open())
            {
                // With the validity filter on "all", the label list is not narrowed by ValidYes.
                Field<ComboBox>(f, "cboVisionDetailValidYesS").SelectedValue = "all";
                foreach (string sTab in new[] { "DataHtml", "TransSave", "VisionDetail" })
                {
                    Field<TextBox>(f, "txt" + sTab + "MallKeyword").Text = sMallID;
                    // Each tab lists only for a mall picked through its own mall search, so that
                    // search runs before the limit checks.
                    Said(f, "btn" + sTab + "Mall쇼핑몰보기_Click");
                    Field<TextBox>(f, "txt" + sTab + "TopLimit").Text = "1";
                    // A limit of 1 caps the two rows of each tab at one; the limit button below
                    // lifts it so both come back.
                    Assert.Equal(new[] { "1건의 항목이 검색되었습니다." }, Said(f, "btn" + sTab + "목록보기_Click"));
                    Call(f, "btn" + sTab + "10개제한_Click");
                    Assert.Equal(new[] { "2건의 항목이 검색되었습니다." }, Said(f, "btn" + sTab + "목록보기_Click"));
                }
            }
        }

        /// <summary>
        /// As the cases show, a page counts as done only for a real link address and a source that
        /// closes its body tag, in any letter case. The output HTML always echoes the source, and
        /// the done flag is "1" or "0" to match the result.
        /// </summary>
        [Theory]
        [InlineData("http://a/p", "<html><body>x</body></html>", true)]
        [InlineData("http://a/p", "<HTML><BODY>x</BODY>", true)]
        [InlineData("http://a/p", "<html><body>half", false)]
        [InlineData("http://a/p", "", false)]
        [InlineData("", "<html></html>", false)]
        [InlineData("about:blank", "<html></html>", false)]
        public void PageIsDoneOnceTheBrowserHoldsAWholeDocument(string sLinkUrl, string sSource, bool bDone)
        {
            string sHtml, sDone;
            Assert.Equal(bDone, new cscDataHtml_GetWeb().GetWebDoneYes(1, "1", "KR", "m", "P", "", "http://a/p", sLinkUrl, sSource, out sHtml, out sDone));
            Assert.Equal(sSource, sHtml);
            Assert.Equal(bDone ? "1" : "0", sDone);
        }

        // ---- 추가전송 ----

        [Fact]
        public void TransferSendsEachRowAndKeepsItsResult()
        {
            // These paths still start with "/t/", so the request is recorded and its body echoed,
            // but the status is overridden.
            server.Status["/t/bad"] = 400;
            server.Status["/t/down"] = 503;
            ProdTable();
            foreach (string sProd in new[] { "11", "12", "13", "14" })
            {
                // TransYes 0 makes every product row start unsent.
                TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_KR (ProdInc, TransYes, TransDate8, TransDate) values (" + sProd + ", 0, '', getdate())");
            }
            AddTrans("11", "POST", "/t/ok", "{\"price\":100}");
            // The GET row's value goes onto the query string: the server sees "/t/ok?a=1&stock=5"
            // with an empty body.
            AddTrans("12", "GET", "/t/ok?a=1", "stock=5");
            AddTrans("13", "POST", "/t/bad", "x=1");
            AddTrans("14", "PUT", "/t/down", "x=2");

            using (csfMain_DataHtml f = Open())
            {
                Field<TextBox>(f, "txtTransSaveMallKeyword").Text = sMallID;
                Assert.Equal(new[] { "1건의 쇼핑몰이 검색되었습니다." }, Said(f, "btnTransSaveMall쇼핑몰보기_Click"));
                Assert.Equal(sMallID, Field<Label>(f, "lblTransSaveMallID").Text);
                Said(f, "btnTransSave목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwTransSave");
                // Before the run, all four rows show as failed, matching their TransYes of 0.
                Assert.Equal(new[] { "11|전송실패|POST", "12|전송실패|GET", "13|전송실패|POST", "14|전송실패|PUT" }, Rows(lvw, 4, 6, 9));

                // With this checked, rows sent successfully are deleted from the transfer list
                // after the run.
                Field<CheckBox>(f, "chkTransSaveTransDoneDeleteYes").Checked = true;
                FastTicks(f, "cboTransSaveWaitSec");
                Call(f, "btnTransSave실행하기_Click");
                Assert.Equal("정상적으로 종료되었습니다.", RunUntilBox(f));

                // Requests arrive in row order, so the run sends one row at a time; POST and PUT
                // carry the value as the body, while GET sends none, hence the trailing space.
                Assert.Equal(new[] { "POST /t/ok {\"price\":100}", "GET /t/ok?a=1&stock=5 ", "POST /t/bad x=1", "PUT /t/down x=2" }, server.Received);
                // A 200 answer turns a row YellowGreen; 400 and 503 both turn it Orange.
                Assert.Equal(new[] { Color.YellowGreen, Color.YellowGreen, Color.Orange, Color.Orange }, lvw.Items.Cast<ListViewItem>().Select(i => i.BackColor));
                // The result box holds the answer of the last row sent, here the 503.
                Assert.Contains("전송결과 : 503", Field<TextBox>(f, "txtTransSaveTransResult").Text);
                // Sent ones are deleted (전송완료시 삭제하기); a refused one failed, an unanswered one waits to be sent again.
                Said(f, "btnTransSave목록보기_Click");
                Assert.Equal(new[] { "13|전송실패|X", "14|재전송|X" }, Rows(lvw, 4, 6, 12));
                // The product rows record each outcome: sent rows get 1, the 400 row stays 0, and
                // the 503 row gets 2, the same state the list shows for a resend.
                Assert.Equal("1|1|0|2", string.Join("|", new[] { "11", "12", "13", "14" }.Select(p => TestDb.Value("select TransYes from [dbo].cgProdMain_" + sMallID + "_KR where ProdInc = " + p).ToString())));
            }
        }

        [Fact]
        public void TransferTableButtonMakesTheTable()
        {
            // Dropping the table forces the button to create it; the count of 0 afterwards proves
            // the table exists and is empty.
            TestDb.Exec("drop table [dbo].cgTransSave");
            using (csfMain_DataHtml f = Open())
            {
                Assert.Equal(new[] { "테이블 생성이 완료 돠었습니다." }, Said(f, "btnTransSave테이블생성_Click"));
            }
            Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgTransSave"));
        }

        [Fact]
        public void NotepadButtonsOfTransferAndLabelTabsOpenTheirText()
        {
            using (csfMain_DataHtml f = Open())
            {
                Field<TextBox>(f, "txtTransSaveTransResult").Text = "전송결과 : 200";
                Field<TextBox>(f, "txtVisionDetailHtmlTxt").Text = "<p>label</p>";
                foreach (string sTab in new[] { "TransSave", "VisionDetail" })
                {
                    Button btn = Field<Button>(f, "btn" + sTab + "HtmlTxt메모장");
                    // The Click event is raised through Button's protected OnClick, found by
                    // reflection.
                    DialogAnswer.Quiet(() => typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(btn, new object[] { EventArgs.Empty }));
                }
                List<Form> lPad = Application.OpenForms.Cast<Form>().Where(x => x.Text.EndsWith("메모장")).ToList();
                // OpenForms keeps opening order, so the transfer pad comes first; each pad's first
                // control holds the text.
                Assert.Equal(new[] { "전송결과 : 200", "<p>label</p>" }, lPad.Select(x => x.Controls[0].Text));
                lPad.ForEach(x => x.Close());
            }
        }

        [Fact]
        public void TransferRowsAreDeletedByListOrByMall()
        {
            AddTrans("21", "POST", "/t/ok", "a");
            AddTrans("22", "POST", "/t/ok", "b");
            using (csfMain_DataHtml f = Open())
            {
                Field<TextBox>(f, "txtTransSaveMallKeyword").Text = sMallID;
                Said(f, "btnTransSaveMall쇼핑몰보기_Click");
                Said(f, "btnTransSave목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwTransSave");
                // Only row 21 stays checked, and row 22 is the one left listed after the delete.
                lvw.Items[1].Checked = false;
                Assert.Equal(new[] { "2건의 항목이 삭제되었습니다." }, Said(f, "btnTransSave삭제하기_Click"));
                Assert.Equal(new[] { "22" }, Rows(lvw, 4));

                ListView lvwMall = Field<ListView>(f, "lvwTransSaveMall");
                // With no mall checked, the handler only prompts and deletes nothing.
                Assert.Equal(new[] { "삭제하실 항목을 선택해 주세요." }, Said(f, "btnTransSaveMall선택된몰정보삭제_Click"));
                lvwMall.Items[0].Checked = true;
                Assert.Equal(new[] { "1건의 항목이 삭제되었습니다." }, Said(f, "btnTransSaveMall선택된몰정보삭제_Click"));
                Assert.Empty(lvwMall.Items);
                // Deleting a mall removes every transfer row of that mall, not only the listed
                // ones.
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgTransSave where MallID = '" + sMallID + "'"));
            }
        }

        // ---- 라벨관리 ----

        [Fact]
        public void VisionDetailRunMarksTheLabelsSentAndDeleteRemovesThem()
        {
            // Categories 71 and 72 are cleared first, so reruns don't duplicate them. Only the
            // path 71 > 7101 > 710101 is added; product 32's code 72 gets no category row.
            TestDb.Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('71', '72')");
            TestDb.Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('71', '7101', '710101', '', N'가방', N'백팩', N'소형', '')");
            ProdTable();
            TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_KR (ProdInc, TransYes, Ccode1, Ccode2, Ccode3, Ccode4) values (31, 1, '71', '7101', '', '')");
            TestDb.Exec("insert [dbo].cgProdMain_" + sMallID + "_KR (ProdInc, TransYes, Ccode1, Ccode2, Ccode3, Ccode4) values (32, 1, '72', '', '', '')");

            using (csfMain_DataHtml f = Open())
            {
                Field<TextBox>(f, "txtVisionDetailMallKeyword").Text = sMallID;
                Assert.Equal(new[] { "1건의 쇼핑몰이 검색되었습니다." }, Said(f, "btnVisionDetailMall쇼핑몰보기_Click"));
                Assert.Equal("KR|" + sMallID, Field<Label>(f, "lblVisionDetailMallKind").Text + "|" + Field<Label>(f, "lblVisionDetailMallID").Text);
                Assert.Equal(new[] { "테이블 생성이 완료 돠었습니다." }, Said(f, "btnVisionDetail테이블생성_Click"));
                // Each tuple gives ProdInc, ColorTxt, ImgKind and ImgInc; Trim strips the
                // parentheses so the values splice into the insert. Product 31 gets two labels,
                // product 32 one.
                foreach (string sRow in new[] { "(31, 'red', 'z1', '1')", "(31, 'red', 'z2', '2')", "(32, 'blue', 's', '1')" })
                {
                    TestDb.Exec("insert [dbo].cgVisionDetail_" + sMallID + "_KR (CustID, MallKind, MallID, ProdInc, ColorTxt, ImgKind, ImgInc, VisionTxt, TransYes, ValidYes, DeleteYes,"
                        + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper) values ('welra', 'KR', '" + sMallID + "', " + sRow.Trim('(', ')') + ", 'txt', 0, 1, 0, '', getdate(), 'md', '', getdate(), 'md')");
                }

                // Category combos: level 2 follows level 1; the list follows them.
                DialogAnswer.Quiet(() => Field<ComboBox>(f, "cboVisionDetailCcode1").SelectedValue = "71");
                Assert.Contains("7101", Values(Field<ComboBox>(f, "cboVisionDetailCcode2")));
                DialogAnswer.Quiet(() => Field<ComboBox>(f, "cboVisionDetailCcode2").SelectedValue = "7101");
                Assert.Equal(new[] { "all", "710101" }, Values(Field<ComboBox>(f, "cboVisionDetailCcode3")));
                Said(f, "btnVisionDetail목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwVisionDetail");
                // Only product 31's labels fall under category 71/7101. They are sorted here so
                // the check doesn't rest on the list's order.
                Assert.Equal(new[] { "31|z2|2|X", "31|z1|1|X" }, Rows(lvw, 4, 6, 7, 9).OrderByDescending(s => s));

                FastTicks(f, "cboVisionDetailWaitSec");
                Call(f, "btnVisionDetail실행하기_Click");
                Assert.Equal("정상적으로 종료되었습니다.", RunUntilBox(f));
                Assert.All(lvw.Items.Cast<ListViewItem>(), i => Assert.Equal(Color.Orange, i.BackColor));
                // Each label is updated in place: sent, not validated.
                Assert.Equal("3|2", TestDb.Value("select convert(varchar, count(*)) + '|' + convert(varchar, sum(TransYes)) from [dbo].cgVisionDetail_" + sMallID + "_KR"));
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgVisionDetail_" + sMallID + "_KR where ProdInc = 31 and ValidYes = 1"));

                // The unvalidated filter lists the two labels just sent; deleting them leaves
                // product 32's label.
                Field<ComboBox>(f, "cboVisionDetailValidYesS").SelectedValue = "0";
                Said(f, "btnVisionDetail목록보기_Click");
                Assert.Equal(new[] { "2건의 항목이 삭제되었습니다." }, Said(f, "btnVisionDetail삭제하기_Click"));
                Assert.Equal(1, TestDb.Scalar("select count(*) from [dbo].cgVisionDetail_" + sMallID + "_KR"));
                Call(f, "btnVisionDetailClear_Click");
            }
        }

        [Fact]
        public void VisionMainDetailSaveOfAnExistingBoxKeepsItsNewSize()
        {
            TestDb.Exec("if exists (select name from sysobjects where xtype = 'U' and name = 'cgVisionMain') drop table [dbo].[cgVisionMain]");
            // The table is rebuilt from scratch so the single-row check below sees only this
            // test's saves.
            TestDb.Exec("create table [dbo].[cgVisionMain] ([Cinc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30), [MallKind] [varchar](10), [MallID] [varchar](30),"
                + " [ProdInc] [bigint], [CSInc] [int], [ImgKind] [varchar](10), [TransSrc] [nvarchar](500), [TransTxt] [nvarchar](500), [TransResult] [nvarchar](500),"
                + " [FontFamilyTxt] [varchar](50), [FontSize] [varchar](10), [FontSizeV] [varchar](10), [FontBold] [varchar](1), [FontItalic] [varchar](1), [FontUnder] [varchar](1),"
                + " [PosX] [int], [PosY] [int], [PosW] [int], [PosH] [int], [PosVX] [int], [PosVY] [int], [PosVW] [int], [PosVH] [int], [SaveDone] [varchar](1),"
                + " [CreateDate8] [varchar](8), [CreateDate] [datetime], [CreateOper] [varchar](30), [ModifyDate8] [varchar](8), [ModifyDate] [datetime], [ModifyOper] [varchar](30))");
            var save = new cscVisionMain.cscVision_Save_VisionMain();
            DialogAnswer.Quiet(() =>
            {
                save.SaveVisionMain_Detail("KR", sMallID, "41", "1", "z1", "Sale", "세일", "OK", "Arial", "12", "0", "0", "0", "5", "6", "100", "20");
                // This is the same key with a new size, 100x20 then 140x30; the check expects one
                // row holding 140x30, so a second save updates rather than inserts.
                save.SaveVisionMain_Detail("KR", sMallID, "41", "1", "z1", "Sale", "세일", "OK", "Arial", "12", "0", "0", "0", "5", "6", "140", "30");
            });
            Assert.Equal(new[] { "140|30" }, TestDb.Rows("select PosW, PosH from [dbo].cgVisionMain").Select(r => r["PosW"] + "|" + r["PosH"]));
        }

        // ---- rows ----

        /// <summary>The mall's product table, as the start makes it.</summary>
        private void ProdTable()
        {
            // TestDb.Make wraps the product-table maker for kind "KR" and this mall ID.
            TestDb.Make(() => new WelraLix.cscMakeTable.cscMakeTable_Prod().MakeTable("F", "KR", sMallID));
        }

        private void AddPage(string sProdCd, string sVariable, string sPath)
        {
            // An empty source, HtmlLen 0 and SetYes/DoneYes 0 make the row one a run will visit;
            // DataLink points at this test's server.
            TestDb.Exec("insert [dbo].cgDataHtml (CustID, MallKind, MallID, ProdCd, Variable, DataLink, HtmlTxt, HtmlLen, SetYes, DoneYes, InitDate8, SetDate8,"
                + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper) values ('welra', 'KR', '" + sMallID + "', '" + sProdCd + "', '" + sVariable + "', '"
                + server.Url(sPath) + "', '', 0, 0, 0, '', '', '20260101', getdate(), 'md', '20260101', getdate(), 'md')");
        }

        private void AddTrans(string sProdCd, string sWay, string sPath, string sValue)
        {
            // Single quotes in the value are doubled so the SQL literal stores it as given.
            // Convert style 112 writes today's date as yyyymmdd into SetDate8, and TransYes 0
            // makes the row unsent.
            TestDb.Exec("insert [dbo].cgTransSave (CustID, MallKind, MallID, ProdCd, ProdName, TaskGbn, API_Gbn, TransWay, TransUrl, TransValue, TransYes, TransDate8, SetDate8,"
                + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper) values ('welra', 'KR', '" + sMallID + "', '" + sProdCd + "', N'상품" + sProdCd + "', 'price', 'api', '"
                + sWay + "', '" + server.Url(sPath) + "', '" + sValue.Replace("'", "''") + "', 0, '', convert(varchar, getdate(), 112), '20260101', getdate(), 'md', '20260101', getdate(), 'md')");
        }

        // ---- window ----

        private static csfMain_DataHtml Open()
        {
            // The window is built by name with no arguments, then shown and pumped once so its
            // load-time setup has run before any handler is called.
            csfMain_DataHtml f = (csfMain_DataHtml)Program.GetForm("csfMain_DataHtml", new string[0]);
            DialogAnswer.Quiet(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        private void ListPages(csfMain_DataHtml f)
        {
            Field<TextBox>(f, "txtDataHtmlMallKeyword").Text = sMallID;
            // The mall search must find exactly this mall and fill its kind and ID labels, which
            // the list handler then uses.
            Assert.Equal(new[] { "1건의 쇼핑몰이 검색되었습니다." }, Said(f, "btnDataHtmlMall쇼핑몰보기_Click"));
            Assert.Equal("KR|" + sMallID, Field<Label>(f, "lblDataHtmlMallKind").Text + "|" + Field<Label>(f, "lblDataHtmlMallID").Text);
            Said(f, "btnDataHtml목록보기_Click");
        }

        /// <summary>The first wait of the combo (1 second) made 20 ms, so a run takes little time.</summary>
        private static void FastTicks(csfMain_DataHtml f, string sCombo)
        {
            ComboBox cbo = Field<ComboBox>(f, sCombo);
            ((System.Data.DataTable)cbo.DataSource).Rows[0][cbo.ValueMember] = "20";
        }

        /// <summary>Lets the window's timer run until a message box comes; returns its text.</summary>
        private static string RunUntilBox(csfMain_DataHtml f)
        {
            using (DialogAnswer ans = new DialogAnswer())
            {
                // The message loop is pumped, so the window's timer ticks, until the first message
                // box text is recorded.
                DialogAnswer.PumpUntil(() => ans.Texts.Count > 0);
                // If pumping returns with no text, this fails with a clear message instead of an
                // index error.
                Assert.NotEmpty(ans.Texts);
                return ans.Texts[0];
            }
        }

        /// <summary>
        /// Pages and transfer addresses on 127.0.0.1: a path of Pages answers its text, a path of
        /// Status answers that status, "/t/" paths answer 200 with what they were sent, any other
        /// 404. Every request to "/t/" is noted as "METHOD path+query body".
        /// </summary>
        private sealed class PageServer : IDisposable
        {
            public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
            public readonly Dictionary<string, int> Status = new Dictionary<string, int>();
            /// <summary>
            /// Serve adds to this list from its own thread, so it is only changed under its lock.
            /// </summary>
            public readonly List<string> Received = new List<string>();
            private readonly HttpListener listener = new HttpListener();
            private readonly int iPort;

            public PageServer()
            {
                // Binding to port 0 makes the system pick a free port; the port is read, freed,
                // and handed to HttpListener.
                TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                iPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
                listener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
                listener.Start();
                // A background thread does not keep the test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url(string sPath)
            {
                return "http://127.0.0.1:" + iPort + sPath;
            }

            private void Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Once Dispose closes the listener, GetContext throws and the thread returns.
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    string sPath = ctx.Request.Url.AbsolutePath;
                    // The body is read even for GET, where it is empty, so every recorded entry
                    // has the same shape.
                    string sBody = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string sAnswer = "<html>Not Found</html>";
                    int iStatus = 404;
                    // Order matters: a "/t/" path first gets 200 with an echo, a Pages entry then
                    // replaces the answer, and a Status entry replaces only the code. For example,
                    // "/t/bad" answers 400 with the echoed body.
                    if (sPath.StartsWith("/t/"))
                    {
                        lock (Received) Received.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + sBody);
                        iStatus = 200;
                        sAnswer = "{\"received\":\"" + sBody + "\"}";
                    }
                    if (Pages.ContainsKey(sPath))
                    {
                        iStatus = 200;
                        sAnswer = Pages[sPath];
                    }
                    if (Status.ContainsKey(sPath))
                    {
                        iStatus = Status[sPath];
                    }
                    byte[] ab = Encoding.UTF8.GetBytes(sAnswer);
                    ctx.Response.StatusCode = iStatus;
                    ctx.Response.ContentType = "text/html; charset=utf-8";
                    // The length is the UTF-8 byte count, not the character count, which differs
                    // for Korean text.
                    ctx.Response.ContentLength64 = ab.Length;
                    ctx.Response.OutputStream.Write(ab, 0, ab.Length);
                    ctx.Response.Close();
                }
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
