/*
 * Exercises the best-product window and its supporting classes end to end: each test opens the
 * window on its own group, drives it by setting controls and clicking buttons, then checks the
 * database rows, the list view, the message label and the dialog texts that DialogAnswer records.
 * The static constructor prepares the tables and two malls once, and every test then shares that
 * database. The tests also call velmerixBestProd_Main and cscProdInc directly to check the
 * spreadsheet-column and code-lookup rules without the window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.velmerixBestProd;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfBest's jobs through its own handlers, on a shown window, against the SQL Server stand-in.
    /// Registered malls: US/bestus1 holds 7101 (Bravo Bag) and 7102 (Alpha Coat), JP/bestjp1 holds
    /// 7201 (Charlie Cap); 7999 is held by none. Each test uses its own group.
    /// </summary>
    public class BestTests
    {
        /// <summary>
        /// Runs once, before the first test, so the table creation and the three products of the
        /// two malls are shared by every test rather than rebuilt for each one.
        /// </summary>
        static BestTests()
        {
            TestDb.Start();
            DialogAnswer.Quiet(() => new WelraLix.cscMakeTable.cscMakeTable_BestProd().MakeTable());
            TestDb.MakeMall("US", "bestus1", new object[] { 7101, "Bravo Bag", 10m, 20m }, new object[] { 7102, "Alpha Coat", 30m, 40m });
            TestDb.MakeMall("JP", "bestjp1", new object[] { 7201, "Charlie Cap", 5m, 9m });
        }

        /// <summary>
        /// Deletes the group's rows first so each test starts from an empty group whatever earlier
        /// runs left behind; the group is selected only after Show and DoEvents, once the window
        /// has loaded its combo items.
        /// </summary>
        csfBest OpenWindow(string sBID)
        {
            TestDb.Exec("delete from dbo.cgBestProd where BID = '" + sBID + "'");
            csfBest f = (csfBest)Program.GetForm("csfBest", new[] { "csfBest" });
            f.Show();
            Application.DoEvents();
            Field<ComboBox>(f, "cboBestProdBID").SelectedValue = sBID;
            return f;
        }

        static void Click(Form f, string sButton)
        {
            Field<Button>(f, sButton).PerformClick();
        }

        /// <summary>
        /// Saves into whichever group the combo currently holds, so callers choose the group
        /// through OpenWindow or by setting SelectedValue.
        /// </summary>
        static void Save(csfBest f, string sProdInc)
        {
            Field<TextBox>(f, "txtBestProdProdInc").Text = sProdInc;
            Click(f, "btnBestProd저장하기");
        }

        /// <summary>
        /// The where text is appended as given, so callers pass quoted values such as BID =
        /// 'best011'.
        /// </summary>
        static int Count(string sWhere)
        {
            return TestDb.Scalar("select count(*) from dbo.cgBestProd where " + sWhere);
        }

        [Fact]
        public void LoadShowsAccountInTitleAndTheTwentyGroups()
        {
            using (csfBest f = OpenWindow("best001"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                // The window title must name the screen and the signed-in account.
                Assert.Contains("중점관리", f.Text);
                Assert.Contains("ID : welra", f.Text);
                ComboBox cbo = Field<ComboBox>(f, "cboBestProdBID");
                // Twenty entries are expected in the group combo, and the one OpenWindow chose
                // must stay selected.
                Assert.Equal(20, cbo.Items.Count);
                Assert.Equal("best001", cbo.SelectedValue);
            }
        }

        [Fact]
        public void SaveStoresTheCodeIntoTheChosenGroupAndListsIt()
        {
            using (csfBest f = OpenWindow("best011"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7201");
                // A successful save adds nothing to ans.Texts; its confirmation appears on the
                // label instead.
                Assert.Empty(ans.Texts);
                Assert.Equal(1, Count("BID = 'best011' and MallKind = 'JP' and MallID = 'bestjp1' and ProdInc = 7201 and PnameD = 'Charlie Cap'"));
                ListView lvw = Field<ListView>(f, "lvwBestProd");
                // Column 6 of the list holds the product name; the name comes from the mall row
                // for 7201, not from what was typed.
                Assert.Equal(new[] { "Charlie Cap" }, Rows(lvw, 6));
                Assert.StartsWith("입력하신 내용이 정상적으로 저장되었습니다.", Field<Label>(f, "lblBestProdMsg").Text);
            }
        }

        /// <summary>
        /// All three inputs, a code held by no mall, an empty code and a non-numeric one, must end
        /// the same way: one refusal message and no row.
        /// </summary>
        [Theory]
        [InlineData("7999")]
        [InlineData("")]
        [InlineData("abc")]
        public void SaveRefusesACodeThatNoRegisteredMallHolds(string sProdInc)
        {
            using (csfBest f = OpenWindow("best012"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, sProdInc);
                Assert.Equal(new[] { "등록된 쇼핑몰에 존재하지 않는 상품코드 입니다." }, ans.Texts);
                Assert.Equal(0, Count("BID = 'best012'"));
            }
        }

        [Fact]
        public void SavingTheSameCodeTwiceKeepsOneRow()
        {
            using (csfBest f = OpenWindow("best013"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7101");
                // Saving 7101 twice must leave one row and one list item.
                Save(f, "7101");
                Assert.Empty(ans.Texts);
                Assert.Equal(1, Count("BID = 'best013' and ProdInc = 7101"));
                Assert.Single(Field<ListView>(f, "lvwBestProd").Items);
            }
        }

        [Fact]
        public void ListShowsTheGroupsProductsAndTheirCount()
        {
            using (csfBest f = OpenWindow("best014"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7101");
                Save(f, "7201");
                ListView lvw = Field<ListView>(f, "lvwBestProd");
                // Clearing the list first proves the list button reloads it from the table, not
                // from what Save left there; column 5 holds the code and column 3 the mall kind.
                lvw.Items.Clear();
                Click(f, "btnBestProd목록보기");
                Assert.Equal(new[] { "7101", "7201" }, Rows(lvw, 5));
                Assert.Equal(new[] { "US", "JP" }, Rows(lvw, 3));
                Assert.StartsWith("2건의 상품이 검색되었습니다.", Field<Label>(f, "lblBestProdMsg").Text);

                // best020 is emptied so that listing it shows the no-results label and no dialog.
                TestDb.Exec("delete from dbo.cgBestProd where BID = 'best020'");
                Field<ComboBox>(f, "cboBestProdBID").SelectedValue = "best020";
                Click(f, "btnBestProd목록보기");
                Assert.Empty(lvw.Items);
                Assert.StartsWith("검색된 항목이 없습니다.", Field<Label>(f, "lblBestProdMsg").Text);
                Assert.Empty(ans.Texts);
            }
        }

        [Fact]
        public void ExcelDownThenExcelLoadBringsTheCheckedRowsBackChecked()
        {
            // A fresh file name per run keeps this test's export apart from any other file in the
            // temp folder.
            string sPath = Path.Combine(Path.GetTempPath(), "best_" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (csfBest f = OpenWindow("best016"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7101");
                Save(f, "7201");
                ListView lvw = Field<ListView>(f, "lvwBestProd");

                Click(f, "btnBestProd엑셀다운");
                // With no row checked, the download click only shows a prompt to check rows.
                Assert.Equal("항목에 체크된 것이 없으면 다운받을 항목을 체크해주세요.", ans.Texts.Last());

                // Only the second row, 7201, is checked, and ans.FilePath is set so the export
                // lands at sPath, as File.Exists confirms.
                lvw.Items[1].Checked = true;
                ans.FilePath = sPath;
                Click(f, "btnBestProd엑셀다운");
                Assert.True(File.Exists(sPath));

                // The list is cleared before loading, so the single row that comes back (group
                // best016, code 7201, still checked) must have come from the file.
                lvw.Items.Clear();
                Click(f, "btnBestProd엑셀불러오기");
                Assert.StartsWith("정상적으로 불러왔습니다.", ans.Texts.Last());
                Assert.Equal(new[] { "best016" }, Rows(lvw, 2));
                Assert.Equal(new[] { "7201" }, Rows(lvw, 5));
                Assert.True(lvw.Items[0].Checked);
            }
            File.Delete(sPath);
        }

        [Fact]
        public void ExcelRowsNeedTheGroupMallAndCodeColumns()
        {
            // The sheet has the group and code columns but no country column, so the returned
            // error text must name [국가].
            DataTable dt = new DataTable();
            dt.Columns.Add("중점그룹");
            dt.Columns.Add("상품코드");
            using (ListView lvw = new ListView())
            {
                string sErr = new velmerixBestProd_Main().DisplayExcelBestProd(dt, lvw);
                Assert.Contains("[국가]", sErr);
            }
        }

        [Fact]
        public void BulkSaveSavesTheCheckedRowsIntoTheirGroupsAndSkipsCodesNotHeld()
        {
            using (csfBest f = OpenWindow("best017"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                // The third row uses 7999, which no mall holds, so bulk saving stores 2 of the 3
                // rows; an empty return means the sheet was accepted.
                DataTable dt = new DataTable();
                foreach (string s in new[] { "중점그룹", "국가", "쇼핑몰", "상품코드" }) dt.Columns.Add(s);
                dt.Rows.Add("best017", "US", "bestus1", "7102");
                dt.Rows.Add("best017", "JP", "bestjp1", "7201");
                dt.Rows.Add("best017", "US", "bestus1", "7999");
                ListView lvw = Field<ListView>(f, "lvwBestProd");
                Assert.Equal("", new velmerixBestProd_Main().DisplayExcelBestProd(dt, lvw));

                Click(f, "btnBestProd일괄저장");
                Assert.Equal("입력하신 항목이 정상적으로 저장되었습니다.", ans.Texts.Last());
                Assert.Equal(2, Count("BID = 'best017'"));
                // After the bulk save the list holds the two saved codes, with names taken from
                // the malls.
                Assert.Equal(new[] { "7102", "7201" }, Rows(lvw, 5));
                Assert.Equal(new[] { "Alpha Coat", "Charlie Cap" }, Rows(lvw, 6));
            }
        }

        /// <summary>
        /// With 3 yes answers, row 0 is deleted, so 2 rows become 1 and backup gains 2 rows (both
        /// rows of the group); with 2 yes answers, the third confirmation is refused, so 2 rows
        /// stay and the backup count is unchanged.
        /// </summary>
        [Theory]
        [InlineData(3, 1)]
        [InlineData(2, 2)]
        public void DeleteBacksUpAndDeletesTheCheckedRowsOnlyAfterThreeYes(int iYes, int iLeft)
        {
            using (csfBest f = OpenWindow("best018"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7101");
                Save(f, "7102");
                // A baseline is read because backup rows from earlier runs remain in the shared
                // database.
                int iBackup = TestDb.Scalar("select count(*) from dbo.cgBestProdBackup where BID = 'best018'");
                ans.YesCount = iYes;
                ListView lvw = Field<ListView>(f, "lvwBestProd");
                lvw.Items[0].Checked = true;
                Click(f, "btnBestProd삭제하기");

                Assert.Equal(iLeft, Count("BID = 'best018'"));
                Assert.Equal(iBackup + (iYes == 3 ? 2 : 0), TestDb.Scalar("select count(*) from dbo.cgBestProdBackup where BID = 'best018'"));
                if (iYes == 3)
                {
                    Assert.Equal(new[] { "삭제하시겠습니까?(1/3)", "삭제하시겠습니까?(2/3)", "삭제하시겠습니까?(3/3)", "선택하신 항목이 정상적으로 삭제처리되었습니다." }, ans.Texts);
                    Assert.Equal(new[] { "Alpha Coat" }, Rows(lvw, 6));
                }
            }
        }

        [Fact]
        public void BackupCopiesEveryRowOfEveryGroup()
        {
            using (csfBest f = OpenWindow("best019"))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Save(f, "7201");
                // Whole-table counts are used because the backup button copies the rows of every
                // group, so backup must grow by exactly iRows.
                int iRows = TestDb.Scalar("select count(*) from dbo.cgBestProd");
                int iBackup = TestDb.Scalar("select count(*) from dbo.cgBestProdBackup");
                Click(f, "btnBestProd백업하기");
                Assert.Equal(new[] { "중점관리 데이터를 백업하시겠습니까?", "정상적으로 백업되었습니다." }, ans.Texts);
                Assert.Equal(iBackup + iRows, TestDb.Scalar("select count(*) from dbo.cgBestProdBackup"));
            }
        }

        /// <summary>
        /// The method returns true when the code is absent: 7101 is in bestus1 (false), 7201
        /// belongs to the JP mall only (true), KR/nomall is not a registered mall (true), and an
        /// empty code matches nothing (true).
        /// </summary>
        [Theory]
        [InlineData("US", "bestus1", "7101", false)]
        [InlineData("US", "bestus1", "7201", true)]
        [InlineData("KR", "nomall", "7101", true)]
        [InlineData("US", "bestus1", "", true)]
        public void ProdIncExistYesIsTrueWhenTheMallsTableLacksTheCode(string sKind, string sMallID, string sProdInc, bool bMissing)
        {
            Assert.Equal(bMissing, new cscProdInc().ProdIncExistYes(sKind, sMallID, sProdInc));
        }
    }
}
