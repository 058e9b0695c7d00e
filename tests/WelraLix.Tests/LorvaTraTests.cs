/*
 * Runs the mall-transfer window csfLorvaTra through its own handlers. It uses a database seeded
 * once per process and a shop started by StandIns.Start, whose received posts are read back from a
 * file. Seed fills both malls' product, price, colour, size, still and story tables, makes their
 * transfer tables and downloads their transfer lists. Each test opens a new window with Open,
 * which resets the window's static counters, inside a DialogAnswer, so message boxes are answered
 * and their texts can be asserted. Long runs go on the window's timers, so tests pump events with
 * PumpUntil until a message or a counter shows the run has reached the point being checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using WelraLix;
using WelraLix.cscMakeTable;
using Xunit;
using static WelraLix.Tests.FormCall;
using static WelraLix.Tests.TestDb;
using Timer = System.Windows.Forms.Timer;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfLorvaTra, the mall-transfer window, run through its own handlers on two malls of kind US
    /// (lvtraa: a shoe in Red 230/240 and Blue 230 with two stills, a bag without a sale price, sent
    /// to add site 1 as well; lvtrab: a cap, not sent to add site 1).
    /// Database tests: they need the SQL Server stand-in; the shop is stubs/LorvaTraShop.
    /// </summary>
    public class LorvaTraTests
    {
        const string Kind = "US";
        const string MallA = "lvtraa";
        const string MallB = "lvtrab";
        /// <summary>
        /// The port comes from the window's own configured shop URL, so the shop started on it
        /// receives the window's posts.
        /// </summary>
        static readonly int ShopPort = new Uri(System.Configuration.ConfigurationManager.AppSettings["LorvaTraUrlMain"]).Port;

        // Sale price 100 USD at 1300 won, margin rate 1.2, delivery fee 5000 won:
        // 100 * 1300 = 130000, margin 130000 * 0.2 = 26000, + 5000 = 161000 won.
        const string ShoePrice = "161000";
        // Blue 230 sells at 90 USD: 117000 + 23400 + 5000 = 145400 won.
        const string ShoeBluePrice = "145400";

        /// <summary>
        /// The lock and bSeeded make the seeding run at most once per process, however many tests
        /// call Seed.
        /// </summary>
        static readonly object gate = new object();
        static bool bSeeded;
        /// <summary>
        /// These are the ProdInc values the database gave the shoe, bag and cap in MakeRows.
        /// </summary>
        static long lShoe, lBag, lCap;

        [Fact]
        public void MakeTablesMakesTheTransferTablesOfTheCheckedMalls()
        {
            Seed();
            // Dropping lvtrab's transfer table means the run must create it again; otherwise the
            // table left by Seed would pass the check.
            Exec("if exists (select name from sysobjects where xtype = 'U' and name = 'csCBTDB_welra_lvtrab_US') drop table [dbo].[csCBTDB_welra_lvtrab_US]");
            // The answerer is made before the window, so its timer is already running when the
            // first box opens.
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                CheckMalls(f, MallA, MallB);

                Invoke(f, "btnMainMall일괄생성_Click");

                // Both checked malls must appear in the completion count.
                Assert.Contains(dlg.Texts, s => s.Contains("2건의 쇼핑몰에 대해서 테이블 일괄 생성이 완료"));
                foreach (string sMall in new[] { MallA, MallB })
                {
                    Assert.True(TableExists("cgCBTMain_" + sMall + "_US"), sMall);
                    Assert.True(TableExists("csCBTDB_welra_" + sMall + "_US"), sMall);
                }
            }
        }

        [Fact]
        public void DownloadCopiesEachCheckedMallsProductsIntoItsTransferList()
        {
            Seed();
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = CheckMalls(f, MallA);
                // Emptying lvtraa's list makes the count of 2 below come from this download alone.
                Exec("delete from [dbo].cgCBTMain_lvtraa_US");

                Invoke(f, "btnMainMall몰별저장_Click");

                // The download runs on the window's timer, so events are pumped until its
                // completion message appears.
                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("다운로드 되었습니다"))));
                // lvtraa has two products, the shoe and the bag.
                Assert.Equal(2, Scalar("select count(*) from [dbo].cgCBTMain_lvtraa_US"));
                Assert.Equal(System.Drawing.Color.YellowGreen, lvw.CheckedItems[0].BackColor);
            }
        }

        [Fact]
        public void StopDownloadEndsTheRunBeforeTheFirstMall()
        {
            Seed();
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                CheckMalls(f, MallA);
                Exec("delete from [dbo].cgCBTMain_lvtraa_US");

                Invoke(f, "btnMainMall몰별저장_Click");
                Invoke(f, "btnMainMall정보내려받기중단하기_Click");
                // Pumping for one second gives any pending timer tick a chance to run after the
                // stop.
                PumpUntil(() => false, 1);

                Assert.False(Field<Timer>(f, "tmrMallDown").Enabled);
                Assert.Equal(0, csfLorvaTra.piMallDownIndex);
                // No product was copied, because the stop came before the first mall was handled.
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgCBTMain_lvtraa_US"));
            }
            // The list emptied above is downloaded again, because Seed will not run a second time
            // for later tests.
            Download(MallA);
        }

        [Fact]
        public void ViewMallsListsTheMallsWithTheirCountsPickSetsTheMallAndTheHeaderChecksAll()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = Field<ListView>(f, "lvwMainMall");
                ShowMalls(f);

                // Columns 1 to 4 hold the kind, the mall and two counts. lvtraa has two products
                // (2|2) and lvtrab has one (1|1).
                Assert.Equal(new[] { Kind + "|" + MallA + "|2|2", Kind + "|" + MallB + "|1|1" }, Rows(lvw, 1, 2, 3, 4));

                // Selecting row 1, which is lvtrab, must copy that mall's kind and ID into the
                // product labels.
                lvw.Items[1].Selected = true;
                Assert.Equal(Kind, Field<Label>(f, "lblProdMallKind").Text);
                Assert.Equal(MallB, Field<Label>(f, "lblProdMallID").Text);

                // A click on the first column header checks every mall.
                Invoke(f, "lvwMainMall_ColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(lvw.Items.Count, lvw.CheckedItems.Count);
            }
        }

        [Fact]
        public void ProductListListsThePickedMallsProductsNewestFirst()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Invoke(f, "btnMainProd상품목록_Click");

                string[] asLine = Field<ListBox>(f, "lstMainProd").Items.Cast<string>().ToArray();
                // The bag was inserted after the shoe, so it has the higher ProdInc and is listed
                // first. Each line keeps its first five fields and the seventh; the sixth is left
                // out of the comparison.
                Assert.Equal(new[] { "1|US|lvtraa|" + lBag + "|1|Beta Bag", "2|US|lvtraa|" + lShoe + "|1|Alpha Shoe" },
                             asLine.Select(s => s.Split('|')).Select(a => string.Join("|", a.Take(5)) + "|" + a[6]).ToArray());
            }
        }

        [Fact]
        public void SendSavesEveryListedProductWithItsPriceAndOptionsAndWithoutASalePriceSoldOut()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            // Emptying lvtraa's transfer table lets the rows below come only from this send.
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Invoke(f, "btnMainProd상품목록_Click");

                Invoke(f, "btnMainProd상품전송_Click");

                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("2건의 상품이 전송되었습니다"))));
                // Each line sent is marked with a leading ●.
                Assert.All(Field<ListBox>(f, "lstMainProd").Items.Cast<string>(), s => Assert.StartsWith("●", s));
                Dictionary<string, string> shoe = Row("select * from [dbo].csCBTDB_welra_lvtraa_US where ProdInc = " + lShoe);
                Assert.Equal(ShoePrice, shoe["Srprice"]);
                Assert.Equal("1", shoe["Stock"]);
                // Each colour is followed by ~~ and then its sizes, each size ending in ^. Colours
                // are joined by ***.
                Assert.Equal("Blue~~230^***Red~~230^240^", shoe["SizeInfo"]);
                Assert.EndsWith("#Alpha Shoe", shoe["Pname"]);
                // The bag has a sale price of 0 and gets Stock 3, where the shoe gets 1.
                Assert.Equal("3", Row("select Stock from [dbo].csCBTDB_welra_lvtraa_US where ProdInc = " + lBag)["Stock"]);
            }
        }

        [Fact]
        public void StopEndsTheSendAfterTheProductInHand()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Invoke(f, "btnMainProd상품목록_Click");

                Invoke(f, "btnMainProd상품전송_Click");
                // piIndexMain becomes 1 once the first product is handled; the stop is issued at
                // that point.
                Assert.True(PumpUntil(() => csfLorvaTra.piIndexMain == 1));
                Invoke(f, "btnMainProd전송중단_Click");
                PumpUntil(() => false, 1);

                Assert.Contains("전송이 중단되었습니다.", dlg.Texts);
                Assert.False(Field<Timer>(f, "tmrMain").Enabled);
                Assert.Equal(0, csfLorvaTra.piIndexMain);
                // Only the product in hand when the stop came was saved.
                Assert.Equal(1, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtraa_US"));
            }
        }

        [Fact]
        public void AutoRepeatDownloadsAndSendsEveryCheckedMallAndASecondRepeatRuns()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                CheckMalls(f, MallA, MallB);
                // Two runs in the same window show that a repeat can be started again after one
                // has finished.
                for (int iRun = 1; iRun <= 2; iRun++)
                {
                    Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
                    Exec("delete from [dbo].csCBTDB_welra_lvtrab_US");

                    Invoke(f, "btnMainProd자동반복_Click");

                    // The completion message is counted against iRun, so the second run must add a
                    // message of its own.
                    Assert.True(PumpUntil(() => dlg.Texts.Count(s => s.Contains("2건의 쇼핑몰에 대한 상품 전송이 완료")) == iRun));
                    Assert.Equal(2, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtraa_US"));
                    // lvtrab's single product, the cap, must have been sent as well.
                    Assert.Equal(1, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtrab_US where ProdInc = " + lCap));
                }
                // Neither run may show this warning text.
                Assert.DoesNotContain("마이티 실행을 중단해 주세요.", dlg.Texts);
            }
        }

        [Fact]
        public void AutoRepeatSendsEachProductOfTheFirstMallOnce()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            string sFile = StandIns.Start("LorvaTraShop", ShopPort);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                CheckMalls(f, MallA, MallB);
                // Posts already in the file are skipped, so only this run's posts are counted.
                int iPosts = File.ReadAllLines(sFile).Length;

                Invoke(f, "btnMainProd자동반복_Click");

                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("2건의 쇼핑몰에 대한 상품 전송이 완료"))));
                string[] asAdd1 = File.ReadAllLines(sFile).Skip(iPosts).Where(s => s.StartsWith("/add1/ProdMain.php\t")).ToArray();
                // Assert.Single with a predicate requires exactly one post for the shoe. Only
                // lvtraa has Add1Yes set, so its products are posted to /add1.
                Assert.Single(asAdd1.Select(Form), d => d["ProdInc"] == lShoe.ToString());
            }
        }

        [Fact]
        public void StopRepeatEndsTheAutoRepeatInTheFirstMall()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            Exec("delete from [dbo].csCBTDB_welra_lvtrab_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                CheckMalls(f, MallA, MallB);

                Invoke(f, "btnMainProd자동반복_Click");
                Assert.True(PumpUntil(() => csfLorvaTra.piIndexMain == 1));
                // The stop goes through the button's click rather than the handler directly.
                Field<Button>(f, "btnMainProd반복중단").PerformClick();
                PumpUntil(() => false, 1);

                Assert.False(Field<Timer>(f, "tmrMain").Enabled);
                Assert.False(csfLorvaTra.pbMallAutoRun);
                Assert.Equal(0, csfLorvaTra.piIndexMain);
                Assert.Equal(1, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtraa_US"));
                // The repeat was stopped in lvtraa, so lvtrab's transfer table stays empty.
                Assert.Equal(0, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtrab_US"));
            }
        }

        [Fact]
        public void ClickingAProductPostsItToTheShopWithItsPriceAndOptions()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                // The list is newest first (bag at index 0), so row 1 is the shoe. Its post is the
                // single line for /api/ProdMain.php.
                Dictionary<string, string> post = Form(ClickProduct(f, MallA, 1).Single(s => s.StartsWith("/api/ProdMain.php\t")));

                Assert.Equal(lShoe.ToString(), post["ProdInc"]);
                Assert.Equal("Alpha Shoe", post["Pname"]);
                Assert.Equal(ShoePrice, post["Srprice"]);
                // Sprice is posted as the mall's USD sale price, with two decimals.
                Assert.Equal("100.00", post["Sprice"]);
                Assert.Equal("Blue~~230^***Red~~230^240^", post["SizeInfo"]);
                // The window logs whether the shop inserted or updated the product.
                Assert.Matches("상품전송응답:(insert|update):" + lShoe + "\n", Field<RichTextBox>(f, "richMain").Text);
                // The price row keeps the list price worked out (120 USD: 156000 + 31200 + 5000) beside the sale price.
                Assert.Equal(new[] { 192200.0, double.Parse(ShoePrice) },
                    new[] { "Lrprice", "Srprice" }.Select(c => Convert.ToDouble(Value("select " + c + " from [dbo].cgPriceMain_" + MallA + "_US where ProdInc = " + lShoe))));
            }
        }

        [Fact]
        public void TheStoryPostedHoldsEveryColourBlockAndEveryStill()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                string sStory = Form(ClickProduct(f, MallA, 1).Single(s => s.StartsWith("/api/ProdMain.php\t")))["Story"];

                // The story holds one block for each of the shoe's colours.
                Assert.Contains("'divColorTxt'>Red</div>", sStory);
                Assert.Contains("'divColorTxt'>Blue</div>", sStory);
                // The stills are posted under names built from ProdInc and their order, _1 and _2.
                Assert.Contains("/" + lShoe + "_1_s.jpg", sStory);
                Assert.Contains("/" + lShoe + "_2_s.jpg", sStory);
            }
        }

        [Fact]
        public void SendPostsAMallWithAdd1YesToAddSite1AsWellAndOneWithoutNot()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            string sFile = StandIns.Start("LorvaTraShop", ShopPort);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                List<string[]> lAdd1 = new List<string[]>();
                // Each mall is picked, listed and sent in turn, and the posts to /add1 are
                // recorded for each one.
                foreach (string sMall in new[] { MallA, MallB })
                {
                    int iPosts = File.ReadAllLines(sFile).Length;
                    PickMall(f, sMall);
                    Invoke(f, "btnMainProd상품목록_Click");

                    Invoke(f, "btnMainProd상품전송_Click");

                    // Each send adds one completion message, so waiting until there are more
                    // messages than recorded malls waits for the current mall.
                    Assert.True(PumpUntil(() => dlg.Texts.Count(s => s.Contains("건의 상품이 전송되었습니다")) > lAdd1.Count));
                    lAdd1.Add(File.ReadAllLines(sFile).Skip(iPosts).Where(s => s.StartsWith("/add1/ProdMain.php\t")).ToArray());
                }
                Dictionary<string, string> shoe = lAdd1[0].Select(Form).Single(d => d["ProdInc"] == lShoe.ToString());
                // The shoe's category 10/20 is mapped to A10 by the cgAddMapping row that MakeRows
                // inserted.
                Assert.Equal("A10", shoe["Ccode1"]);
                // lvtrab has Add1Yes 0, so nothing of it is posted to /add1.
                Assert.Empty(lAdd1[1]);
            }
        }

        [Fact]
        public void AnOptionIsPricedFromItsSalePriceUnlessItIsDearerThanTheProduct()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ClickProduct(f, MallA, 1);

                string[] asLog = Field<RichTextBox>(f, "richMain").Text.Split('\n');
                // Blue 230 sells at 90 USD, below the product's 100, so it is priced from its own
                // sale price: 145400.
                Assert.EndsWith(" R" + ShoeBluePrice, asLog.Single(s => s.StartsWith("Blue / 230 ")));
                // Red 230 sells at the product's own 100 USD and gets the product price.
                Assert.EndsWith(" R" + ShoePrice, asLog.Single(s => s.StartsWith("Red / 230 ")));
                // Red 240 sells at 110 USD, dearer than the product, so it falls back to the
                // product price of 161000.
                Assert.EndsWith(" R" + ShoePrice, asLog.Single(s => s.StartsWith("Red / 240 ")));
            }
        }

        [Fact]
        public void DeleteEmptiesTheTransferListOfTheCheckedMalls()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = CheckMalls(f, MallB);

                Invoke(f, "btnMainMall몰별삭제_Click");

                // The delete asks three questions, each answered Yes by DialogAnswer, since
                // YesCount starts at int.MaxValue.
                Assert.Equal(3, dlg.Texts.Count(s => s.Contains("삭제하시겠습니까")));
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgCBTMain_lvtrab_US"));
                // After the delete, the mall list no longer shows lvtrab.
                Assert.DoesNotContain(lvw.Items.Cast<ListViewItem>(), l => l.SubItems[2].Text == MallB);
            }
            // lvtrab's list is rebuilt for later tests, since Seed does not run again.
            Download(MallB);
        }

        // ---------------------------------------------------------------- the window

        static csfLorvaTra Open()
        {
            // The window uses a signed-in session.
            Program.SignIn();
            // These counters are static, so a previous test's run would otherwise carry into the
            // new window.
            csfLorvaTra.piIndexMain = 0;
            csfLorvaTra.piMallDownIndex = 0;
            csfLorvaTra.piMallDownICnt = 0;
            csfLorvaTra.piMallAutoIndex = 0;
            csfLorvaTra.pbMallAutoRun = false;
            csfLorvaTra f = new csfLorvaTra();
            f.Show();
            // Pumping once lets the shown window finish its start-up before a test drives it.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// 쇼핑몰보기 of kind US and this class's malls: the kind combo starts at the first kind of
        /// the registered malls, which other test classes' malls may put before US.
        /// </summary>
        static void ShowMalls(csfLorvaTra f)
        {
            Field<ComboBox>(f, "cboMainMallMallKind").SelectedValue = Kind;
            Field<TextBox>(f, "txtMainMallKeyword").Text = "lvtra";
            Invoke(f, "btnMainMall쇼핑몰보기_Click");
        }

        /// <summary>쇼핑몰보기, then the malls checked.</summary>
        static ListView CheckMalls(csfLorvaTra f, params string[] asMall)
        {
            ShowMalls(f);
            ListView lvw = Field<ListView>(f, "lvwMainMall");
            foreach (ListViewItem lvi in lvw.Items)
            {
                // Every other mall is unchecked, so only the malls asked for take part.
                lvi.Checked = asMall.Contains(lvi.SubItems[2].Text);
            }
            return lvw;
        }

        static void PickMall(csfLorvaTra f, string sMallID)
        {
            ShowMalls(f);
            // Single throws unless exactly one row shows the mall, so a missing or doubled mall
            // fails the test here.
            Field<ListView>(f, "lvwMainMall").Items.Cast<ListViewItem>().Single(l => l.SubItems[2].Text == sMallID).Selected = true;
        }

        /// <summary>상품목록 of the mall and a click on its product row; returns the posts the shop received.</summary>
        static string[] ClickProduct(csfLorvaTra f, string sMallID, int iRow)
        {
            // Start returns the file the shop writes each received post into, one line per post.
            string sFile = StandIns.Start("LorvaTraShop", ShopPort);
            int iPosts = File.ReadAllLines(sFile).Length;
            PickMall(f, sMallID);
            Invoke(f, "btnMainProd상품목록_Click");

            // Setting the selection runs the window's selection handler, which posts the product
            // before the file is read below.
            Field<ListBox>(f, "lstMainProd").SelectedIndex = iRow;

            return File.ReadAllLines(sFile).Skip(iPosts).ToArray();
        }

        static bool PumpUntil(Func<bool> done, int iSeconds = 60)
        {
            return DialogAnswer.PumpUntil(done, iSeconds);
        }

        // ---------------------------------------------------------------- the rows

        /// <summary>
        /// Two malls as registration and collection leave them: the start's tables (cgQueryMall,
        /// cgAddMall, the add-1 category mapping, the price settings, each mall's product tables),
        /// then products with colours, sizes, stills, stories and price rows; the transfer tables and
        /// lists made by 테이블생성 and 정보내려받기.
        /// </summary>
        static void Seed()
        {
            lock (gate)
            {
                if (bSeeded)
                {
                    return;
                }
                // Quiet makes any message box during seeding fail the test that happened to seed.
                DialogAnswer.Quiet(MakeRows);
                bSeeded = true;
            }
        }

        static void MakeRows()
        {
            foreach (string sMall in new[] { MallA, MallB })
            {
                MakeMall(Kind, sMall);
                // Deleting before inserting lets the seeding run against a database that kept rows
                // from an earlier run.
                Exec("delete from [dbo].cgAddMall where MallKind = 'US' and MallID = '" + sMall + "'");
                // Add1Yes is 1 only for lvtraa, which is what the add-site-1 tests rely on.
                Exec("insert [dbo].cgAddMall (CustID, MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)"
                   + " values ('welra', 'US', '" + sMall + "', 1, " + (sMall == MallA ? 1 : 0) + ", 0, 0, '20260101', getdate(), 'test', '20260101', getdate(), 'test')");
            }
            Exec("delete from [dbo].cgAddMapping where Ccode1 = '10' and Ccode2 = '20'");
            // This row maps the category 10/20 of every seeded product to A10/A20.
            Exec("insert [dbo].cgAddMapping (CustID, Ccode1, Ccode2, Ccode3, Ccode4, Ccode1A, Ccode2A, Ccode3A, Ccode4A) values ('welra', '10', '20', '0', '0', 'A10', 'A20', '0', '0')");

            // The shoe has a list price of 120 USD and a sale price of 100 USD. Its sizes carry
            // their own sale prices: 100, 110 and 90.
            lShoe = AddProd(MallA, "Alpha Shoe", "Brandy", "SH-1", "120", "100");
            AddColor(MallA, lShoe, "Red", 1);
            AddColor(MallA, lShoe, "Blue", 2);
            AddSize(MallA, lShoe, "Red", "230", "120", "100", 1);
            AddSize(MallA, lShoe, "Red", "240", "120", "110", 2);
            AddSize(MallA, lShoe, "Blue", "230", "120", "90", 3);
            foreach (string sStill in new[] { "SH-1_st1.jpg", "SH-1_st2.jpg" })
            {
                Exec("insert [dbo].cgStillMain_" + MallA + "_US (ProdInc, CustID, MallKind, MallID, Still, ViewYes, DeleteYes)"
                   + " values (" + lShoe + ", 'welra', 'US', '" + MallA + "', 'http://mall.example/" + sStill + "', 1, 0)");
            }
            // The bag has a sale price of 0, which the send tests expect to be saved as sold out.
            lBag = AddProd(MallA, "Beta Bag", "Brandy", "BG-1", "80", "0");
            AddColor(MallA, lBag, "Black", 1);
            AddSize(MallA, lBag, "Black", "Free", "80", "0", 1);
            lCap = AddProd(MallB, "Gamma Cap", "Capco", "CP-1", "60", "50");
            AddColor(MallB, lCap, "White", 1);
            AddSize(MallB, lCap, "White", "Free", "60", "50", 1);

            foreach (string sMall in new[] { MallA, MallB })
            {
                // The transfer tables are made before the download, which fills them.
                new cscMakeTableCBT_CBTDB().MakeTable(Kind, sMall);
                Download(sMall);
            }
        }

        static long AddProd(string sMall, string sPname, string sBrand, string sSku, string sLprice, string sSprice)
        {
            string sT = "_" + sMall + "_US";
            Exec("insert [dbo].cgProdMain" + sT + " (CustID, ProdKind, MallKind, MallID, PnameP, PnameD, SkuP, SkuD, PurlP, PimgP, PimgD, Brand, BrandID, Nation,"
               + " Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4, DetailYes, MappingYes, TransYes, Stock, ViewYes, CreateDate8)"
               + " values ('welra', 'PROD', 'US', '" + sMall + "', '" + sPname + "', '" + sPname + "', '" + sSku + "', '" + sSku + "', 'http://mall.example/" + sSku + "',"
               + " 'http://mall.example/" + sSku + ".jpg', 'http://mall.example/" + sSku + "_d.jpg', '" + sBrand + "', '" + sBrand + "', 'USA',"
               + " " + sLprice + ", " + sSprice + ", '10', '20', '0', '0', 1, 1, 1, 1, 1, '20260101')");
            // The new product's ProdInc is taken as the table's largest one, read right after the
            // insert.
            long lProdInc = Scalar("select max(ProdInc) from [dbo].cgProdMain" + sT);
            // Exchange rate 1300, delivery fee 5000 and Prate 1.2 are the figures the price
            // constants at the top are worked out from.
            Exec("insert [dbo].cgPriceMain" + sT + " (ProdInc, CustID, MallKind, MallID, Lprice, Sprice, CExchangeRate, DeliveryFee, Drate, Krate, Prate, CCstdD, CCstdK)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', " + sLprice + ", " + sSprice + ", 1300, 5000, 1, 1, 1.2, 200, 150000)");
            Exec("insert [dbo].cgStoryMain" + sT + " (ProdInc, CustID, MallKind, MallID, Story) values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', 'Story of " + sPname + "')");
            return lProdInc;
        }

        static void AddColor(string sMall, long lProdInc, string sColor, int iOrder)
        {
            Exec("insert [dbo].cgColorMain_" + sMall + "_US (ProdInc, CustID, MallKind, MallID, ColorTxt, Cnum, Bimg, Simg, Zimg1, DeleteYes)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', '" + sColor + "', " + iOrder + ", '" + sColor + "_b.jpg', '" + sColor + "_s.jpg', '" + sColor + "_z1.jpg', 0)");
        }

        static void AddSize(string sMall, long lProdInc, string sColor, string sSize, string sLprice, string sSprice, int iOrder)
        {
            Exec("insert [dbo].cgSizeMain_" + sMall + "_US (ProdInc, CustID, MallKind, MallID, ColorTxt, SizeTxt, Lprice, Sprice, Stock, DeleteYes)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', '" + sColor + "', '" + sSize + "', " + sLprice + ", " + sSprice + ", 1, 0)");
        }

        /// <summary>정보내려받기 of one mall, as the download timer runs it.</summary>
        static void Download(string sMall)
        {
            new WelraLix.cscLorvaTraData.cscLorvaTraData_Main_MallDown().SaveMallDown(Kind, sMall);
        }

        static bool TableExists(string sTname)
        {
            // xtype 'U' restricts the match to user tables.
            return Scalar("select count(*) from sysobjects where xtype = 'U' and name = '" + sTname + "'") > 0;
        }

        /// <summary>The form of a post line the shop kept (path, tab, form text).</summary>
        static Dictionary<string, string> Form(string sPost)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // The post's form text follows the first tab. Each pair is split at its first =, so a
            // value may itself contain =.
            foreach (string sPair in sPost.Split('\t')[1].Split('&'))
            {
                string[] as2 = sPair.Split(new[] { '=' }, 2);
                // A pair without = gets an empty value. If a name repeats, the later value
                // replaces the earlier one.
                form[WebUtility.UrlDecode(as2[0])] = as2.Length > 1 ? WebUtility.UrlDecode(as2[1]) : string.Empty;
            }
            return form;
        }
    }
}
