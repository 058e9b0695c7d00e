using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraLix.cscMakeTable;
using WelraLix.cscPelreBex;
using WelraLix.cscPelreBexData;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfPelreBexData, the NH data window, run through its own handlers on three malls of kind US
    /// (nhpa: a shoe in Red 230/240 and a bag; nhpb: a cap; nhpc: a mall that stays unchecked),
    /// then the rules the jobs rest on. Database tests: the tables as the start makes them; the NH
    /// product service is stubs/NHMarket, the FTP server a vsftpd started here.
    /// </summary>
    public class PelreBexDataTests
    {
        const string MallA = "nhpa";
        const string MallB = "nhpb";
        const string MallC = "nhpc";
        const long Shoe = 1, Bag = 2, Cap = 3;

        static readonly object gate = new object();

        // ---------------------------------------------------------------- 상품보기: malls, products, files

        [Fact]
        public void MainTabMakesTheMallFilesOfTheCheckedMallsMergesAndUploadsThem()
        {
            Seed();
            string sFtpRoot = Ftp.EnsureStarted();
            string sMarketLog = StandIns.Start("NHMarket", new Uri(ConfigurationManager.AppSettings["NHProdMainUrl"]).Port);
            int iMarketLines = File.ReadAllLines(sMarketLog).Length;
            string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfPelreBexData f = Open())
            {
                Invoke(f, "btnMainMall쇼핑몰보기_Click");
                ListView lvwMall = Field<ListView>(f, "lvwMainMall");
                Assert.Equal(new[] { MallA, MallB, MallC }, Rows(lvwMall, 2).Where(s => s.StartsWith("nhp")).ToArray());
                Assert.True(File.Exists(sFolder + "NHMallV20_welra_" + MallC + "_US.txt"));

                // 정보내려받기 copies the checked malls' products into their NH tables, one mall a tick.
                Check(lvwMall, MallA, MallB);
                Invoke(f, "btnMainMall정보내려받기_Click");
                WaitFor(dlg, "2건의 쇼핑몰에 대한 상품정보가 정상적으로 다운로드 되었습니다.");
                Assert.Equal(2, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US"));
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallC + "_US"));

                Invoke(f, "btnMain목록보기_Click");
                ListBox lst = Field<ListBox>(f, "lstMainProd");
                Assert.Equal(new[] { "1 : US : nhpa : 1 : 81 : 8110 : 811010 : 81101010", "2 : US : nhpa : 2 : 81 : 8110 : 811010 : 81101010", "3 : US : nhpb : 3 : 81 : 8110 : 811010 : 81101010" },
                    lst.Items.Cast<object>().Select(o => o.ToString()).ToArray());

                // 몰별생성: each product is made again from its source, saved, registered with the NH
                // service and written to its mall's file as one line, one product a tick.
                Invoke(f, "btnMain몰별생성_Click");
                WaitFor(dlg, "3건의 상품에 대한 몰별파일이 생성이 완료되었습니다.");
                Assert.Equal("Brandy Alpha Shoe Red|192820.00|1", string.Join("|", TestDb.Row("select ProdName, ProdPrice, TransYes from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + Shoe).Values));
                Assert.Equal(3, File.ReadAllLines(sMarketLog).Length - iMarketLines);
                string[] asA = Lines(sFolder + "NHMallV20_welra_" + MallA + "_US.txt");
                Assert.Equal(2, asA.Length);
                Assert.Contains("\"prod_inc\":\"1\",\"prod_id\":\"jm_welra_1\"", asA[0]);
                Assert.Contains("\"prod_name\":\"BrandyAlphaShoeRed\"", asA[0]);
                Assert.Contains("\"prod_price\":192820", asA[0]);
                // Each option as colour|size/price difference, in the table and in the file.
                Assert.Equal("Red|230/0,Red|240/0", TestDb.Value("select ProdOptItemName from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + Shoe));
                Assert.Contains("\"prod_opt\":\"Red|230/0,Red|240/0\"", asA[0]);
                Assert.Contains("StoryofSH-1", asA[0]);
                Assert.Contains("\"prod_name\":\"BrandyBetaBagBlack\"", asA[1]);
                Assert.Single(Lines(sFolder + "NHMallV20_welra_" + MallB + "_US.txt"), s => s.Contains("\"prod_name\":\"BrandyGammaCapWhite\""));

                // The preview of a row shows its data, without error.
                lst.SelectedIndex = 2;
                Assert.StartsWith("{\"cust_id\":\"welra\",\"mall_id\":\"nhpb_US\",\"prod_inc\":\"3\"", Field<RichTextBox>(f, "richMain").Text);
                Assert.Contains("데이터 오류 여부 : 정상", Field<RichTextBox>(f, "richMain").Text);

                Invoke(f, "btnMain자료생성_Click");
                Assert.Equal("모든 정보가 통합되었습니다.", dlg.Texts.Last());
                Assert.Equal(3, Lines(sFolder + "NHCustV20_welra.txt").Length);

                Invoke(f, "btnMainNH에전송_Click");
                Assert.Equal("NH마켓에 파일이 정상적으로 전송되었습니다.", dlg.Texts.Last());
                Assert.Equal(asA, Lines(Path.Combine(sFtpRoot, "NHMallV20_welra_" + MallA + "_US.txt")));
                Assert.False(File.Exists(Path.Combine(sFtpRoot, "NHMallV20_welra_" + MallC + "_US.txt")));
                NoErrors(dlg);
            }
        }

        /// <summary>
        /// A product that has no row in its mall's NH table fails the checks: empty options and
        /// contents, counted once.
        /// </summary>
        [Fact]
        public void ProductDataOfAProductWithoutItsRowFailsTheChecks()
        {
            Seed();
            int iErrCnt = 4;
            bool bValid;
            string sMsg;
            string sJson = new cscPelreBexData_Prod_DataJson().GetProdMain("Json", "PROD", "US", MallA, "99", 1, ref iErrCnt, out bValid, out sMsg);
            Assert.Equal("", sJson);
            Assert.False(bValid);
            Assert.Equal(5, iErrCnt);
            Assert.Contains("sProdOpt : :빈칸", sMsg);
            Assert.Contains("상품코드:99", sMsg);
        }

        /// <summary>
        /// A product whose row or price row cannot be read is not passed on: nothing is posted to
        /// NH, its NH row keeps its name, and the error is counted.
        /// </summary>
        [Theory]
        [InlineData("cgProdMain")]
        [InlineData("cgPriceMain")]
        public void ProductThatCannotBeReadIsNotSent(string sTable)
        {
            Seed();
            Download(MallA);
            string sMarketLog = StandIns.Start("NHMarket", new Uri(ConfigurationManager.AppSettings["NHProdMainUrl"]).Port);
            int iMarketLines = File.ReadAllLines(sMarketLog).Length;
            TestDb.Exec("delete from [dbo]." + sTable + "_" + MallA + "_US where ProdInc = " + Shoe);
            int iErrCnt = 0;
            string sList = null, sQuery = null;
            DialogAnswer.Quiet(() => new cscPelreBex_Trans().TransProdPostNH("0", "F", "US", MallA, Shoe.ToString(), "", "", "", "", "", "", "", "", true, false, false, false, true, out sList, out sQuery, ref iErrCnt));
            Assert.Equal(iMarketLines, File.ReadAllLines(sMarketLog).Length);
            Assert.Equal("Alpha Shoe", TestDb.Value("select ProdName from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + Shoe));
            Assert.Equal(1, iErrCnt);
        }

        /// <summary>
        /// 전송대기확인 lists the files that NH에전송 would send: the account's non-empty mall files,
        /// with no gap for an empty one, and neither another account's file nor the merged file.
        /// </summary>
        [Fact]
        public void WaitListShowsTheAccountsNonEmptyMallFilesWithoutGaps()
        {
            TestDb.Start();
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

            using (csfPelreBexData f = Open())
            {
                Call(f, "btnMain전송대기내역_Click");
                string sText = Field<RichTextBox>(f, "richMain").Text;
                Assert.Contains("NHMallV20_welra_x1_US.txt", sText);
                Assert.Contains("NHMallV20_welra_x3_US.txt", sText);
                Assert.DoesNotContain("x2_US", sText);
                Assert.DoesNotContain("x4_US", sText);
                Assert.Contains("전송대기 : 2건", sText);
            }
        }

        [Fact]
        public void NotepadShowsTheMadeData()
        {
            TestDb.Start();
            using (csfPelreBexData f = Open())
            {
                Field<RichTextBox>(f, "richMain").Text = "{\"prod_name\":\"Alpha Shoe\"}";
                Call(f, "btnMainJson메모장_Click");
                Form pad = Application.OpenForms.Cast<Form>().Single(o => o.Text.EndsWith("메모장"));
                Assert.Equal("{\"prod_name\":\"Alpha Shoe\"}", pad.Controls.OfType<TextBox>().Single().Text);
                pad.Close();
            }
        }

        [Fact]
        public void NHAllTableIsMadeWithItsIndexes()
        {
            TestDb.Start();
            TestDb.Exec("if exists (select name from sysobjects where name = 'csNHAll') drop table [dbo].[csNHAll]");
            using (csfPelreBexData f = Open())
            {
                Assert.Equal(new[] { "NHAll 테이블이 정상적으로 생성되었습니다." }, Said(f, "btnMainNHAll테이블생성_Click"));
            }
            Assert.Equal(1, TestDb.Scalar("select count(*) from sysobjects where xtype = 'U' and name = 'csNHAll'"));
            Assert.Equal(3, TestDb.Scalar("select count(*) from sysindexes i inner join sysobjects o on i.id = o.id where o.name = 'csNHAll' and i.name like 'ix_csNHAll_%'"));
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
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfPelreBexData f = Open())
            {
                Invoke(f, "btnMainMall쇼핑몰보기_Click");
                Check(Field<ListView>(f, "lvwMainMall"), MallB);
                Invoke(f, "btnMain목록보기_Click");
                Check(Field<ListView>(f, "lvwMainMall"), MallA);
                Invoke(f, "btnMain목록보기_Click");
                int iDialogs = dlg.Texts.Count;

                Invoke(f, sStart);
                Assert.True(Field<Timer>(f, sTimer).Enabled);
                Invoke(f, sStop);
                Assert.False(Field<Timer>(f, sTimer).Enabled);
                DialogAnswer.PumpUntil(() => false, 1);
                Assert.Equal(sMsg, dlg.Texts.Last());
                Assert.Equal(iDialogs + 2, dlg.Texts.Count);
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US where TransYes = 1"));
                Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallB + "_US"));
            }
        }

        [Fact]
        public void MallDeleteEmptiesTheNHTablesOfTheCheckedMallsOnly()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            using (DialogAnswer dlg = new DialogAnswer())
            using (csfPelreBexData f = Open())
            {
                Invoke(f, "btnMainMall쇼핑몰보기_Click");
                Check(Field<ListView>(f, "lvwMainMall"), MallA);
                Invoke(f, "btnMainMall몰별삭제_Click");
                Assert.Equal("1건의 쇼핑몰의 전송 정보가 정상적으로 삭제 되었습니다.", dlg.Texts.Last());
                Assert.Equal(4, dlg.Texts.Count);
                NoErrors(dlg);
            }
            Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US"));
            Assert.Equal(1, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallB + "_US"));
        }

        /// <summary>완료수 is each listed mall's count of NH rows with ImgYesP, ImgYesC and Stock 1.</summary>
        [Fact]
        public void MallListCountsEachMallsReadyRows()
        {
            Seed();
            Download(MallA);
            Download(MallB);
            TestDb.Exec("update [dbo].cgNHMain_" + MallA + "_US set ImgYesP = 1, ImgYesC = 1 where ProdInc = " + Shoe);
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnMainMall쇼핑몰보기_Click");
                Assert.Equal(new[] { MallA + "|2|1", MallB + "|1|0", MallC + "|0|0" }, Rows(Field<ListView>(f, "lvwMainMall"), 2, 4, 5).Where(s => s.StartsWith("nhp")).ToArray());
            }
        }

        // ---------------------------------------------------------------- 정보확인 and 전송내역

        [Fact]
        public void NHDBTabListsTheMallsRowsAndOneRowInFull()
        {
            Seed();
            Download(MallA);
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnNHDBMall쇼핑몰보기_Click");
                ListView lvwMall = Field<ListView>(f, "lvwNHDBMall");
                ListViewItem lviA = lvwMall.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == MallA);
                Assert.Equal("2", lviA.SubItems[3].Text);
                Select(lviA);
                Call(f, "lvwNHDBMall_Click");
                Assert.Equal("US", Field<Label>(f, "lblNHDBMallKind").Text);

                Call(f, "btnNHDB목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwNHDB");
                Assert.Equal(new[] { Bag + "|Beta Bag", Shoe + "|Alpha Shoe" }, Rows(lvw, 3, 15));
                Select(lvw.Items[1]);
                Call(f, "lvwNHDB_Click");
                string sText = Field<RichTextBox>(f, "richNHDBDataTxt").Text;
                Assert.Contains("ProdInc : " + Shoe, sText);
                Assert.Contains("ProdName : Alpha Shoe", sText);
            }
        }

        [Fact]
        public void MallLogListsTheAccountsTransfers()
        {
            Tables();
            TestDb.Exec("delete from [dbo].csLogTrans_NHCustMall");
            TestDb.Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('welra', 'US', 'nhpb', 7, 1, 3, '20261201', 'md01')");
            TestDb.Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('welra', 'US', 'nhpa', 12, 2, 3, '20261201', 'md01')");
            TestDb.Exec("insert [dbo].csLogTrans_NHCustMall (CustID, MallKind, MallID, CntP, CntCopy, NHSumVer, CreateDate8, CreateOper) values ('other', 'US', 'nhpc', 5, 0, 3, '20261201', 'md01')");
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnMallLog목록보기_Click");
                Assert.Equal(new[] { "nhpa|12|2", "nhpb|7|1" }, Rows(Field<ListView>(f, "lvwMallLog"), 2, 3, 4));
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
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnPelreBexProtMall목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwPelreBexProtMall");
                Assert.Equal(new[] { MallA, MallB, MallC }, Rows(lvw, 2).Where(s => s.StartsWith("nhp")).ToArray());

                Call(f, "btnPelreBexProtMall전체체크_Click");
                Assert.True(Field<CheckBox>(f, "chkPelreBexProtMallSiteTransPrice").Checked);
                Call(f, "btnPelreBexProtMall전체해제_Click");
                Assert.False(Field<CheckBox>(f, "chkPelreBexProtMallProdName").Checked);

                Field<CheckBox>(f, "chkPelreBexProtMallProdName").Checked = true;
                Field<CheckBox>(f, "chkPelreBexProtMallProdPrice").Checked = true;
                Check(lvw, MallB);
                Call(f, "btnPelreBexProtMall저장하기_Click");

                Select(lvw.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == MallB));
                Call(f, "btnPelreBexProtMall전체해제_Click");
                Call(f, "lvwPelreBexProtMall_SelectedIndexChanged");
                Assert.True(Field<CheckBox>(f, "chkPelreBexProtMallProdName").Checked);
                Assert.False(Field<CheckBox>(f, "chkPelreBexProtMallProdBrand").Checked);
            }
            Assert.Equal("1|1|0", string.Join("|", TestDb.Row("select ProdName, ProdPrice, ProdBrand from [dbo].cgNHProtMall where MallID = '" + MallB + "'").Values));
            Assert.Equal("0|0|0", string.Join("|", TestDb.Row("select ProdName, ProdPrice, ProdBrand from [dbo].cgNHProtMall where MallID = '" + MallA + "'").Values));
        }

        // ---------------------------------------------------------------- 상품관리

        [Fact]
        public void ManageTabListsTheMallsProductsAndDeletesTheChecked()
        {
            Seed();
            Download(MallA);
            TestDb.Exec("update [dbo].cgNHMain_" + MallA + "_US set ImgYesP = 1, ImgYesC = 1");
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnPelreBexManage쇼핑몰보기_Click");
                ListView lvwMall = Field<ListView>(f, "lvwPelreBexManage");
                Assert.Equal(new[] { MallA + "|2" }, Rows(lvwMall, 2, 3).Where(s => s.StartsWith("nhp")).ToArray());
                Check(lvwMall, MallA);
                Call(f, "btnPelreBexManageMain목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwPelreBexManageMain");
                Assert.Equal(new[] { Bag.ToString(), Shoe.ToString() }, Rows(lvw, 4));

                lvw.Items[0].Checked = true;
                Assert.Equal(new[] { "1건을 삭제하시겠습니까?" }, Said(f, "btnPelreBexManageMain삭제_Click"));
                Assert.Equal("1개의 상품이 삭제되었습니다.", Field<Label>(f, "lblPelreBexManageMsg").Text);
                Assert.Equal(new[] { Shoe.ToString() }, Rows(lvw, 4));
            }
            Assert.Equal(0, TestDb.Scalar("select count(*) from [dbo].cgNHMain_" + MallA + "_US where ProdInc = " + Bag));
        }

        // ---------------------------------------------------------------- 배송비관리

        /// <summary>
        /// 분류별 배송비: listing gives every category a fee row of 0 once (a second listing adds
        /// none), and saving a selected row writes its fee.
        /// </summary>
        [Fact]
        public void CategoryFeeListGivesEachCategoryOneRowAndSavesTheSelectedFee()
        {
            Tables();
            TestDb.Exec("delete from [dbo].cgNHDeliFeeCate");
            using (csfPelreBexData f = Open())
            {
                Call(f, "btnNHDeliFeeCate목록보기_Click");
                Call(f, "btnNHDeliFeeCate목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwNHDeliFeeCate");
                ListViewItem lvi = lvw.Items.Cast<ListViewItem>().Single(i => i.SubItems[6].Text == "82");
                Assert.Equal("가방|0.00", lvi.SubItems[2].Text + "|" + lvi.SubItems[10].Text);
                Assert.Equal(1, TestDb.Scalar("select count(*) from [dbo].cgNHDeliFeeCate where Ccode1 = '82'"));

                Select(lvi);
                Call(f, "lvwNHDeliFeeCate_Click");
                Assert.Equal(lvi.SubItems[1].Text, Field<Label>(f, "lblNHDeliFeeCateCinc").Text);
                Field<TextBox>(f, "txtlblNHDeliFeeCateDeliFee").Text = "3000";
                Call(f, "btnNHDeliFeeCate저장하기_Click");
                Assert.Equal("입력하신 항목이 정상적으로 저장되었습니다.", Field<Label>(f, "lblNHDeliFeeCateMsg").Text);
            }
            Assert.Equal(3000, TestDb.Scalar("select DeliFee from [dbo].cgNHDeliFeeCate where Ccode1 = '82'"));
            Assert.Equal(0, TestDb.Scalar("select DeliFee from [dbo].cgNHDeliFeeCate where Ccode1 = '81'"));
        }

        /// <summary>
        /// 중량별 배송비: a new band ("준비") is inserted; a band picked from the list gets only its
        /// fee changed, its weights stay; a fee that is not a number is refused before anything is
        /// saved.
        /// </summary>
        [Fact]
        public void WeightFeeInsertsANewBandAndChangesOnlyTheFeeOfAPickedOne()
        {
            Tables();
            TestDb.Exec("delete from [dbo].cgNHDeliFeeWeight");
            using (csfPelreBexData f = Open())
            {
                Field<TextBox>(f, "txtNHDeliFeeWeightWeightS").Text = "0";
                Field<TextBox>(f, "txtNHDeliFeeWeightWeightE").Text = "5";
                Field<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4000";
                Call(f, "btnNHDeliFeeWeight저장하기_Click");
                Call(f, "btnNHDeliFeeWeight목록보기_Click");
                ListView lvw = Field<ListView>(f, "lvwNHDeliFeeWeight");
                Assert.Equal(new[] { "0.00|5.00|4000.00" }, Rows(lvw, 2, 3, 4));

                Select(lvw.Items[0]);
                Call(f, "lvwNHDeliFeeWeight_Click");
                Assert.Equal(lvw.Items[0].SubItems[1].Text, Field<Label>(f, "lblNHDeliFeeWeightWinc").Text);
                Assert.Equal("4000.00", Field<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text);
                Field<TextBox>(f, "txtNHDeliFeeWeightWeightE").Text = "9";
                Field<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4500";
                Call(f, "btnNHDeliFeeWeight저장하기_Click");
                Field<TextBox>(f, "txtNHDeliFeeWeightDeliFee").Text = "4천원";
                Assert.Equal(new[] { "배송비을 숫자형으로 입력해주세요" }, Said(f, "btnNHDeliFeeWeight저장하기_Click"));
                Call(f, "btnNHDeliFeeWeight목록보기_Click");
                Assert.Equal(new[] { "0.00|5.00|4500.00" }, Rows(lvw, 2, 3, 4));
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
        [InlineData("Red|230/0,Red|240/0", 12500, 1.12, "0")]
        public void NHPriceIsTheLowestOptionWithFeeRateAndDeliveryFee(string sOptItemName, int iDeliFee, double dFeeRate, string sPrice)
        {
            string sPriceMin;
            new cscPelreBex_Main_Price().GetMinPrice(iDeliFee, dFeeRate, sOptItemName, out sPriceMin);
            Assert.Equal(sPrice, sPriceMin);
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
            Tables();
            TestDb.Exec("delete from [dbo].cgNHConfig");
            using (csfPelreBexData f = Open())
            {
                Field<RichTextBox>(f, "richConfigCopyrightPname").Text = "old";
                Assert.Equal(new[] { "입력하신 정보가 정상적으로 저장되었습니다." }, Said(f, "btnConfig저장하기_Click"));
                Field<RichTextBox>(f, "richConfigCopyrightPname").Text = "replica\nGamma";
                Field<RichTextBox>(f, "richConfigCopyrightBrand").Text = "Fakeco";
                Field<RichTextBox>(f, "richConfigCopyrighStory").Text = "copy";
                Field<RichTextBox>(f, "richConfigNotice").Text = "배송 안내";
                Said(f, "btnConfig저장하기_Click");
                Call(f, "btnConfig초기화_Click");
                Assert.Equal("", Field<RichTextBox>(f, "richConfigCopyrightBrand").Text);
                Call(f, "btnConfig불러오기_Click");
                Assert.Equal("replica\nGamma", Field<RichTextBox>(f, "richConfigCopyrightPname").Text);
                Assert.Equal("Fakeco", Field<RichTextBox>(f, "richConfigCopyrightBrand").Text);
                Assert.Equal("copy", Field<RichTextBox>(f, "richConfigCopyrighStory").Text);
                Assert.Equal("배송 안내", Field<RichTextBox>(f, "richConfigNotice").Text);
            }
            Assert.Equal(2, TestDb.Scalar("select count(*) from [dbo].cgNHConfig"));

            bool bCopyYes;
            string sCopyMsg;
            new cscPelreBex_Copy_Main().GetCopyInfo("US", MallB, Cap.ToString(), "Gamma Cap", "Capco", "Story", "CP-1", out bCopyYes, out sCopyMsg);
            Assert.True(bCopyYes);
            Assert.Equal("제한어:Gamma (nhpb_US)", sCopyMsg);
            new cscPelreBex_Copy_Main().GetCopyInfo("US", MallA, Shoe.ToString(), "Alpha Shoe", "Brandy", "Story", "SH-1", out bCopyYes, out sCopyMsg);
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

        /// <summary>Selects the one row, as a click on it does.</summary>
        static void Select(ListViewItem lvi)
        {
            IntPtr hList = lvi.ListView.Handle;
            lvi.ListView.SelectedItems.Clear();
            lvi.Selected = true;
            Assert.Single(lvi.ListView.SelectedItems);
        }

        static void Check(ListView lvw, params string[] asMallID)
        {
            foreach (ListViewItem lvi in lvw.Items)
            {
                lvi.Checked = asMallID.Contains(lvi.SubItems[2].Text);
            }
        }

        /// <summary>Runs the window's timers until a message box with the text has been answered.</summary>
        static void WaitFor(DialogAnswer dlg, string sText)
        {
            Assert.True(DialogAnswer.PumpUntil(() => dlg.Texts.Any(t => t.Contains(sText))), "no message \"" + sText + "\"; seen: " + string.Join(" / ", dlg.Boxes));
        }

        /// <summary>The error boxes (captions 오류, 실행오류, 파일오류, ...) are none.</summary>
        static void NoErrors(DialogAnswer dlg)
        {
            string[] asErr = dlg.Boxes.Where(b => b.Substring(0, b.IndexOf(':')).Contains("오류") || b.Contains(":오류:")).ToArray();
            Assert.True(asErr.Length == 0, string.Join("\n-----\n", asErr));
        }

        /// <summary>The data lines of an NH file (its first line holds only the BOM).</summary>
        static string[] Lines(string sFile)
        {
            return File.ReadAllLines(sFile).Where(s => s.Trim('\uFEFF', ' ').Length > 0).ToArray();
        }

        // ---------------------------------------------------------------- the rows

        /// <summary>
        /// Three malls registered as the start finds them (cgQueryMall, cgAddMall) with their
        /// product tables (TestDb.MakeMall) and the NH tables of the start (steps 7 to 9, empty
        /// for these malls); the rows of their products, prices, colours, sizes, stills and
        /// stories, and the names of categories 81 and 82.
        /// </summary>
        static void Seed()
        {
            lock (gate)
            {
                TestDb.MakeMall("US", MallA, new object[] { Shoe, "Alpha Shoe", 120, 100 }, new object[] { Bag, "Beta Bag", 80, 70 });
                TestDb.MakeMall("US", MallB, new object[] { Cap, "Gamma Cap", 60, 50 });
                TestDb.MakeMall("US", MallC, new object[] { 4, "Delta Sock", 10, 9 });
                foreach (string sMall in new[] { MallA, MallB, MallC })
                {
                    TestDb.Exec("delete from [dbo].cgAddMall where MallID = '" + sMall + "'");
                    TestDb.Exec("insert [dbo].cgAddMall (CustID, MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes) values ('welra', 'US', '" + sMall + "', 1, 0, 0, 0)");
                    TestDb.Exec("update [dbo].cgProdMain_" + sMall + "_US set Ccode1 = '81', Ccode2 = '8110', Ccode3 = '811010', Ccode4 = '81101010', Stock = 1, Nation = 'USA', TransDate8 = '20260102', TransDate = getdate()");
                }
                TestDb.Make(() =>
                {
                    new cscMakeInitTable().InitMakeTable(7);
                    new cscMakeInitTable().InitMakeTable(8);
                    new cscMakeInitTable().InitMakeTable(9);
                });
                foreach (string sMall in new[] { MallA, MallB, MallC })
                {
                    TestDb.Exec("delete from [dbo].cgNHMain_" + sMall + "_US");
                    TestDb.Exec("delete from [dbo].cgNHProtMall where MallID = '" + sMall + "'");
                }
                // No restricted word of 환경설정 holds a product back.
                TestDb.Exec("delete from [dbo].cgNHConfig");
                TestDb.Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('81', '82')");
                TestDb.Exec("insert [dbo].vwcgPriceCate (CustID, Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('welra', '81', '8110', '811010', '81101010', N'신발', N'운동화', N'러닝', N'남성')");
                TestDb.Exec("insert [dbo].vwcgPriceCate (CustID, Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('welra', '82', '8210', '821010', '82101010', N'가방', N'백팩', N'소형', N'공용')");

                AddRows(MallA, Shoe, "SH-1", 100, "Red", "230", "240");
                AddRows(MallA, Bag, "BG-1", 70, "Black", "Free");
                AddRows(MallB, Cap, "CP-1", 50, "White", "Free");

                string sFolder = new cscPelreBexData_Main_TransFilePath().GetFolder();
                if (Directory.Exists(sFolder))
                {
                    Directory.Delete(sFolder, true);
                }
            }
        }

        /// <summary>The account's tables of the start, with those of the NH settings (step 7).</summary>
        static void Tables()
        {
            TestDb.Start();
            TestDb.Make(() => new cscMakeInitTable().InitMakeTable(7));
        }

        /// <summary>
        /// A product's price (100 USD at 1300 won, margin 1.2, 5000 delivery: 161000 won), its one
        /// colour with its sizes, a still and a story.
        /// </summary>
        static void AddRows(string sMall, long lProdInc, string sSku, int iSprice, string sColor, params string[] asSize)
        {
            string sT = "_" + sMall + "_US";
            TestDb.Exec("insert [dbo].cgPriceMain" + sT + " (ProdInc, CustID, MallKind, MallID, Lprice, Sprice, Lrprice, Srprice, CExchangeRate, CWeight, DeliveryFee, Drate, Krate, Prate)"
               + " values (" + lProdInc + ", 'welra', 'US', '" + sMall + "', " + iSprice + ", " + iSprice + ", " + iSprice + "000, " + iSprice + "000, 1300, 1.5, 5000, 1, 1, 1.2)");
            TestDb.Exec("insert [dbo].cgColorMain" + sT + " (ProdInc, ColorTxt, Bimg, Simg, Zimg1, DeleteYes)"
               + " values (" + lProdInc + ", '" + sColor + "', 'http://mall.example/" + sColor + "_b.jpg', 'http://mall.example/" + sColor + "_s.jpg', 'http://mall.example/" + sColor + "_z1.jpg', 0)");
            foreach (string sSize in asSize)
            {
                TestDb.Exec("insert [dbo].cgSizeMain" + sT + " (ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, Stock, DeleteYes)"
                   + " values (" + lProdInc + ", '" + sColor + "', '" + sSize + "', " + iSprice + ", " + iSprice + ", 1, 0)");
            }
            TestDb.Exec("insert [dbo].cgStoryMain" + sT + " (ProdInc, Story) values (" + lProdInc + ", 'Story of " + sSku + "')");
            TestDb.Exec("insert [dbo].cgStillMain" + sT + " (ProdInc, Still, ViewYes, DeleteYes) values (" + lProdInc + ", 'http://mall.example/" + sSku + "_still.jpg', 1, 0)");
        }

        /// <summary>정보내려받기 of one mall, as the download timer runs it.</summary>
        static void Download(string sMall)
        {
            DialogAnswer.Quiet(() => new cscPelreBexData_Main_MallDown().SaveMallDown("US", sMall));
        }

        // ---------------------------------------------------------------- the FTP server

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
                    StandIns.WaitPort(uri.Port, "vsftpd");
                    return sUpload;
                }
            }
        }
    }
}
