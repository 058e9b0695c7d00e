/*
 * Unit tests of the shared cscCommon helpers: mall IDs and table-name suffixes, O/X flag text,
 * category depth, numeric checks, percentages, product-code ranges, dates, list view sorting and
 * checking, combo box setup and Excel reading. Each test builds its own input, calls one helper or
 * a short run of calls, and asserts the outcome. The CSV and Excel tests write a temporary file
 * and delete it in a finally block. The list tests build rows with NewList and read a column back
 * through Rows from FormCall.
 */
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using WelraLix.cscCommon;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    public class MallTests
    {
        // ---- mall IDs ----

        [Theory]
        [InlineData("abc", "abc")]
        [InlineData(" abc (12)", "abc")]
        public void GetMallIDOnlyCutsTheListLabel(string sShown, string sBare)
        {
            // GetMallIDOnly takes the ID by ref, and the test checks both the ref argument and the
            // return value: ' abc (12)' loses its leading space and its bracketed count, leaving
            // 'abc'.
            string sMallID = sShown;
            string sResult = new cscMallID().GetMallIDOnly(ref sMallID);
            Assert.Equal(sBare, sMallID);
            Assert.Equal(sBare, sResult);
        }

        [Fact]
        public void TableSuffixOfAMallReadsBackAsItsKindAndID()
        {
            cscMallID mallid = new cscMallID();
            // The suffix drops the hyphen from the ID and puts the kind last, so ('US', 'ab-12')
            // gives '_ab12_US'. The parsers below read that form back.
            string sSuffix = mallid.GetMallKindID("US", "ab-12");
            Assert.Equal("_ab12_US", sSuffix);

            string sMallKind, sMallID;
            mallid.GetMallInfoFromTname("cgProdMain" + sSuffix, out sMallKind, out sMallID);
            Assert.Equal("US", sMallKind);
            Assert.Equal("ab12", sMallID);

            // An ID that holds underscores still parses. JP is the last segment here, and
            // everything between the base name and JP stays the ID.
            mallid.GetMallKindMallIDByTname("cgProdMain_my_shop_JP", out sMallKind, out sMallID);
            Assert.Equal("JP", sMallKind);
            Assert.Equal("my_shop", sMallID);

            // A backup table has a segment after the kind; the test only requires that 'Backup'
            // ends up in the ID, not an exact split.
            mallid.GetMallInfoFromTname("cgVisionDetail_abc_US_Backup0105", out sMallKind, out sMallID);
            Assert.Contains("Backup", sMallID);

            // A base name with no suffix yields empty strings for both outputs rather than
            // failing.
            mallid.GetMallInfoFromTname("cgProdMain", out sMallKind, out sMallID);
            Assert.Equal(string.Empty, sMallKind);
            Assert.Equal(string.Empty, sMallID);
        }

        /// <summary>
        /// The ID alone does not decide: taobao_001 under kind US counts as neither Amazon nor
        /// Taobao.
        /// </summary>
        [Theory]
        [InlineData("US", "amazon_computer", true, false)]
        [InlineData("US", "awebshop", true, false)]
        [InlineData("CH", "taobao_001", false, true)]
        [InlineData("CN", "tbcn_02", false, true)]
        [InlineData("US", "taobao_001", false, false)]
        public void AmazonAndTaobaoMalls(string sMallKind, string sMallID, bool bAmazon, bool bTaobao)
        {
            cscMallID mallid = new cscMallID();
            Assert.Equal(bAmazon, mallid.AmazonYes(sMallKind, sMallID));
            Assert.Equal(bTaobao, mallid.TaobaoYes(sMallKind, sMallID));
        }

        [Fact]
        public void MallIDCharRemoveKeepsLettersDigitsUnderscoreAndHyphen()
        {
            // The bracketed count is dropped whole, its digit 3 included, as are the dot and
            // spaces: 'ab.c-1_2 (3)' becomes 'abc-1_2'.
            string sMallID = "ab.c-1_2 (3)";
            new cscMallID().GetMallIDCharRemove(ref sMallID);
            Assert.Equal("abc-1_2", sMallID);
        }

        // ---- fields ----

        [Theory]
        [InlineData("1", "O", "O", "O")]
        [InlineData("0", "X", "X", "X")]
        [InlineData("", "", "X", "")]
        [InlineData("2", "", "X", "2")]
        public void FlagsShownAsOAndX(string sFlag, string sXO, string sXOB, string sO1ToXO)
        {
            // The three converters differ only on input other than '1' and '0'. For '' and '2',
            // Chang01ToXO gives '', Chang01ToXOB gives 'X', and ChangeO1ToXO returns the input
            // unchanged.
            Assert.Equal(sXO, new cscField().Chang01ToXO(sFlag));
            Assert.Equal(sXOB, new cscField().Chang01ToXOB(sFlag));
            Assert.Equal(sO1ToXO, new cscCommon.cscCommon().ChangeO1ToXO(sFlag));
        }

        [Theory]
        [InlineData("US", "미국")]
        [InlineData("CH", "중국")]
        [InlineData("XX", "XX")]
        public void MallKindTxtGivesTheCountry(string sMallKind, string sText)
        {
            // An unknown kind falls through as itself, so 'XX' is shown as 'XX'.
            Assert.Equal(sText, new cscField().MallKindTxt(sMallKind));
        }

        /// <summary>
        /// Depth runs up to the first '0' level: ('10','0','30','0') gives 1 though level 3 is
        /// filled. Four blanks still give 1, never 0.
        /// </summary>
        [Theory]
        [InlineData("10", "20", "0", "0", "2")]
        [InlineData("10", "20", "30", "40", "4")]
        [InlineData("10", "0", "30", "0", "1")]
        [InlineData("", "", "", "", "1")]
        public void CategoryDepthCountsFilledLevels(string s1, string s2, string s3, string s4, string sDepth)
        {
            string sResult;
            new cscCate().GetDepth(s1, s2, s3, s4, out sResult);
            Assert.Equal(sDepth, sResult);
        }

        // ---- numbers ----

        [Theory]
        [InlineData("12", true)]
        [InlineData("", false)]
        [InlineData("1,000", false)]
        public void IsNumericTakesPlainNumbersOnly(string sText, bool bNumeric)
        {
            // The empty string and a thousands separator are both refused, so '1,000' is not
            // numeric.
            Assert.Equal(bNumeric, new cscCommon.cscCommon().IsNumeric(sText));
        }

        [Fact]
        public void CsvLoadTurnsANonNumericFirstFieldIntoZero()
        {
            // Through cscCSV_Data, which keeps a numeric first field and puts "0" otherwise.
            string sPath = Path.GetTempFileName();
            // Every data row shares these trailing fields, so only the field after the row number
            // differs between rows.
            string sRest = ",a,b,c,d,US,shop,x,1,2,3,n,n,e,f";
            File.WriteAllLines(sPath, new[] { "순서,...", "1,12.5" + sRest, "2,abc" + sRest, "3," + sRest, "4,-3" + sRest },
                Encoding.GetEncoding("euc-kr"));
            try
            {
                ListView lvw = new ListView { CheckBoxes = true };
                string sMsg;
                new cscCSV_Data().CSVToListView_OptCate("KR", "def", sPath, lvw, true, out sMsg);
                Assert.Equal(4, lvw.Items.Count);
                // The header line is not loaded, giving four items from five lines. Decimals and
                // negatives pass through as '12.5' and '-3', while 'abc' and an empty field both
                // become '0'.
                Assert.Equal("12.5", lvw.Items[0].SubItems[1].Text);
                Assert.Equal("0", lvw.Items[1].SubItems[1].Text);
                Assert.Equal("0", lvw.Items[2].SubItems[1].Text);
                Assert.Equal("-3", lvw.Items[3].SubItems[1].Text);
            }
            finally
            {
                // The temp file goes even when an assertion above fails.
                File.Delete(sPath);
            }
        }

        [Theory]
        [InlineData(3, 40, "7.5%")]
        [InlineData(1, 3, "33.3%")]
        [InlineData(5, 0, "0%")]
        public void PercentOfTotal(double dPart, double dTotal, string sPercent)
        {
            // 3 of 40 gives 7.5%, 1 of 3 gives 33.3% with one decimal, and a zero total gives '0%'
            // instead of a division by zero.
            Assert.Equal(sPercent, new cscCommon.cscCommon().GetPersent(dPart, dTotal));
        }

        /// <summary>
        /// Leading letters and the separator go, and the digits stay as text with their zeros:
        /// 'A-00123' gives '00123'. Blank bounds open to '0' and '9999999999', and a start with no
        /// digits becomes '0'.
        /// </summary>
        [Theory]
        [InlineData("A-00123", "B999", "00123", "999")]
        [InlineData("", "", "0", "9999999999")]
        [InlineData("abc", "12", "0", "12")]
        public void ProductCodeRangeBecomesProdIncRange(string sS, string sE, string sSx, string sEx)
        {
            string sOutS, sOutE;
            new cscCommon.cscCommon().GetProdIncXSE(sS, sE, out sOutS, out sOutE);
            Assert.Equal(sSx, sOutS);
            Assert.Equal(sEx, sOutE);
        }

        /// <summary>
        /// Only eight digits get dots; seven characters, or a letter O among the digits, come back
        /// unchanged.
        /// </summary>
        [Theory]
        [InlineData("20240105", "2024.01.05")]
        [InlineData("2024010", "2024010")]
        [InlineData("2024O105", "2024O105")]
        public void Date8WithDots(string sDate8, string sShown)
        {
            new cscDate().Date8Dot(ref sDate8);
            Assert.Equal(sShown, sDate8);
        }

        // ---- lists ----

        private static ListView NewList(params string[] asValue)
        {
            // The list gets a handle before rows go in. Column 0 holds the 1-based row number and
            // column 1 the value the tests sort on.
            ListView lvw = new ListView { CheckBoxes = true, View = View.Details };
            lvw.CreateControl();
            lvw.Columns.Add("순서");
            lvw.Columns.Add("값");
            int i = 0;
            foreach (string s in asValue)
            {
                ListViewItem lvi = lvw.Items.Add((++i).ToString());
                lvi.SubItems.Add(s);
            }
            return lvw;
        }

        [Fact]
        public void ColumnClickSortsNumbersByValueThenReversesOnASecondClick()
        {
            // '1,200' sorts as 1200 among the numbers, numbers come before text, and a second
            // click on the same column reverses the whole order.
            ListView lvw = NewList("10", "b", "9", "1,200", "a");
            cscListView listview = new cscListView();
            listview.ColumnClickMain(lvw, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "9", "10", "1,200", "a", "b" }, Rows(lvw, 1));
            listview.ColumnClickMain(lvw, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "b", "a", "1,200", "10", "9" }, Rows(lvw, 1));
        }

        [Fact]
        public void Column0ClickChecksAllThenUnchecksAllAndOtherColumnsSort()
        {
            ListView lvw = NewList("b", "a", "c");
            cscListView listview = new cscListView();
            lvw.Items[1].Checked = true;

            // With one of three rows checked, the first column-0 click checks all three and the
            // next unchecks all, so it toggles the whole list rather than inverting each row.
            listview.Column0Check(lvw, 0, new ColumnClickEventArgs(0));
            Assert.Equal(3, lvw.CheckedItems.Count);
            listview.Column0Check(lvw, 0, new ColumnClickEventArgs(0));
            Assert.Empty(lvw.CheckedItems);

            // A click on any other column sorts by that column and leaves the checks as they are,
            // which is none here.
            listview.Column0Check(lvw, 0, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "a", "b", "c" }, Rows(lvw, 1));
            Assert.Empty(lvw.CheckedItems);
        }

        [Fact]
        public void InitCboLeavesTheCaptionWithValueAll()
        {
            using (Form frm = new Form())
            {
                ComboBox cbo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                frm.Controls.Add(cbo);
                cscSelect select = new cscSelect();
                // Two calls still leave a single item, so each call replaces the earlier caption.
                // The combo sits on a form so it has the binding context that SelectedValue needs.
                select.InitCbo(cbo, "분류3선택");
                select.InitCbo(cbo, "분류2선택");
                Assert.Single(cbo.Items);
                Assert.Equal(0, cbo.SelectedIndex);
                Assert.Equal("분류2선택", cbo.Text);
                Assert.Equal("all", cbo.SelectedValue);
            }
        }

        // ---- Excel ----

        [Fact]
        public void ExcelSheetReadsBackWithItsHeaderAsColumns()
        {
            // A GUID in the name keeps parallel runs off each other's file.
            string sPath = Path.Combine(Path.GetTempPath(), "malltests_" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("lvwBestProd");
                ws.Cell(1, 1).Value = "순서"; ws.Cell(1, 2).Value = "상품코드";
                // Row 1 is the header. Order numbers are stored as numbers and '00123' as text,
                // yet both read back as strings, with the leading zeros kept.
                ws.Cell(2, 1).Value = 1; ws.Cell(2, 2).Value = "00123";
                ws.Cell(3, 1).Value = 2; ws.Cell(3, 2).Value = "A-7";
                wb.SaveAs(sPath);
            }
            try
            {
                cscExcel excel = new cscExcel();
                string sErr;
                DataTable dt = excel.ExcelReadWithSheetName(sPath, "lvwBestProd", out sErr);
                Assert.Equal(string.Empty, sErr);
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal("00123", dt.Rows[0]["상품코드"]);
                Assert.Equal("2", dt.Rows[1]["순서"]);

                // A missing sheet is reported through sErr and returns an empty table, not null or
                // an exception.
                dt = excel.ExcelReadWithSheetName(sPath, "Other", out sErr);
                Assert.NotEqual(string.Empty, sErr);
                Assert.Empty(dt.Rows);
            }
            finally
            {
                File.Delete(sPath);
            }
        }
    }
}
