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
            // The account's settings row that the window's title reads (its transfer kind).
            EnsureTable("csCustSet", "CustID varchar(30) not null, MyShopID varchar(100) not null, MyShopKey varchar(100) not null,"
                + " MyShopUrlMain varchar(200) not null, MyShopUrlImg varchar(200) not null, MyCafeID varchar(100) not null,"
                + " MyCafeKey varchar(100) not null, MyCafeServiceType varchar(30) not null, MyCafeImgUrl varchar(200) not null,"
                + " TransKind varchar(30) not null, DeleteYes tinyint not null");
        }

        // ---------------------------------------------------------------- 상품보기: malls, products, files

        [Fact]
        public void MainTabMakesTheMallFilesOfTheCheckedMallsMergesAndUploadsThem()
        {
            Seed();
            string sFtpRoot = Ftp.EnsureStarted();
            string sMarketLog = Market.EnsureStarted();
            int iMarketLines = File.ReadAllLines(sMarketLog).Length;
            string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMainMall쇼핑몰보기_Click");
                ListView lvwMall = Get<ListView>(f, "lvwMainMall");
                Assert.Equal(new[] { MallA, MallB, MallC }, lvwMall.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
                Assert.True(File.Exists(sFolder + "NHMallV20_welra_" + MallC + "_US.txt"));

                // 정보내려받기 copies the checked malls' products into their NH tables, one mall a tick.
                Check(lvwMall, MallA, MallB);
                Click(f, "btnMainMall정보내려받기_Click");
                WaitFor(dlg, "2건의 쇼핑몰에 대한 상품정보가 정상적으로 다운로드 되었습니다.");
                Assert.Equal(2, Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US"));
                Assert.Equal(1, Scalar("select count(*) from [dbo].cgNHMain_" + MallB + "_US"));
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallC + "_US"));

                Click(f, "btnMain목록보기_Click");
                ListBox lst = Get<ListBox>(f, "lstMainProd");
                Assert.Equal(new[] { "1 : US : nhpa : " + lShoe + " : 81 : 8110 : 811010 : 81101010", "2 : US : nhpa : " + lBag + " : 82 : 8210 : 821010 : 82101010", "3 : US : nhpb : " + lCap + " : 81 : 8110 : 811010 : 81101010" },
                    lst.Items.Cast<object>().Select(o => o.ToString()).ToArray());

                // 몰별생성: each product is made again from its source, saved, registered with the NH
                // service and written to its mall's file, one product a tick.
                Click(f, "btnMain몰별생성_Click");
                WaitFor(dlg, "3건의 상품에 대한 몰별파일이 생성이 완료되었습니다.");
                Dictionary<string, string> row = Row("select ProdName, ProdPrice, ProdCateName1, ProdCateCode4, DevInfo, TransYes from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + lShoe);
                Assert.Equal("Brandy Alpha Shoe Red", row["ProdName"]);
                // 100 USD at 1300 won, margin 1.2 and 5000 delivery: 161000; NH price 161000 x 1.12 + 12500.
                Assert.Equal("192820.00", row["ProdPrice"]);
                Assert.Equal("신발", row["ProdCateName1"]);
                Assert.Equal("81101010", row["ProdCateCode4"]);
                Assert.Equal("1", row["TransYes"]);
                string[] asMarket = File.ReadAllLines(sMarketLog).Skip(iMarketLines).ToArray();
                Assert.Equal(3, asMarket.Length);
                Assert.Contains("MallID=nhpa&ProdInc=" + lBag + "&CateCode=NH820", asMarket[1]);

                Click(f, "btnMain자료생성_Click");
                Assert.Equal("모든 정보가 통합되었습니다.", dlg.Texts.Last());
                ListView lvwFile = Get<ListView>(f, "lvwMainFile");
                Assert.Contains(lvwFile.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "NHCustV20_welra.txt");
                Assert.True(File.Exists(sFolder + "NHCustV20_welra.txt"));

                Click(f, "btnMainNH에전송_Click");
                Assert.Equal("NH마켓에 파일이 정상적으로 전송되었습니다.", dlg.Texts.Last());
                foreach (string sMall in new[] { MallA, MallB })
                {
                    string sName = "NHMallV20_welra_" + sMall + "_US.txt";
                    Assert.Equal(File.ReadAllBytes(sFolder + sName), File.ReadAllBytes(Path.Combine(sFtpRoot, sName)));
                }
                Assert.False(File.Exists(Path.Combine(sFtpRoot, "NHMallV20_welra_" + MallC + "_US.txt")));
                NoErrors(dlg);
            }
        }

        /// <summary>
        /// 전송대기확인 lists the files that NH에전송 would send: the account's non-empty mall files,
        /// with no gap for an empty one, and neither another account's file nor the merged file.
        /// </summary>
        [Fact]
        public void WaitListShowsTheAccountsNonEmptyMallFilesWithoutGaps()
        {
            string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
            if (Directory.Exists(sFolder))
            {
                Directory.Delete(sFolder, true);
            }
            Directory.CreateDirectory(sFolder);
            File.WriteAllText(sFolder + "NHMallV20_welra_x1_US.txt", "{\"a\":1}");
            File.WriteAllText(sFolder + "NHMallV20_welra_x2_US.txt", "");
            File.WriteAllText(sFolder + "NHMallV20_welra_x3_US.txt", "{\"b\":2}");
            File.WriteAllText(sFolder + "NHMallV20_other_x4_US.txt", "{\"c\":3}");
            File.WriteAllText(sFolder + "NHCustV20_welra.txt", "{\"a\":1}");

            string[] asFname = new string[3000];
            new cscPelreBexData_Main_FileListMall().GetTransFileList(sFolder, ref asFname);
            Assert.Equal(new[] { "NHMallV20_welra_x1_US.txt", "NHMallV20_welra_x3_US.txt" }, asFname.TakeWhile(n => n != null).OrderBy(n => n).ToArray());

            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMain전송대기내역_Click");
                string sText = Get<RichTextBox>(f, "richMain").Text;
                Assert.Contains("NHMallV20_welra_x1_US.txt", sText);
                Assert.Contains("NHMallV20_welra_x3_US.txt", sText);
                Assert.DoesNotContain("x2_US", sText);
                Assert.DoesNotContain("x4_US", sText);
                Assert.Contains("전송대기 : 2건", sText);
                Assert.Empty(dlg.Texts);
            }
        }

        [Fact]
        public void NotepadShowsTheMadeData()
        {
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Get<RichTextBox>(f, "richMain").Text = "{\"prod_name\":\"Alpha Shoe\"}";
                Click(f, "btnMainJson메모장_Click");
                Form pad = Application.OpenForms.Cast<Form>().Single(o => o.Text.EndsWith("메모장"));
                Assert.Equal("{\"prod_name\":\"Alpha Shoe\"}", pad.Controls.OfType<TextBox>().Single().Text);
                pad.Close();
            }
        }

        [Fact]
        public void NHAllTableIsMadeWithItsIndexes()
        {
            Exec("if exists (select name from sysobjects where name = 'csNHAll') drop table [dbo].[csNHAll]");
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMainNHAll테이블생성_Click");
                Assert.Equal(new[] { "NHAll 테이블이 정상적으로 생성되었습니다." }, dlg.Texts);
            }
            Assert.Equal(1, Scalar("select count(*) from sysobjects where xtype = 'U' and name = 'csNHAll'"));
            Assert.Equal(3, Scalar("select count(*) from sysindexes i inner join sysobjects o on i.id = o.id where o.name = 'csNHAll' and i.name like 'ix_csNHAll_%'"));
        }

        /// <summary>
        /// 중단하기 (download), 생성중단 and 전송중단 (the mall-file pass) stop their timer before its
        /// next tick: nothing more is downloaded or made.
        /// </summary>
        [Theory]
        [InlineData("btnMainMall정보내려받기_Click", "btnMainMall정보내려받기중단하기_Click", "tmrMallDown", "정보내려받기가 정상적으로 중단되었습니다.")]
        [InlineData("btnMain몰별생성_Click", "btnMain생성중단_Click", "tmrMain", "몰별 생성이 중단되었습니다.")]
        [InlineData("btnMain몰별생성_Click", "btnMain전송중단_Click", "tmrMain", "전송이 중단되었습니다.")]
        public void StopEndsTheRunBeforeItsNextTick(string sStart, string sStop, string sTimer, string sMsg)
        {
            Seed();
            Download(MallA);
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMainMall쇼핑몰보기_Click");
                Check(Get<ListView>(f, "lvwMainMall"), MallB);
                Click(f, "btnMain목록보기_Click");
                Check(Get<ListView>(f, "lvwMainMall"), MallA);
                Click(f, "btnMain목록보기_Click");
                int iDialogs = dlg.Texts.Count;

                Invoke(f, sStart);
                Assert.True(Get<System.Windows.Forms.Timer>(f, sTimer).Enabled);
                Invoke(f, sStop);
                Assert.False(Get<System.Windows.Forms.Timer>(f, sTimer).Enabled);
                Pump(300);
                Assert.Equal(sMsg, dlg.Texts.Last());
                Assert.Equal(iDialogs + 2, dlg.Texts.Count);
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US where TransYes = 1"));
                Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallB + "_US"));
            }
        }

        [Fact]
        public void MallDeleteEmptiesTheNHTablesOfTheCheckedMallsOnly()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMainMall쇼핑몰보기_Click");
                Check(Get<ListView>(f, "lvwMainMall"), MallA);
                Click(f, "btnMainMall몰별삭제_Click");
                Assert.Equal("1건의 쇼핑몰의 전송 정보가 정상적으로 삭제 되었습니다.", dlg.Texts.Last());
                Assert.Equal(4, dlg.Texts.Count);
                NoErrors(dlg);
            }
            Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US"));
            Assert.Equal(1, Scalar("select count(*) from [dbo].cgNHMain_" + MallB + "_US"));
        }

        // ---------------------------------------------------------------- 정보확인 and 전송내역

        [Fact]
        public void NHDBTabListsTheMallsRowsAndOneRowInFull()
        {
            Seed();
            Download(MallA);
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnNHDBMall쇼핑몰보기_Click");
                ListView lvwMall = Get<ListView>(f, "lvwNHDBMall");
                ListViewItem lviA = lvwMall.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == MallA);
                Assert.Equal("2", lviA.SubItems[3].Text);
                Select(lviA);
                Click(f, "lvwNHDBMall_Click");
                Assert.Equal("US", Get<Label>(f, "lblNHDBMallKind").Text);

                Click(f, "btnNHDB목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwNHDB");
                Assert.Equal(new[] { lBag.ToString(), lShoe.ToString() }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray());
                Assert.Equal("Alpha Shoe", lvw.Items[1].SubItems[15].Text);
                Select(lvw.Items[1]);
                Click(f, "lvwNHDB_Click");
                string sText = Get<RichTextBox>(f, "richNHDBDataTxt").Text;
                NoErrors(dlg);
                Assert.Contains("ProdInc : " + lShoe, sText);
                Assert.Contains("ProdName : Alpha Shoe", sText);
                NoErrors(dlg);
            }
        }

        [Fact]
        public void MallLogListsTheAccountsTransfers()
        {
            NewTable("csLogTrans_NHCustMall", "Linc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null,"
                + " CntP int not null, CntCopy int not null, NHSumVer int not null, CreateDate8 char(8) not null, CreateDate smalldatetime null, CreateOper varchar(12) not null");
            Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('welra', 'US', 'nhpb', 7, 1, 3, '20261201', 'md01')");
            Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('welra', 'US', 'nhpa', 12, 2, 3, '20261201', 'md01')");
            Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('other', 'US', 'nhpc', 5, 0, 3, '20261201', 'md01')");
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnMallLog목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwMallLog");
                Assert.Equal(new[] { "nhpa|12|2", "nhpb|7|1" }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[4].Text).ToArray());
                Assert.Empty(dlg.Texts);
            }
        }

        // ---------------------------------------------------------------- 몰별상품보호

        /// <summary>
        /// The protected-mall list makes a row for every mall; 전체체크/전체해제 set every flag, and
        /// 저장하기 writes the flags to the checked malls only: an unchecked mall keeps its own.
        /// </summary>
        [Fact]
        public void ProtectedMallSaveWritesTheCheckedMallsAndSkipsTheOthers()
        {
            Seed();
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnPelreBexProtMall목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwPelreBexProtMall");
                Assert.Equal(new[] { MallA, MallB, MallC }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).Where(s => s.StartsWith("nhp")).ToArray());

                Click(f, "btnPelreBexProtMall전체체크_Click");
                Assert.True(Get<CheckBox>(f, "chkPelreBexProtMallSiteTransPrice").Checked);
                Click(f, "btnPelreBexProtMall전체해제_Click");
                Assert.False(Get<CheckBox>(f, "chkPelreBexProtMallProdName").Checked);

                Get<CheckBox>(f, "chkPelreBexProtMallProdName").Checked = true;
                Get<CheckBox>(f, "chkPelreBexProtMallProdPrice").Checked = true;
                Check(lvw, MallB);
                Click(f, "btnPelreBexProtMall저장하기_Click");
                NoErrors(dlg);

                ListViewItem lviB = lvw.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == MallB);
                Select(lviB);
                Click(f, "btnPelreBexProtMall전체해제_Click");
                Click(f, "lvwPelreBexProtMall_SelectedIndexChanged");
                Assert.True(Get<CheckBox>(f, "chkPelreBexProtMallProdName").Checked);
                Assert.False(Get<CheckBox>(f, "chkPelreBexProtMallProdBrand").Checked);
            }
            Assert.Equal("1|1|0", string.Join("|", Row("select ProdName, ProdPrice, ProdBrand from [dbo].cgNHProtMall where MallID = '" + MallB + "'").Values));
            Assert.Equal("0|0|0", string.Join("|", Row("select ProdName, ProdPrice, ProdBrand from [dbo].cgNHProtMall where MallID = '" + MallA + "'").Values));
        }

        // ---------------------------------------------------------------- 상품관리

        [Fact]
        public void ManageTabListsTheMallsProductsAndDeletesTheChecked()
        {
            Seed();
            Download(MallA);
            Exec("update [dbo].cgNHMain_" + MallA + "_US set ImgYesP = 1, ImgYesC = 1");
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnPelreBexManage쇼핑몰보기_Click");
                ListView lvwMall = Get<ListView>(f, "lvwPelreBexManage");
                Assert.Equal(new[] { MallA + "|2" }, lvwMall.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToArray());
                Check(lvwMall, MallA);
                Click(f, "btnPelreBexManageMain목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwPelreBexManageMain");
                Assert.Equal(new[] { lBag.ToString(), lShoe.ToString() }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());

                lvw.Items[0].Checked = true;
                Click(f, "btnPelreBexManageMain삭제_Click");
                Assert.Equal("1개의 상품이 삭제되었습니다.", Get<Label>(f, "lblPelreBexManageMsg").Text);
                Assert.Equal(new[] { lShoe.ToString() }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());
                NoErrors(dlg);
            }
            Assert.Equal(0, Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + lBag));
        }

        // ---------------------------------------------------------------- 배송비관리

        /// <summary>
        /// 분류별 배송비: listing gives every category a fee row of 0 once (a second listing adds
        /// none), and saving a selected row writes its fee.
        /// </summary>
        [Fact]
        public void CategoryFeeListGivesEachCategoryOneRowAndSavesTheSelectedFee()
        {
            Seed();
            NewTable("cgNHDeliFeeCate", "Cinc int identity(1,1) not null, CustID varchar(30) not null, Ccode1 varchar(30) not null, Ccode2 varchar(30) not null,"
                + " Ccode3 varchar(30) not null, Ccode4 varchar(30) not null, DeliFee decimal(9,2) not null" + Stamp);
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Click(f, "btnNHDeliFeeCate목록보기_Click");
                Click(f, "btnNHDeliFeeCate목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwNHDeliFeeCate");
                ListViewItem lvi = lvw.Items.Cast<ListViewItem>().Single(i => i.SubItems[6].Text == "82");
                Assert.Equal("가방|0.00", lvi.SubItems[2].Text + "|" + lvi.SubItems[10].Text);
                Assert.Equal(1, Scalar("select count(*) from [dbo].cgNHDeliFeeCate where Ccode1 = '82'"));

                Select(lvi);
                Click(f, "lvwNHDeliFeeCate_Click");
                Assert.Equal(lvi.SubItems[1].Text, Get<Label>(f, "lblNHDeliFeeCateCinc").Text);
                Get<TextBox>(f, "txtlblNHDeliFeeCateDeliFee").Text = "3000";
                Click(f, "btnNHDeliFeeCate저장하기_Click");
                Assert.Equal("입력하신 항목이 정상적으로 저장되었습니다.", Get<Label>(f, "lblNHDeliFeeCateMsg").Text);
                NoErrors(dlg);
            }
            Assert.Equal(3000, Scalar("select DeliFee from [dbo].cgNHDeliFeeCate where Ccode1 = '82'"));
            Assert.Equal(0, Scalar("select DeliFee from [dbo].cgNHDeliFeeCate where Ccode1 = '81'"));
        }

        /// <summary>
        /// 중량별 배송비: a new band ("준비") is inserted; a listed band gets only its fee changed,
        /// its weights stay; a fee that is not a number is refused before anything is saved.
        /// </summary>
        [Fact]
        public void WeightFeeInsertsANewBandAndChangesOnlyTheFeeOfAListedOne()
        {
            NewTable("cgNHDeliFeeWeight", "Winc int identity(1,1) not null, CustID varchar(30) not null, WeightS decimal(7,2) not null, WeightE decimal(7,2) not null,"
                + " DeliFee decimal(9,2) not null" + Stamp);
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Get<TextBox>(f, "txtNHDeliFeeWeightWeightS").Text = "0";
                Get<TextBox>(f, "txtNHDeliFeeWeightWeightE").Text = "5";
                Get<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4000";
                Click(f, "btnNHDeliFeeWeight저장하기_Click");
                Click(f, "btnNHDeliFeeWeight목록보기_Click");
                ListView lvw = Get<ListView>(f, "lvwNHDeliFeeWeight");
                Assert.Equal(new[] { "0.00|5.00|4000.00" }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[4].Text).ToArray());

                Get<Label>(f, "lblNHDeliFeeWeightWinc").Text = lvw.Items[0].SubItems[1].Text;
                Get<TextBox>(f, "txtNHDeliFeeWeightWeightE").Text = "9";
                Get<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4500";
                Click(f, "btnNHDeliFeeWeight저장하기_Click");
                Get<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4천원";
                Click(f, "btnNHDeliFeeWeight저장하기_Click");
                Assert.Equal(new[] { "배송비을 숫자형으로 입력해주세요" }, dlg.Texts);
                Click(f, "btnNHDeliFeeWeight목록보기_Click");
                Assert.Equal(new[] { "0.00|5.00|4500.00" }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[4].Text).ToArray());
            }
        }

        /// <summary>
        /// The NH price: the lowest option price times the fee rate plus the delivery fee; an
        /// option without a price field is left out.
        /// </summary>
        [Theory]
        [InlineData("Red|230|161000,Red|240|176600", 12500, 1.12, "192820")]
        [InlineData("a|b|Red|230|20000,Blue|240|10000", 0, 1.0, "10000")]
        [InlineData("Red|230|50000,|240/0", 12500, 1.12, "68500")]
        public void NHPriceIsTheLowestOptionWithFeeRateAndDeliveryFee(string sOptItemName, int iDeliFee, double dFeeRate, string sPrice)
        {
            string sPriceMin;
            new cscPelreBex_Main_Price().GetMinPrice(iDeliFee, dFeeRate, sOptItemName, out sPriceMin);
            Assert.Equal(sPrice, sPriceMin);
        }

        [Fact]
        public void DeliveryFeeAndFeeRateOfAnOrdinaryAccount()
        {
            int iDeliFee;
            double dFeeRate;
            new cscPelreBex_Main_Price_DeliFee_Setting().GetDeliFeeNH("US", MallA, out iDeliFee);
            new cscPelreBex_Main_Price_FeeRate_Setting().GetFeeRateNH(out dFeeRate);
            Assert.Equal(12500, iDeliFee);
            Assert.Equal(1.12, dFeeRate);
        }

        // ---------------------------------------------------------------- 환경설정

        /// <summary>
        /// 저장하기 keeps the four texts as one tagged row (the earlier text kept as a backup row),
        /// 초기화 clears the boxes and 불러오기 shows the saved texts again; the restricted words
        /// then hold a product back from the NH service.
        /// </summary>
        [Fact]
        public void ConfigSavesLoadsAndResetsTheRestrictedWordsAndNotice()
        {
            Seed();
            using (Dialogs dlg = new Dialogs())
            using (csfPelreBexData f = Open())
            {
                Get<RichTextBox>(f, "richConfigCopyrightPname").Text = "old";
                Click(f, "btnConfig저장하기_Click");
                Get<RichTextBox>(f, "richConfigCopyrightPname").Text = "replica\nGamma";
                Get<RichTextBox>(f, "richConfigCopyrightBrand").Text = "Fakeco";
                Get<RichTextBox>(f, "richConfigCopyrighStory").Text = "copy";
                Get<RichTextBox>(f, "richConfigNotice").Text = "배송 안내";
                Click(f, "btnConfig저장하기_Click");
                Click(f, "btnConfig초기화_Click");
                Assert.Equal("", Get<RichTextBox>(f, "richConfigCopyrightBrand").Text);
                Click(f, "btnConfig불러오기_Click");
                Assert.Equal("replica\nGamma", Get<RichTextBox>(f, "richConfigCopyrightPname").Text);
                Assert.Equal("Fakeco", Get<RichTextBox>(f, "richConfigCopyrightBrand").Text);
                Assert.Equal("copy", Get<RichTextBox>(f, "richConfigCopyrighStory").Text);
                Assert.Equal("배송 안내", Get<RichTextBox>(f, "richConfigNotice").Text);
                NoErrors(dlg);
            }
            Assert.Equal(2, Scalar("select count(*) from [dbo].cgNHConfig"));

            bool bCopyYes;
            string sCopyMsg;
            new cscPelreBex_Copy_Main().GetCopyInfo("US", MallB, lCap.ToString(), "Gamma Cap", "Capco", "Story", "CP-1", out bCopyYes, out sCopyMsg);
            Assert.True(bCopyYes);
            Assert.Equal("제한어:Gamma (nhpb_US)", sCopyMsg);
            new cscPelreBex_Copy_Main().GetCopyInfo("US", MallA, lShoe.ToString(), "Alpha Shoe", "Brandy", "Story", "SH-1", out bCopyYes, out sCopyMsg);
            Assert.False(bCopyYes);
        }

        // ---------------------------------------------------------------- the window

        static csfPelreBexData Open()
        {
            csfPelreBexData f = new csfPelreBexData();
            f.Show();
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

        /// <summary>A handler run without letting the window's timers tick after it.</summary>
        static void Invoke(Form f, string sHandler)
        {
            f.GetType().GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        static void Pump(int iMs)
        {
            DateTime until = DateTime.Now.AddMilliseconds(iMs);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Selects the one row, as a click on it does.</summary>
        static void Select(ListViewItem lvi)
        {
            IntPtr hList = lvi.ListView.Handle;
            lvi.ListView.SelectedItems.Clear();
            lvi.Selected = true;
            Assert.Equal(1, lvi.ListView.SelectedItems.Count);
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

        /// <summary>The date and operator columns that every settings table ends with.</summary>
        const string Stamp = ", CreateDate8 char(8) not null default '', CreateDate smalldatetime null, CreateOper varchar(12) not null default '',"
            + " ModifyDate8 char(8) not null default '', ModifyDate smalldatetime null, ModifyOper varchar(12) not null default ''";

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
                        + " TransDate8 char(8) default '', TransDate smalldatetime null, TransOper varchar(12) default ''");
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
                // The shared tables as the start makes them; the rows of these malls only.
                TestDb.Start();
                foreach (string sMall in new[] { MallA, MallB, MallC })
                {
                    Exec("delete from [dbo].cgQueryMall where MallID = '" + sMall + "'");
                    Exec("delete from [dbo].cgAddMall where MallID = '" + sMall + "'");
                    Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID, CreateDate8, CreateDate, CreateOper) values ('welra', 'US', '" + sMall + "', '20260101', getdate(), 'test')");
                    Exec("insert [dbo].cgAddMall (CustID, MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes, Add4Yes, Add5Yes) values ('welra', 'US', '" + sMall + "', 1, 0, 0, 0, 0, 0)");
                }
                // The category names and NH category codes of categories 81 and 82.
                Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('81', '82')");
                Exec("insert [dbo].vwcgPriceCate (CustID, Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('welra', '81', '8110', '811010', '81101010', N'신발', N'운동화', N'러닝', N'남성')");
                Exec("insert [dbo].vwcgPriceCate (CustID, Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('welra', '82', '8210', '821010', '82101010', N'가방', N'백팩', N'소형', N'공용')");
                EnsureTable("cgConfigCateCode", "Cinc int identity(1,1) not null, CustID varchar(30) not null, Ccode1 varchar(30) not null, Ccode2 varchar(30) not null, CateCode1 varchar(30) not null,"
                    + " CreateDate8 char(8) not null default '', CreateDate smalldatetime null, CreateOper varchar(12) not null default '', ModifyDate8 char(8) not null default '', ModifyDate smalldatetime null, ModifyOper varchar(12) not null default ''");
                Exec("delete from [dbo].cgConfigCateCode where Ccode1 in ('81', '82')");
                Exec("insert [dbo].cgConfigCateCode (CustID, Ccode1, Ccode2, CateCode1) values ('welra', '81', '8110', 'NH810')");
                Exec("insert [dbo].cgConfigCateCode (CustID, Ccode1, Ccode2, CateCode1) values ('welra', '82', '8210', 'NH820')");
                // The tables that the price correction, the option codes and the transfer kind
                // read, empty: no per-product rate, shipping band or option code applies.
                EnsureTable("cgPriceProd", "ProdInc bigint not null, CustID varchar(30) not null, Prate decimal(7,3) not null" + Stamp);
                EnsureTable("cgPriceProdWeight", "ProdInc bigint not null, CustID varchar(30) not null, DeliFee decimal(10,2) not null" + Stamp);
                EnsureTable("cgPriceShipping", "Sinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, PriceS decimal(13,2) not null, PriceE decimal(13,2) not null, Shipping decimal(10,2) not null, Trate decimal(7,3) not null" + Stamp);
                EnsureTable("cgPriceProfitM", "Pinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, KpriceS decimal(13,2) not null, KpriceE decimal(13,2) not null, Profit decimal(10,2) not null, Prate decimal(7,3) not null" + Stamp);
                EnsureTable("cgPriceResultDetail", "Rinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null, SpriceS decimal(13,2) not null, SpriceE decimal(13,2) not null, AddValue decimal(10,2) not null, RateValue decimal(7,3) not null" + Stamp);
                EnsureTable("cgPriceMallErate", "MallKind varchar(10) not null, MallID varchar(30) not null, Erate decimal(10,2) not null");
                foreach (string sOptCode in new[] { "cgOptCode", "cgOptCode3", "cgOptCode4" })
                {
                    EnsureTable(sOptCode, "Okind varchar(10), MallKind varchar(10), MallID varchar(30), Ccode1 varchar(30), Ccode2 varchar(30), Ccode3 varchar(30), Ccode4 varchar(30), OptTxt nvarchar(200), OptTxtCode nvarchar(200)");
                }
                // The protection flags of each mall (cscMakeTable_NHProtMall, with the category and
                // linkage flags that cscPelreBex_ProtMall also reads and writes).
                StringBuilder sbProt = new StringBuilder("Pinc int identity(1,1) not null, CustID varchar(30) not null, MallKind varchar(10) not null, MallID varchar(30) not null");
                foreach (string sFlag in new[] { "ProdName", "ProdNameOrg", "ProdBrand", "ProdPriceType", "ProdWeight", "ProdPrice", "ProdPriceOrg", "SupplyPriceOrg",
                    "ProdSupplyPrice", "ProdSupplyPriceOrg", "ProdImgLink", "ProductID", "ProdCategory", "ProdCotents", "ProdOptName", "ProdOpt", "SendProdCode",
                    "DevInfo1", "DevInfo2", "Stock", "ProdLinkageCate", "ProdCateName1", "ProdCateName2", "ProdCateName3", "ProdCateName4", "ProdCateCode1",
                    "ProdCateCode2", "ProdCateCode3", "ProdCateCode4", "ProdCondition", "ProdOrigin", "ProdDealrID", "ProdLinkageID", "ProdOptType", "SiteTransPrice" })
                {
                    sbProt.Append(", " + sFlag + " tinyint not null");
                }
                NewTable("cgNHProtMall", sbProt.ToString() + Stamp);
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
            + " TransDate8 char(8) default '', TransDate smalldatetime null, TransOper varchar(12) default '',"
            + " CreateDate8 char(8) default '', CreateDate smalldatetime null, CreateOper varchar(12) default '',"
            + " ModifyDate8 char(8) default '', ModifyDate smalldatetime null, ModifyOper varchar(12) default ''";

        static long AddProd(string sMall, string sPname, string sBrand, string sSku, string sLprice, string sSprice, string sCcode1)
        {
            string sT = "_" + sMall + "_US";
            Exec("insert [dbo].cgProdMain" + sT + " (CustID, ProdKind, MallKind, MallID, PnameP, PnameD, SkuP, SkuP1, SkuD, SkuD1, PurlP, PurlD, PimgP, PimgD, LogoImg,"
               + " Brand, BrandID, Nation, Maker, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4, Ctxt1, Ctxt2, Ctxt3, Ctxt4, DetailYes, MappingYes, TransYes, Stock, ViewYes, CreateDate8, TransDate)"
               + " values ('welra', 'PROD', 'US', '" + sMall + "', '" + sPname + "', '" + sPname + "', '" + sSku + "', '', '" + sSku + "', '', 'http://mall.example/" + sSku + "',"
               + " 'http://mall.example/" + sSku + "', 'http://mall.example/" + sSku + ".jpg', 'http://mall.example/" + sSku + "_d.jpg', '', '" + sBrand + "', '" + sBrand + "', 'USA', '" + sBrand + "',"
               + " " + sLprice + ", " + sSprice + ", '" + sCcode1 + "', '" + sCcode1 + "10', '" + sCcode1 + "1010', '" + sCcode1 + "101010',"
               + " 'C1', 'C2', 'C3', 'C4', 1, 1, 1, 1, 1, '20260101', getdate())");
            long lProdInc = Scalar("select max(ProdInc) from [dbo].cgProdMain" + sT);
            Exec("insert [dbo].cgPriceMain" + sT + " (ProdInc, CustID, MallKind, MallID, Lprice, Sprice, Lrprice, Srprice, CExchangeRate, CWeight, DeliveryFee, Drate, Krate, Prate)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', " + sLprice + ", " + sSprice + ", " + sLprice + "000, " + sSprice + "000, 1300, 1.5, 5000, 1, 1, 1.2)");
            Exec("insert [dbo].cgStoryMain" + sT + " (ProdInc, Story) values (" + lProdInc + ", 'Story of " + sPname + "')");
            Exec("insert [dbo].cgStillMain" + sT + " (ProdInc, Still, ViewYes, DeleteYes) values (" + lProdInc + ", 'http://mall.example/" + sSku + "_still.jpg', 1, 0)");
            return lProdInc;
        }

        /// <summary>정보내려받기 of one mall, as the download timer runs it.</summary>
        static void Download(string sMall)
        {
            new cscPelreBexData_Main_MallDown().SaveMallDown("US", sMall);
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
