using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscPelreBex;
using WelraLix.cscPelreBexData;
using Xunit;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfPelreBexData, the NH data window, run through its own handlers on three malls of kind US
    /// (nhpa: a shoe in Red 230/240 and a bag; nhpb: a cap; nhpc: a mall that stays unchecked),
    /// then the rules the jobs rest on. Database tests: they need the SQL Server stand-in; the NH
    /// product service is stubs/NHMarket, the FTP server a vsftpd started here.
    /// </summary>
    public class PelreBexDataTests
    {
        const string MallA = "nhpa";
        const string MallB = "nhpb";
        const string MallC = "nhpc";

        static readonly object gate = new object();

        public PelreBexDataTests()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
        }

        // ---------------------------------------------------------------- 상품보기: malls, products, files

        [Fact]
        public void MainTabMakesTheMallFilesOfTheCheckedMallsMergesAndUploadsThem()
        {
            Seed();
            string sFtpRoot = Ftp.EnsureStarted();
            Market.EnsureStarted();
            string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open(dlg))
            {
                Click(f, "btnMainMall쇼핑몰보기_Click");
                ListView lvwMall = Get<ListView>(f, "lvwMainMall");
                Assert.Equal(new[] { MallA, MallB, MallC }, lvwMall.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
                Assert.True(File.Exists(sFolder + "NHMallV20_welra_" + MallC + "_US.txt"));

                Check(lvwMall, MallA, MallB);
                Click(f, "btnMainMall정보내려받기_Click");
                WaitFor(dlg, "다운로드 되었습니다");
                NoErrors(dlg);
                Assert.Equal(2, Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US"));
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallC + "_US"));

                Click(f, "btnMain목록보기_Click");
                ListBox lst = Get<ListBox>(f, "lstMainProd");
                Assert.Equal(3, lst.Items.Count);
                Assert.StartsWith("1 : US : " + MallA + " : ", lst.Items[0].ToString());

                Click(f, "btnMain몰별생성_Click");
                WaitFor(dlg, "몰별파일이 생성이 완료되었습니다");
                Assert.Equal("3건의 상품에 대한 몰별파일이 생성이 완료되었습니다.", dlg.Texts.Last());
                NoErrors(dlg);
                Dictionary<string, string> row = Row("select * from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + lShoe);
                Assert.Equal("1", row["TransYes"]);

                Click(f, "btnMain자료생성_Click");
                Assert.Equal("모든 정보가 통합되었습니다.", dlg.Texts.Last());
                Assert.True(File.Exists(sFolder + "NHCustV20_welra.txt"));

                Click(f, "btnMainNH에전송_Click");
                Assert.Equal("NH마켓에 파일이 정상적으로 전송되었습니다.", dlg.Texts.Last());
                NoErrors(dlg);
                foreach (string sMall in new[] { MallA, MallB })
                {
                    string sName = "NHMallV20_welra_" + sMall + "_US.txt";
                    Assert.Equal(File.ReadAllBytes(sFolder + sName), File.ReadAllBytes(Path.Combine(sFtpRoot, sName)));
                }
                Assert.False(File.Exists(Path.Combine(sFtpRoot, "NHMallV20_welra_" + MallC + "_US.txt")));
            }
        }

        // ---------------------------------------------------------------- the window

        static csfPelreBexData Open(Dialogs dlg)
        {
            csfPelreBexData f = new csfPelreBexData();
            if (f.IsDisposed || f.Disposing) throw new Exception("disposed after ctor");
            var fce = new List<string>();
            EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> h = (s, e) => fce.Add(e.Exception.GetType().Name + ":" + e.Exception.Message + "\n" + e.Exception.StackTrace);
            AppDomain.CurrentDomain.FirstChanceException += h;
            try
            {
                f.Show();
            }
            catch (Exception ex)
            {
                throw new Exception((dlg == null ? "" : string.Join(" / ", dlg.Texts)) + "\n" + string.Join("\n=====\n", fce), ex);
            }
            AppDomain.CurrentDomain.FirstChanceException -= h;
            Application.DoEvents();
            return f;
        }

        static T Get<T>(Form f, string sName)
        {
            return (T)f.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Click(Form f, string sHandler)
        {
            f.GetType().GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            Application.DoEvents();
        }

        static void Check(ListView lvw, params string[] asMallID)
        {
            foreach (ListViewItem lvi in lvw.Items)
            {
                lvi.Checked = asMallID.Contains(lvi.SubItems[2].Text);
            }
        }

        /// <summary>
        /// Runs the window's message loop (its timers) until a message box with the text has been
        /// answered.
        /// </summary>
        static void WaitFor(Dialogs dlg, string sText)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!dlg.Texts.Any(t => t.Contains(sText)))
            {
                Assert.True(DateTime.Now < until, "no message \"" + sText + "\"; seen: " + string.Join(" / ", dlg.Texts));
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        static void NoErrors(Dialogs dlg)
        {
            Assert.True(dlg.Errors().Length == 0, string.Join("\n-----\n", dlg.Errors()));
        }

        /// <summary>
        /// Answers every message box (Yes, else OK) as soon as it shows and keeps its text.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            readonly System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            readonly HashSet<Form> hsDone = new HashSet<Form>();
            public readonly List<string> Texts = new List<string>();
            public readonly List<string> Captions = new List<string>();

            public Dialogs()
            {
                tmr.Interval = 20;
                tmr.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name.EndsWith("MessageBoxForm")).ToList())
                    {
                        if (!hsDone.Add(box))
                        {
                            continue;
                        }
                        Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        Captions.Add(box.Text);
                        List<Button> lBtn = box.Controls.OfType<Button>().ToList();
                        (lBtn.FirstOrDefault(b => b.Text == "Yes") ?? lBtn.First(b => b.Text == "OK")).PerformClick();
                    }
                };
                tmr.Start();
            }

            /// <summary>The texts of the error boxes (captions 오류, 실행오류, 파일오류, ...).</summary>
            public string[] Errors()
            {
                return Texts.Where((t, i) => Captions[i].Contains("오류") || t.StartsWith("오류:")).ToArray();
            }

            public void Dispose()
            {
                tmr.Stop();
                tmr.Dispose();
            }
        }

        // ---------------------------------------------------------------- the rows

        static long lShoe, lBag, lCap;

        /// <summary>
        /// Three malls as collection leaves them: each mall's product tables (product, price,
        /// colours, sizes, stills, story) and its empty NH table, the mall list (cgQueryMall,
        /// cgAddMall), the category names and the NH settings tables.
        /// </summary>
        static void Seed()
        {
            lock (gate)
            {
                foreach (string sMall in new[] { MallA, MallB, MallC })
                {
                    string sT = "_" + sMall + "_US";
                    NewTable("cgProdMain" + sT, "ProdInc bigint identity(1,1) not null, CustID varchar(30), ProdKind varchar(10), MallKind varchar(10), MallID varchar(30),"
                        + " PnameP nvarchar(250), PnameD nvarchar(250), SkuP varchar(100), SkuP1 varchar(100), SkuD varchar(100), SkuD1 varchar(100), PurlP nvarchar(1500), PurlD nvarchar(1500),"
                        + " PimgP nvarchar(500), PimgD nvarchar(500), LogoImg nvarchar(500), Brand nvarchar(100), BrandID varchar(50), Nation varchar(200), Maker nvarchar(100),"
                        + " Lprice decimal(13,2), Sprice decimal(13,2), Ccode1 varchar(20), Ccode2 varchar(20), Ccode3 varchar(20), Ccode4 varchar(20),"
                        + " Ctxt1 nvarchar(100), Ctxt2 nvarchar(100), Ctxt3 nvarchar(100), Ctxt4 nvarchar(100),"
                        + " DetailYes tinyint, MappingYes tinyint, TransYes tinyint, Stock tinyint, ViewYes tinyint, CreateDate8 char(8),"
                        + " TransDate8 char(8) default '', TransDate smalldatetime default getdate(), TransOper varchar(12) default ''");
                    NewTable("cgPriceMain" + sT, "ProdInc bigint not null, CustID varchar(30), MallKind varchar(10), MallID varchar(30),"
                        + " Lprice decimal(13,2) default 0, Sprice decimal(13,2) default 0, Lrprice decimal(13,2) default 0, Srprice decimal(13,2) default 0,"
                        + " Lsprice decimal(13,2) default 0, Ssprice decimal(13,2) default 0, CExchangeRate decimal(10,2) default 0, Shipping decimal(10,2) default 0,"
                        + " Trate decimal(10,3) default 0, CWeight decimal(10,2) default 0, DeliveryFee decimal(10,2) default 0, Drate decimal(10,3) default 0,"
                        + " Dadd decimal(10,2) default 0, Krate decimal(10,3) default 0, Kadd decimal(10,2) default 0, CCrate decimal(10,3) default 0,"
                        + " CCstdD decimal(10,2) default 0, CCstdK decimal(13,2) default 0, CCstdType varchar(10) default '0', Customs decimal(13,2) default 0,"
                        + " AddTax decimal(13,2) default 0, Prate decimal(10,3) default 0, Profit decimal(13,2) default 0,"
                        + " CDrateP decimal(10,3) default 0, CDrateM decimal(10,3) default 0, CDrateS decimal(10,3) default 0, CDrateF decimal(10,3) default 0,"
                        + " CDaddP decimal(10,2) default 0, CDaddM decimal(10,2) default 0, CDaddS decimal(10,2) default 0, CDaddF decimal(10,2) default 0,"
                        + " CKrateP decimal(10,3) default 0, CKrateM decimal(10,3) default 0, CKrateS decimal(10,3) default 0, CKrateF decimal(10,3) default 0,"
                        + " CKaddP decimal(10,2) default 0, CKaddM decimal(10,2) default 0, CKaddS decimal(10,2) default 0, CKaddF decimal(10,2) default 0,"
                        + " ModifyDate datetime, ModifyDate8 char(8), ModifyOper varchar(12)");
                    NewTable("cgColorMain" + sT, "Cinc int identity(1,1) not null, ProdInc bigint, ColorTxt nvarchar(100), Bimg nvarchar(500), Simg nvarchar(500),"
                        + " Zimg1 nvarchar(500) default '', Zimg2 nvarchar(500) default '', Zimg3 nvarchar(500) default '', Zimg4 nvarchar(500) default '',"
                        + " Zimg5 nvarchar(500) default '', Zimg6 nvarchar(500) default '', Zimg7 nvarchar(500) default '', Zimg8 nvarchar(500) default '',"
                        + " Zimg9 nvarchar(500) default '', Zimg10 nvarchar(500) default '', Zimg11 nvarchar(500) default '', Zimg12 nvarchar(500) default '',"
                        + " SizeList nvarchar(1000) default '', DeleteYes tinyint");
                    NewTable("cgSizeMain" + sT, "Sinc int identity(1,1) not null, ProdInc bigint, ColorTxt nvarchar(100), SizeTxt nvarchar(100), SizeValue varchar(50) default '',"
                        + " Lprice decimal(13,2), Sprice decimal(13,2), Stock tinyint, DeleteYes tinyint");
                    NewTable("cgStillMain" + sT, "Sinc int identity(1,1) not null, ProdInc bigint, Still nvarchar(500), ViewYes tinyint, DeleteYes tinyint");
                    NewTable("cgStoryMain" + sT, "ProdInc bigint, Story ntext");
                    NewTable("cgNHMain" + sT, NHMainColumns);
                }
                NewTable("cgQueryMall", "Qinc int identity(1,1) not null, CustID varchar(30), MallKind varchar(10), MallID varchar(30), CreateDate8 char(8), CreateDate datetime, CreateOper varchar(12)");
                NewTable("cgAddMall", "CustID varchar(30), MallKind varchar(10), MallID varchar(30), Add0Yes tinyint, Add1Yes tinyint, Add2Yes tinyint, Add3Yes tinyint, Add4Yes tinyint, Add5Yes tinyint");
                foreach (string sMall in new[] { MallA, MallB, MallC })
                {
                    Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID, CreateDate8, CreateDate, CreateOper) values ('welra', 'US', '" + sMall + "', '20260101', getdate(), 'test')");
                    Exec("insert [dbo].cgAddMall (CustID, MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes, Add4Yes, Add5Yes) values ('welra', 'US', '" + sMall + "', 1, 0, 0, 0, 0, 0)");
                }
                // The category names and NH category codes of categories 81 and 82.
                EnsureTable("vwcgPriceCate", "Ccode1 varchar(30), Ccode2 varchar(30), Ccode3 varchar(30), Ccode4 varchar(30), Cname1 nvarchar(100), Cname2 nvarchar(100), Cname3 nvarchar(100), Cname4 nvarchar(100)");
                Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('81', '82')");
                Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('81', '8110', '811010', '81101010', N'신발', N'운동화', N'러닝', N'남성')");
                Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('82', '8210', '821010', '82101010', N'가방', N'백팩', N'소형', N'공용')");
                EnsureTable("cgConfigCateCode", "Cinc int identity(1,1) not null, CustID varchar(30) not null, Ccode1 varchar(30) not null, Ccode2 varchar(30) not null, CateCode1 varchar(30) not null,"
                    + " CreateDate8 char(8) not null default '', CreateDate smalldatetime null, CreateOper varchar(12) not null default '', ModifyDate8 char(8) not null default '', ModifyDate smalldatetime null, ModifyOper varchar(12) not null default ''");
                Exec("delete from [dbo].cgConfigCateCode where Ccode1 in ('81', '82')");
                Exec("insert [dbo].cgConfigCateCode (CustID, Ccode1, Ccode2, CateCode1) values ('welra', '81', '8110', 'NH810')");
                Exec("insert [dbo].cgConfigCateCode (CustID, Ccode1, Ccode2, CateCode1) values ('welra', '82', '8210', 'NH820')");
                // The tables that the price correction, the option codes and the transfer kind
                // read, empty: no per-product rate, shipping band or option code applies.
                const string sStamp = ", CreateDate8 char(8) not null default '', CreateDate smalldatetime null, CreateOper varchar(12) not null default '', ModifyDate8 char(8) not null default '', ModifyDate smalldatetime null, ModifyOper varchar(12) not null default ''";
                EnsureTable("cgPriceProd", "ProdInc bigint not null, CustID varchar(30) not null, Prate decimal(7,3) not null" + sStamp);
                EnsureTable("cgPriceProdWeight", "ProdInc bigint not null, CustID varchar(30) not null, DeliFee decimal(10,2) not null" + sStamp);
                EnsureTable("cgPriceShipping", "Sinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, PriceS decimal(13,2) not null, PriceE decimal(13,2) not null, Shipping decimal(10,2) not null, Trate decimal(7,3) not null" + sStamp);
                EnsureTable("cgPriceProfitM", "Pinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, KpriceS decimal(13,2) not null, KpriceE decimal(13,2) not null, Profit decimal(10,2) not null, Prate decimal(7,3) not null" + sStamp);
                EnsureTable("cgPriceResultDetail", "Rinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, SpriceS decimal(13,2) not null, SpriceE decimal(13,2) not null, AddValue decimal(10,2) not null, RateValue decimal(7,3) not null" + sStamp);
                EnsureTable("cgPriceMallErate", "MallKind varchar(10) not null, MallID varchar(30) not null, Erate decimal(10,2) not null");
                foreach (string sOptCode in new[] { "cgOptCode", "cgOptCode3", "cgOptCode4" })
                {
                    EnsureTable(sOptCode, "Okind varchar(10), MallKind varchar(10), MallID varchar(30), Ccode1 varchar(30), Ccode2 varchar(30), Ccode3 varchar(30), Ccode4 varchar(30), OptTxt nvarchar(200), OptTxtCode nvarchar(200)");
                }
                EnsureTable("csCustSet", "CustID varchar(30) not null, MyShopID varchar(100) not null, MyShopKey varchar(100) not null,"
                    + " MyShopUrlMain varchar(200) not null, MyShopUrlImg varchar(200) not null, MyCafeID varchar(100) not null,"
                    + " MyCafeKey varchar(100) not null, MyCafeServiceType varchar(30) not null, MyCafeImgUrl varchar(200) not null,"
                    + " TransKind varchar(30) not null, DeleteYes tinyint not null");
                NewTable("cgNHConfig", "Cinc int identity(1,1) not null, CustID varchar(30) not null, ConfigTxt ntext not null, BackupYes tinyint not null,"
                    + " CreateDate8 char(8) not null, CreateDate smalldatetime not null, CreateOper varchar(12) not null,"
                    + " ModifyDate8 char(8) not null, ModifyDate smalldatetime not null, ModifyOper varchar(12) not null");

                lShoe = AddProd(MallA, "Alpha Shoe", "Brandy", "SH-1", "120", "100", "81");
                AddColor(MallA, lShoe, "Red");
                AddSize(MallA, lShoe, "Red", "230", "120", "100");
                AddSize(MallA, lShoe, "Red", "240", "120", "110");
                lBag = AddProd(MallA, "Beta Bag", "Bagco", "BG-1", "80", "70", "82");
                AddColor(MallA, lBag, "Black");
                AddSize(MallA, lBag, "Black", "Free", "80", "70");
                lCap = AddProd(MallB, "Gamma Cap", "Capco", "CP-1", "60", "50", "81");
                AddColor(MallB, lCap, "White");
                AddSize(MallB, lCap, "White", "Free", "60", "50");
                AddProd(MallC, "Delta Sock", "Sockco", "SO-1", "10", "9", "81");

                string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
                if (Directory.Exists(sFolder))
                {
                    Directory.Delete(sFolder, true);
                }
            }
        }

        /// <summary>
        /// The NH table of a mall: the columns that the transfer saves (cscMakeTable_PelreBex) and
        /// those that 정보내려받기 fills (cscMakeTable_PelreBex_Main), each with a default for the
        /// statements that leave it out. CMVer is text here: the saves write cscVersion's dotted
        /// version ("1.0.0.0"), which the int column of cscMakeTable_PelreBex would not take.
        /// </summary>
        const string NHMainColumns = "Ninc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null,"
            + " ProdInc bigint not null, CMVer varchar(30) default '', Pkind char(1) default 'F', ImgYesP tinyint default 0, ImgYesC tinyint default 0, ImgYesS tinyint default 0,"
            + " ImgSizeP smallint default 500, ImgSizeC smallint default 700, ImgSizeS smallint default 700, WayYes tinyint default 0, PimgType char(1) default 'D',"
            + " ChangeYes tinyint default 0, ChangeCol varchar(1500) default '', FeeRate decimal(4,3) default 0, DeliFee decimal(10,2) default 0,"
            + " Prate decimal(4,3) default 0, Padd decimal(10,2) default 0, Profit decimal(10,2) default 0, ProdSellerID varchar(30) default '',"
            + " ProdCode nvarchar(50) default '', ProdName nvarchar(250) default '', ProdNameOrg nvarchar(250) default '', ProdUrl nvarchar(1500) default '',"
            + " ProdBrand nvarchar(100) default '', PBrand nvarchar(100) default '', ProdCondition nvarchar(20) default '', ProdOrigin nvarchar(20) default '',"
            + " ProdPriceType varchar(10) default '', ProdWeight nvarchar(20) default '', ProdPrice decimal(13,2) default 0, ProdPriceOrg decimal(13,2) default 0,"
            + " SupplyPriceOrg decimal(13,2) default 0, ProdSupplyPrice decimal(13,2) default 0, ProdSupplyPriceOrg decimal(13,2) default 0,"
            + " ProdImgLink nvarchar(500) default '', ProdImgOthers nvarchar(2000) default '', ProductID varchar(50) default '', ProdCategory varchar(30) default '',"
            + " ProdLinkageCate varchar(30) default '', ProdCateName1 nvarchar(100) default '', ProdCateName2 nvarchar(100) default '', ProdCateName3 nvarchar(100) default '',"
            + " ProdCateName4 nvarchar(100) default '', ProdCateCode1 varchar(20) default '', ProdCateCode2 varchar(20) default '', ProdCateCode3 varchar(20) default '',"
            + " ProdCateCode4 varchar(20) default '', ProdDealrID varchar(30) default '', ProdLinkageID varchar(100) default '', ProdID varchar(50) default '',"
            + " ProdContents ntext default '', ProdOptType varchar(10) default '', SiteTransPrice decimal(12,2) default 0, ProdOptName nvarchar(30) default '',"
            + " ProdOpt ntext default '', SendProdCode nvarchar(50) default '', ProdOptItemName ntext default '', UpdateMode nvarchar(30) default '',"
            + " SyncFlag nvarchar(30) default '', SyncDate nvarchar(30) default '', RegDate nvarchar(30) default '', Prepare1 nvarchar(100) default '',"
            + " Prepare2 nvarchar(100) default '', Prepare3 ntext default '', DevInfo nvarchar(200) default '', DevInfo1 nvarchar(100) default '', DevInfo2 ntext default '',"
            + " Stock tinyint default 1, Story ntext default '', TransYes tinyint default 0, ViewYes tinyint default 1, DeleteYes tinyint default 0,"
            + " TransDate8 char(8) default '', TransDate smalldatetime default getdate(), TransOper varchar(12) default '',"
            + " CreateDate8 char(8) default '', CreateDate smalldatetime default getdate(), CreateOper varchar(12) default '',"
            + " ModifyDate8 char(8) default '', ModifyDate smalldatetime default getdate(), ModifyOper varchar(12) default ''";

        static long AddProd(string sMall, string sPname, string sBrand, string sSku, string sLprice, string sSprice, string sCcode1)
        {
            string sT = "_" + sMall + "_US";
            Exec("insert [dbo].cgProdMain" + sT + " (CustID, ProdKind, MallKind, MallID, PnameP, PnameD, SkuP, SkuP1, SkuD, SkuD1, PurlP, PurlD, PimgP, PimgD, LogoImg,"
               + " Brand, BrandID, Nation, Maker, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4, Ctxt1, Ctxt2, Ctxt3, Ctxt4, DetailYes, MappingYes, TransYes, Stock, ViewYes, CreateDate8)"
               + " values ('welra', 'PROD', 'US', '" + sMall + "', '" + sPname + "', '" + sPname + "', '" + sSku + "', '', '" + sSku + "', '', 'http://mall.example/" + sSku + "',"
               + " 'http://mall.example/" + sSku + "', 'http://mall.example/" + sSku + ".jpg', 'http://mall.example/" + sSku + "_d.jpg', '', '" + sBrand + "', '" + sBrand + "', 'USA', '" + sBrand + "',"
               + " " + sLprice + ", " + sSprice + ", '" + sCcode1 + "', '" + sCcode1 + "10', '" + sCcode1 + "1010', '" + sCcode1 + "101010',"
               + " 'C1', 'C2', 'C3', 'C4', 1, 1, 1, 1, 1, '20260101')");
            long lProdInc = Scalar("select max(ProdInc) from [dbo].cgProdMain" + sT);
            Exec("insert [dbo].cgPriceMain" + sT + " (ProdInc, CustID, MallKind, MallID, Lprice, Sprice, Lrprice, Srprice, CExchangeRate, CWeight, DeliveryFee, Drate, Krate, Prate)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', " + sLprice + ", " + sSprice + ", " + sLprice + "000, " + sSprice + "000, 1300, 1.5, 5000, 1, 1, 1.2)");
            Exec("insert [dbo].cgStoryMain" + sT + " (ProdInc, Story) values (" + lProdInc + ", 'Story of " + sPname + "')");
            Exec("insert [dbo].cgStillMain" + sT + " (ProdInc, Still, ViewYes, DeleteYes) values (" + lProdInc + ", 'http://mall.example/" + sSku + "_still.jpg', 1, 0)");
            return lProdInc;
        }

        static void AddColor(string sMall, long lProdInc, string sColor)
        {
            Exec("insert [dbo].cgColorMain_" + sMall + "_US (ProdInc, ColorTxt, Bimg, Simg, Zimg1, SizeList, DeleteYes)"
               + " values (" + lProdInc + ", '" + sColor + "', 'http://mall.example/" + sColor + "_b.jpg', 'http://mall.example/" + sColor + "_s.jpg', 'http://mall.example/" + sColor + "_z1.jpg', '', 0)");
        }

        static void AddSize(string sMall, long lProdInc, string sColor, string sSize, string sLprice, string sSprice)
        {
            Exec("insert [dbo].cgSizeMain_" + sMall + "_US (ProdInc, ColorTxt, SizeTxt, SizeValue, Lprice, Sprice, Stock, DeleteYes)"
               + " values (" + lProdInc + ", '" + sColor + "', '" + sSize + "', '', " + sLprice + ", " + sSprice + ", 1, 0)");
        }

        static void EnsureTable(string sTname, string sColumns)
        {
            Exec("if not exists (select name from sysobjects where name = '" + sTname + "') create table [dbo].[" + sTname + "] (" + sColumns + ")");
        }

        static void NewTable(string sTname, string sColumns)
        {
            Exec("if exists (select name from sysobjects where name = '" + sTname + "') drop table [dbo].[" + sTname + "]");
            Exec("create table [dbo].[" + sTname + "] (" + sColumns + ")");
        }

        static void Exec(string sqlString)
        {
            WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            new SqlCommand(sqlString, sconn).ExecuteNonQuery();
            db.Close(sconn);
        }

        static long Scalar(string sqlString)
        {
            WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            long l = Convert.ToInt64(new SqlCommand(sqlString, sconn).ExecuteScalar());
            db.Close(sconn);
            return l;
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

        // ---------------------------------------------------------------- the servers

        /// <summary>
        /// A vsftpd (Debian's vsftpd package) on the port of App.config's NHFtpUrl, anonymous, whose
        /// upload folder is the URL's folder under a fresh root; started once per test run, ended
        /// with it. Returns the upload folder.
        /// </summary>
        static class Ftp
        {
            static Process server;
            static string sUpload;

            public static string EnsureStarted()
            {
                lock (gate)
                {
                    if (server != null && !server.HasExited)
                    {
                        return sUpload;
                    }
                    Uri uri = new Uri(ConfigurationManager.AppSettings["NHFtpUrl"]);
                    string sRoot = Path.Combine(Path.GetTempPath(), "welralix-ftp-" + Guid.NewGuid().ToString("N"));
                    sUpload = Path.Combine(sRoot, uri.AbsolutePath.Trim('/'));
                    Directory.CreateDirectory(sUpload);
                    // vsftpd refuses a root that the anonymous user can write to, so only the
                    // upload folder under it is open to all.
                    Process.Start("chmod", "777 \"" + sUpload + "\"").WaitForExit();
                    string sConf = Path.Combine(sRoot + ".conf");
                    File.WriteAllText(sConf, string.Join("\n", new[] {
                        "listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + uri.Port, "background=NO",
                        "anonymous_enable=YES", "local_enable=NO", "write_enable=YES", "anon_upload_enable=YES", "anon_other_write_enable=YES",
                        "anon_umask=022", "no_anon_password=YES", "anon_root=" + sRoot, "pasv_enable=YES", "pasv_address=127.0.0.1",
                        "pasv_min_port=" + (uri.Port + 1), "pasv_max_port=" + (uri.Port + 20), "seccomp_sandbox=NO", "xferlog_enable=NO", "" }));
                    // vsftpd runs under a shell that ends it once this test run has ended.
                    string sWatch = "/usr/sbin/vsftpd '" + sConf + "' & v=$!; while kill -0 " + Process.GetCurrentProcess().Id
                        + " 2>/dev/null && kill -0 $v 2>/dev/null; do sleep 1; done; kill $v 2>/dev/null";
                    server = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + sWatch + "\"") { UseShellExecute = false });
                    WaitPort(uri.Port, "vsftpd");
                    return sUpload;
                }
            }
        }

        /// <summary>
        /// The NH product service's stand-in (stubs/NHMarket) on the port of App.config's
        /// NHProdMainUrl, built and started once per test run; returns the file of the requests it
        /// received.
        /// </summary>
        static class Market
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
                    int iPort = new Uri(ConfigurationManager.AppSettings["NHProdMainUrl"]).Port;
                    string sProject = FindUp(Path.Combine("stubs", "NHMarket", "NHMarket.csproj"));
                    Process build = Dotnet("build \"" + sProject + "\" -nologo -v q");
                    build.StandardOutput.ReadToEnd();
                    build.WaitForExit();
                    sFile = Path.GetTempFileName();
                    string sDll = Path.Combine(Path.GetDirectoryName(sProject), "bin", "Debug", "net10.0", "NHMarket.dll");
                    server = Dotnet("\"" + sDll + "\" " + iPort + " \"" + sFile + "\" " + Process.GetCurrentProcess().Id);
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (InvalidOperationException) { } };
                    WaitPort(iPort, "stubs/NHMarket");
                    return sFile;
                }
            }

            static Process Dotnet(string sArgs)
            {
                return Process.Start(new ProcessStartInfo("dotnet", sArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            }
        }

        static void WaitPort(int iPort, string sWhat)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", iPort))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new InvalidOperationException(sWhat + " did not start on port " + iPort);
        }

        static string FindUp(string sRelPath)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                string sPath = Path.Combine(dir.FullName, sRelPath);
                if (File.Exists(sPath))
                {
                    return sPath;
                }
                dir = dir.Parent;
            }
            throw new FileNotFoundException(sRelPath);
        }
    }
}
