using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelraLix;
using WelraLix.cscMakeTable;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfLorvaTra, the mall-transfer window, run through its own handlers on two malls of kind US
    /// (lvtraa: a shoe in Red 230/240 and Blue 230, a bag without a sale price; lvtrab: a cap).
    /// Database tests: they need the SQL Server stand-in; the shop is stubs/LorvaTraShop.
    /// </summary>
    public class LorvaTraTests
    {
        const string Kind = "US";
        const string MallA = "lvtraa";
        const string MallB = "lvtrab";
        const int ShopPort = 18650;

        // Sale price 100 USD at 1300 won, margin rate 1.2, delivery fee 5000 won:
        // 100 * 1300 = 130000, margin 130000 * 0.2 = 26000, + 5000 = 161000 won.
        const string ShoePrice = "161000";
        // Blue 230 sells at 90 USD: 117000 + 23400 + 5000 = 145400 won.
        const string ShoeBluePrice = "145400";

        static readonly object gate = new object();
        static bool bSeeded;
        static long lShoe, lBag, lCap;

        [Fact]
        public void MakeTablesMakesTheTransferTablesOfTheCheckedMalls()
        {
            Seed();
            Exec("if exists (select name from sysobjects where xtype = 'U' and name = 'csCBTDB_welra_lvtrab_US') drop table [dbo].[csCBTDB_welra_lvtrab_US]");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = Get<ListView>(f, "lvwMainMall");
                AddMallRow(lvw, MallA);
                AddMallRow(lvw, MallB);

                Click(f, "btnMainMall테이블생성");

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
            Exec("delete from [dbo].cgCBTMain_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = Get<ListView>(f, "lvwMainMall");
                AddMallRow(lvw, MallA);

                Click(f, "btnMainMall몰별저장");

                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("다운로드 되었습니다"))));
                Assert.Equal(2, Scalar("select count(*) from [dbo].cgCBTMain_lvtraa_US"));
                Assert.Equal(System.Drawing.Color.YellowGreen, lvw.Items[0].BackColor);
            }
        }

        [Fact]
        public void StopDownloadEndsTheRunBeforeTheFirstMall()
        {
            Seed();
            Exec("delete from [dbo].cgCBTMain_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                AddMallRow(Get<ListView>(f, "lvwMainMall"), MallA);

                Click(f, "btnMainMall몰별저장");
                Click(f, "btnMainMall정보내려받기중단하기");
                PumpUntil(() => false, 1);

                Assert.False(Get<Timer>(f, "tmrMallDown").Enabled);
                Assert.Equal(0, csfLorvaTra.piMallDownIndex);
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgCBTMain_lvtraa_US"));
            }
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
                ListView lvw = Get<ListView>(f, "lvwMainMall");
                ShowMalls(f);

                ListViewItem lviA = lvw.Items.Cast<ListViewItem>().Single(l => l.SubItems[2].Text == MallA);
                ListViewItem lviB = lvw.Items.Cast<ListViewItem>().Single(l => l.SubItems[2].Text == MallB);
                Assert.Equal(new[] { Kind, "2", "2" }, new[] { lviA.SubItems[1].Text, lviA.SubItems[3].Text, lviA.SubItems[4].Text });
                Assert.Equal(new[] { Kind, "1", "1" }, new[] { lviB.SubItems[1].Text, lviB.SubItems[3].Text, lviB.SubItems[4].Text });

                lviB.Selected = true;
                Assert.Equal(Kind, Get<Label>(f, "lblProdMallKind").Text);
                Assert.Equal(MallB, Get<Label>(f, "lblProdMallID").Text);

                // A click on the first column header checks every mall.
                typeof(csfLorvaTra).GetMethod("lvwMainMall_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { lvw, new ColumnClickEventArgs(0) });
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
                Click(f, "btnMainProd상품목록");

                string[] asLine = Get<ListBox>(f, "lstMainProd").Items.Cast<string>().ToArray();
                Assert.Equal(new[] { "1|US|lvtraa|" + lBag + "|1|Beta Bag", "2|US|lvtraa|" + lShoe + "|1|Alpha Shoe" },
                             asLine.Select(s => s.Split('|')).Select(a => string.Join("|", a.Take(5)) + "|" + a[6]).ToArray());
            }
        }

        [Fact]
        public void SendSavesEveryListedProductWithItsPriceAndOptions()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Click(f, "btnMainProd상품목록");

                Click(f, "btnMainProd상품전송");

                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("2건의 상품이 전송되었습니다"))));
                Assert.All(Get<ListBox>(f, "lstMainProd").Items.Cast<string>(), s => Assert.StartsWith("●", s));
                Dictionary<string, string> shoe = Row("select * from [dbo].csCBTDB_welra_lvtraa_US where ProdInc = " + lShoe);
                Assert.Equal(ShoePrice, shoe["Srprice"]);
                Assert.Equal("1", shoe["Stock"]);
                Assert.Equal("Blue~~230^***Red~~230^240^", shoe["SizeInfo"]);
                Assert.EndsWith("#Alpha Shoe", shoe["Pname"]);
            }
        }

        [Fact]
        public void AProductWithoutASalePriceIsSentSoldOut()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Click(f, "btnMainProd상품목록");
                Click(f, "btnMainProd상품전송");
                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("건의 상품이 전송되었습니다"))));
            }
            Assert.Equal("3", Row("select Stock from [dbo].csCBTDB_welra_lvtraa_US where ProdInc = " + lBag)["Stock"]);
            Assert.Equal("1", Row("select Stock from [dbo].csCBTDB_welra_lvtraa_US where ProdInc = " + lShoe)["Stock"]);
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
                Click(f, "btnMainProd상품목록");

                Click(f, "btnMainProd상품전송");
                Assert.True(PumpUntil(() => csfLorvaTra.piIndexMain == 1));
                Click(f, "btnMainProd전송중단");
                PumpUntil(() => false, 1);

                Assert.Contains("전송이 중단되었습니다.", dlg.Texts);
                Assert.False(Get<Timer>(f, "tmrMain").Enabled);
                Assert.Equal(0, csfLorvaTra.piIndexMain);
                Assert.Equal(1, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtraa_US"));
            }
        }

        [Fact]
        public void AutoRepeatDownloadsAndSendsEveryCheckedMall()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Exec("delete from [dbo].csCBTDB_welra_lvtraa_US");
            Exec("delete from [dbo].csCBTDB_welra_lvtrab_US");
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                ListView lvw = Get<ListView>(f, "lvwMainMall");
                AddMallRow(lvw, MallA);
                AddMallRow(lvw, MallB);

                Click(f, "btnMainProd자동반복");

                Assert.True(PumpUntil(() => dlg.Texts.Any(s => s.Contains("2건의 쇼핑몰에 대한 상품 전송이 완료"))));
                Assert.Equal(2, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtraa_US"));
                Assert.Equal(1, Scalar("select count(*) from [dbo].csCBTDB_welra_lvtrab_US where ProdInc = " + lCap));
            }
        }

        [Fact]
        public void ClickingAProductPostsItToTheShopWithItsPriceAndOptions()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            string sFile = Shop.EnsureStarted();
            int iPosts = File.ReadAllLines(sFile).Length;
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Click(f, "btnMainProd상품목록");
                ListBox lst = Get<ListBox>(f, "lstMainProd");

                lst.SelectedIndex = 1;

                string[] asPost = File.ReadAllLines(sFile).Skip(iPosts).ToArray();
                Assert.Single(asPost);
                Assert.StartsWith("/api/ProdMain.php\t", asPost[0]);
                Dictionary<string, string> post = Form(asPost[0].Split('\t')[1]);
                Assert.Equal(lShoe.ToString(), post["ProdInc"]);
                Assert.Equal("Alpha Shoe", post["Pname"]);
                Assert.Equal(ShoePrice, post["Srprice"]);
                Assert.Equal("100.00", post["Sprice"]);
                Assert.Equal("Blue~~230^***Red~~230^240^", post["SizeInfo"]);
                Assert.Matches("상품전송응답:(insert|update):" + lShoe + "\n", Get<RichTextBox>(f, "richMain").Text);
            }
        }

        [Fact]
        public void AnOptionIsPricedFromItsSalePriceUnlessItIsDearerThanTheProduct()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            Shop.EnsureStarted();
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfLorvaTra f = Open())
            {
                PickMall(f, MallA);
                Click(f, "btnMainProd상품목록");

                Get<ListBox>(f, "lstMainProd").SelectedIndex = 1;

                string[] asLog = Get<RichTextBox>(f, "richMain").Text.Split('\n');
                Assert.EndsWith(" R" + ShoeBluePrice, asLog.Single(s => s.StartsWith("Blue / 230 ")));
                Assert.EndsWith(" R" + ShoePrice, asLog.Single(s => s.StartsWith("Red / 230 ")));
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
                ListView lvw = Get<ListView>(f, "lvwMainMall");
                ShowMalls(f);
                lvw.Items.Cast<ListViewItem>().Single(l => l.SubItems[2].Text == MallB).Checked = true;

                Click(f, "btnMainMall몰별삭제");

                Assert.Equal(3, dlg.Texts.Count(s => s.Contains("삭제하시겠습니까")));
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgCBTMain_lvtrab_US"));
                Assert.DoesNotContain(lvw.Items.Cast<ListViewItem>(), l => l.SubItems[2].Text == MallB);
            }
            Download(MallB);
        }

        // ---------------------------------------------------------------- the window

        static csfLorvaTra Open()
        {
            Program.SignIn();
            csfLorvaTra.piIndexMain = 0;
            csfLorvaTra.piMallDownIndex = 0;
            csfLorvaTra.piMallDownICnt = 0;
            csfLorvaTra.piMallAutoIndex = 0;
            csfLorvaTra.pbMallAutoRun = false;
            csfLorvaTra f = new csfLorvaTra();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>A mall row as 쇼핑몰보기 lists it, checked.</summary>
        static void AddMallRow(ListView lvw, string sMallID)
        {
            ListViewItem lvi = lvw.Items.Add((lvw.Items.Count + 1).ToString());
            lvi.SubItems.Add(Kind);
            lvi.SubItems.Add(sMallID);
            lvi.SubItems.Add("0");
            lvi.SubItems.Add("0");
            lvi.SubItems.Add("0");
            lvi.Checked = true;
        }

        /// <summary>
        /// 쇼핑몰보기 of kind US: the kind combo starts at the first kind of the registered malls,
        /// which other test classes' malls may put before US.
        /// </summary>
        static void ShowMalls(csfLorvaTra f)
        {
            Get<ComboBox>(f, "cboMainMallMallKind").SelectedValue = Kind;
            Click(f, "btnMainMall쇼핑몰보기");
        }

        static void PickMall(csfLorvaTra f, string sMallID)
        {
            ShowMalls(f);
            Get<ListView>(f, "lvwMainMall").Items.Cast<ListViewItem>().Single(l => l.SubItems[2].Text == sMallID).Selected = true;
        }

        static T Get<T>(Form f, string sName)
        {
            return (T)typeof(csfLorvaTra).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Click(Form f, string sButton)
        {
            Get<Button>(f, sButton).PerformClick();
        }

        static bool PumpUntil(Func<bool> done, int iSeconds = 60)
        {
            return DialogAnswer.PumpUntil(done, iSeconds);
        }

        // ---------------------------------------------------------------- the rows

        /// <summary>
        /// Two malls as registration and collection leave them: the start's tables (cgQueryMall,
        /// cgAddMall, the price settings, each mall's product tables), then products with colours,
        /// sizes, stories and price rows; the transfer tables and lists made by 테이블생성 and 정보내려받기.
        /// </summary>
        static void Seed()
        {
            lock (gate)
            {
                if (bSeeded)
                {
                    return;
                }
                TestDb.Start();
                DialogAnswer.Quiet(MakeRows);
                bSeeded = true;
            }
        }

        static void MakeRows()
        {
            cscMakeInitTable init = new cscMakeInitTable();
            init.InitMakeTable(1);
            init.InitMakeTable(2);
            foreach (string sMall in new[] { MallA, MallB })
            {
                foreach (string sTname in new[] { "Prod", "Price", "Color", "Size", "Still", "Story" })
                {
                    Exec("if exists (select name from sysobjects where xtype = 'U' and name = 'cg" + sTname + "Main_" + sMall + "_US') drop table [dbo].[cg" + sTname + "Main_" + sMall + "_US]");
                }
                Exec("delete from [dbo].cgQueryMall where MallKind = 'US' and MallID = '" + sMall + "'");
                Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID, CreateDate8, CreateDate, CreateOper) values ('welra', 'US', '" + sMall + "', '20260101', getdate(), 'test')");
                Exec("delete from [dbo].cgAddMall where MallKind = 'US' and MallID = '" + sMall + "'");
                Exec("insert [dbo].cgAddMall (CustID, MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)"
                   + " values ('welra', 'US', '" + sMall + "', 1, 0, 0, 0, '20260101', getdate(), 'test', '20260101', getdate(), 'test')");
            }
            init.InitMakeTable(1);
            init.InitMakeTable(4);
            init.InitMakeTable(5);

            lShoe = AddProd(MallA, "Alpha Shoe", "Brandy", "SH-1", "120", "100");
            AddColor(MallA, lShoe, "Red", 1);
            AddColor(MallA, lShoe, "Blue", 2);
            AddSize(MallA, lShoe, "Red", "230", "120", "100", 1);
            AddSize(MallA, lShoe, "Red", "240", "120", "110", 2);
            AddSize(MallA, lShoe, "Blue", "230", "120", "90", 3);
            lBag = AddProd(MallA, "Beta Bag", "Brandy", "BG-1", "80", "0");
            AddColor(MallA, lBag, "Black", 1);
            AddSize(MallA, lBag, "Black", "Free", "80", "0", 1);
            lCap = AddProd(MallB, "Gamma Cap", "Capco", "CP-1", "60", "50");
            AddColor(MallB, lCap, "White", 1);
            AddSize(MallB, lCap, "White", "Free", "60", "50", 1);

            foreach (string sMall in new[] { MallA, MallB })
            {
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
            long lProdInc = Scalar("select max(ProdInc) from [dbo].cgProdMain" + sT);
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

        static void Exec(string sqlString)
        {
            TestDb.Exec(sqlString);
        }

        static long Scalar(string sqlString)
        {
            return Convert.ToInt64(TestDb.Value(sqlString));
        }

        static Dictionary<string, string> Row(string sqlString)
        {
            Dictionary<string, string> row = new Dictionary<string, string>();
            WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            SqlDataReader rdr = new SqlCommand(sqlString, sconn).ExecuteReader();
            if (rdr.Read())
            {
                for (int i = 0; i < rdr.FieldCount; i++)
                {
                    row[rdr.GetName(i)] = rdr[i].ToString().Trim();
                }
            }
            rdr.Close();
            db.Close(sconn);
            return row;
        }

        static bool TableExists(string sTname)
        {
            return Scalar("select count(*) from sysobjects where xtype = 'U' and name = '" + sTname + "'") > 0;
        }

        static Dictionary<string, string> Form(string sBody)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string sPair in sBody.Split('&'))
            {
                string[] as2 = sPair.Split(new[] { '=' }, 2);
                form[WebUtility.UrlDecode(as2[0])] = as2.Length > 1 ? WebUtility.UrlDecode(as2[1]) : string.Empty;
            }
            return form;
        }

        /// <summary>
        /// The shop's stand-in (stubs/LorvaTraShop) on the port of App.config's LorvaTraUrlMain,
        /// built and started once per test run; returns the file of the posts it received.
        /// </summary>
        static class Shop
        {
            static Process server;
            static string sFile;

            public static string EnsureStarted()
            {
                lock (gate)
                {
                    if (server != null && !server.HasExited)
                    {
                        return sFile;
                    }
                    string sProject = FindProject();
                    Process build = Run("build \"" + sProject + "\" -nologo -v q");
                    build.StandardOutput.ReadToEnd();
                    build.WaitForExit();
                    sFile = Path.GetTempFileName();
                    string sDll = Path.Combine(Path.GetDirectoryName(sProject), "bin", "Debug", "net10.0", "LorvaTraShop.dll");
                    server = Run("\"" + sDll + "\" " + ShopPort + " \"" + sFile + "\" " + Process.GetCurrentProcess().Id);
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (InvalidOperationException) { } };
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (DateTime.Now < until)
                    {
                        try
                        {
                            using (TcpClient tcp = new TcpClient("127.0.0.1", ShopPort))
                            {
                                return sFile;
                            }
                        }
                        catch (SocketException)
                        {
                            Thread.Sleep(200);
                        }
                    }
                    throw new InvalidOperationException("stubs/LorvaTraShop did not start");
                }
            }

            static Process Run(string sArgs)
            {
                return Process.Start(new ProcessStartInfo("dotnet", sArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            }

            static string FindProject()
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null)
                {
                    string sProject = Path.Combine(dir.FullName, "stubs", "LorvaTraShop", "LorvaTraShop.csproj");
                    if (File.Exists(sProject))
                    {
                        return sProject;
                    }
                    dir = dir.Parent;
                }
                throw new FileNotFoundException("stubs/LorvaTraShop");
            }
        }
    }
}
