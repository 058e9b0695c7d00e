/*
 * Tests text helpers that need no database. They cut text between start and end marks, clean
 * whitespace and quotes, filter characters and list set rows. Other tests cover the sync's steps
 * on option strings: minimum prices, size-price rewriting, a shared zoom image and personal-data
 * removal. The file ends with a page-done check and the fee-day count. Option strings, as the test
 * data shows, separate colours with "***", put "~~" after a colour name, end each size with "^"
 * and separate fields with "|", with L, S and R prefixes for the prices. The shared helper
 * instances are fields, so each test gets fresh ones.
 */
using System.Linq;
using System.Windows.Forms;
using WelraLix;
using WelraLix.cscTakeCommon;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncTrans;
using Xunit;

namespace WelraLix.Tests
{
    /// <summary>
    /// Without the database: the text helpers the collectors rest on, the option-price and
    /// text steps of the sync.
    /// </summary>
    public class TakeTextTests
    {
        private readonly cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private readonly cscSyncTransCommon synctranscommon = new cscSyncTransCommon();

        [Fact]
        public void PriceMallTxtCutsThePageBetweenItsMarksOnlyWhenTheStartIsThere()
        {
            var arrange = new cscPrice.cscPriceMallTxtArrange();
            string sHtml = "<p>x</p>id='primaryimage'><img src='a.jpg'><div class='product-price-container'>$10";
            // For carters the text is cut from just after "id='primaryimage'" to just before the
            // price container, and the cut is wrapped in the START and END markers.
            arrange.GetArrange("US", "carters", ref sHtml);
            Assert.Equal("[PriceMallTxt-START]><img src='a.jpg'>[PriceMallTxt-END]", sHtml);

            string sNoEnd = "id='primaryimage'><img>";
            arrange.GetArrange("US", "carters", ref sNoEnd);
            // Without the end mark, everything after the start mark is kept.
            Assert.Equal("[PriceMallTxt-START]><img>[PriceMallTxt-END]", sNoEnd);
        }

        [Fact]
        public void OptionNameTakesTheMallsTwoQuotedNames()
        {
            var optionname = new cscMySolteDexMain.cscArrange.cscArrangeOptionName();
            // The two quoted names in "'Colour','Size'" become the keys, each with its value in a
            // list, and "^" stands for the double quote.
            string s = optionname.GetOptionName(new string[0], "", "'Colour','Size'", "{^c^:[1]}", "^Red^", "^M^");
            Assert.Equal("{^Colour^:[^Red^],^Size^:[^M^]}", s);
        }

        [Theory]
        [InlineData("price:12", "price:", "|", "12")]           // end missing: the rest
        [InlineData("no mark here", "<b>", "</b>", "")]         // start missing: empty
        [InlineData("img.jpg?w=1", "(^^*)", "?", "img.jpg")]    // (^^*) start = start of text
        [InlineData("a/b.jpg", "/", "(^^*)", "b.jpg")]          // (^^*) end = end of text
        [InlineData("x]a[b]", "[", "]", "b")]                   // an end before the start is not used
        [InlineData("", "a", "b", "")]
        public void StartEndCutsBetweenTheMarks(string sHtml, string sStart, string sEnd, string sExpected)
        {
            // The cut starts after the first start mark and ends at the first end mark found after
            // it.
            Assert.Equal(sExpected, tcommon.StartEnd(sHtml, sStart, sEnd));
        }

        [Theory]
        [InlineData("jm_70900889_1", "(^^*)", "_", "jm_70900889")]                       // up to the last end
        [InlineData("a>keep<x></div>more</div><style", ">", "</div>", "keep<x></div>more")]
        [InlineData("a>b", ">", "</div>", "b")]
        public void StartEndLEndsAtTheLastEndMark(string sHtml, string sStart, string sEnd, string sExpected)
        {
            // Cuts from the first start mark to the last end mark. In "jm_70900889_1" the last "_"
            // is the one before "1", giving "jm_70900889". Without an end mark the rest is kept,
            // as in "b".
            Assert.Equal(sExpected, tcommon.StartEndL(sHtml, sStart, sEnd));
        }

        [Theory]
        [InlineData("https://a.com/p/item1.htm?x=1", "/", ".htm", "item1")]   // last start, then end
        [InlineData("https://a.com/b/c.jpg", "/", "(^^*)", "c.jpg")]
        [InlineData("https://a.com/product/12", "product/", "", "12")]
        [InlineData("https://a.com/x", "?", ".htm", "")]
        public void StartLEndStartsAtTheLastStartMark(string sHtml, string sStart, string sEnd, string sExpected)
        {
            // Cuts from after the last start mark to the next end mark. An empty end keeps the
            // rest, as in "12", and a missing start gives "".
            Assert.Equal(sExpected, tcommon.StartLEnd(sHtml, sStart, sEnd));
        }

        [Fact]
        public void StartEndMaxCutsAWholePageLikeStartEnd()
        {
            string sPage = "<html><body class='b'><script>1</script></body></html>";
            // The result begins right after "<body" and stops before "</body", so the tag's
            // attributes and closing bracket stay in it.
            Assert.Equal(" class='b'><script>1</script>", tcommon.StartEndMax(sPage, "<body", "</body"));
            // A page without the start mark gives an empty string.
            Assert.Equal("", tcommon.StartEndMax(sPage, "<frameset", "</frameset"));
        }

        [Fact]
        public void ClearCommonPutsTheTextOnOneLineWithSingleQuotes()
        {
            // With true, double quotes become single quotes and CR, LF and tab are removed, even
            // inside the JSON.
            Assert.Equal("{'data':{'ProductNo':1}}", tcommon.ClearCommon("{\"data\":\r\n{\"ProductNo\":1}\t}", true));
            // With false, the newline is removed but the double quote is kept.
            Assert.Equal("a\"b", tcommon.ClearCommon("a\n\"b", false));
            // &nbsp; becomes a space, line breaks go and the ends are trimmed.
            Assert.Equal("a b", tcommon.ClearCommonMax("  a&nbsp;b\r\n ", true));

            string sHtml = " a \r\n\t  b  ";
            // Any run of spaces, tabs or line breaks becomes one space, and the ends are trimmed.
            tcommon.MutlBlankToOneBlank(ref sHtml);
            Assert.Equal("a b", sHtml);
            string sPname = "Red  Knit   Top\n";
            // The simple variant collapses runs of spaces and drops the trailing newline.
            tcommon.MutlBlankToOneBlank_Simple(ref sPname);
            Assert.Equal("Red Knit Top", sPname);
        }

        [Fact]
        public void BrandsgatewayCategoryNameKeepsItsApostrophe()
        {
            object[] aoArg = { "[{\"id\":12,\"name\":\"Men's Shoes\",\"parent\":3,\"count\":5}]" };
            // The arranging method is private, so it is called by reflection; Invoke copies a
            // by-ref argument back into the array, which is where the arranged text is read.
            typeof(cscAPI.cscAPIMall_brandsgateway_api_IT_CateList).GetMethod("ArrangeHtmlResult", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(new cscAPI.cscAPIMall_brandsgateway_api_IT_CateList(), aoArg);
            string sRec = (string)aoArg[0];
            // Double quotes have become "^", while the apostrophe in "Men's" is kept.
            Assert.Equal("12|Men's Shoes|3", tcommon.StartEnd(sRec, "^id^:", ",") + "|" + tcommon.StartEnd(sRec, "^name^:^", "^") + "|" + tcommon.StartEnd(sRec, "^parent^:", ","));
        }

        [Fact]
        public void ClearTagTakesOutLineAndStyleTagsButKeepsTheOthers()
        {
            // With both flags on, the bold tags and both line-break forms go, but the span stays.
            Assert.Equal("$10*<span class=m>off</span>*", tcommon.ClearTag("<b>$10</b>*<br /><span class=m>off</span>*<BR>", true, true));
            // With only the first flag on, <p> goes and <b> stays.
            Assert.Equal("<b>x</b>", tcommon.ClearTag("<b>x</b><p>", true, false));
        }

        [Theory]
        [InlineData("Navy Blue.", 100, true, "Navy Blue")]
        [InlineData("Navy Blue.", 100, false, "NavyBlue")]
        [InlineData("빨강(Red)", 4, true, "빨강Re")]            // cut to the length
        public void ClearExclusiveEngNumKorKeepsLettersDigitsAndKorean(string s, int iLen, bool bBlank, string sExpected)
        {
            // Punctuation goes. The flag decides whether spaces stay, and the length cuts the
            // result: "빨강(Red)" limited to 4 keeps two Korean letters and "Re".
            Assert.Equal(sExpected, tcommon.ClearExclusiveEngNumKor(s, iLen, bBlank));
        }

        [Fact]
        public void ClearExclusiveVariantsKeepWhatTheirNamesSay()
        {
            // Tag characters, quotes, spaces, digits and Korean stay; the star is removed.
            Assert.Equal("<p class='a'>가 1</p>", tcommon.ClearExclusiveEngNumKeyCharKor("<p class='a'>가 1★</p>", 100, true));
            Assert.Equal("{'a':'b c'}", tcommon.ClearExclusiveEngNumKeyCharKor("{'a':\r\n'b c'}", 100, true).Replace("\r\n", ""));
            // With false, the space and the line break inside the JSON are removed.
            Assert.Equal("{'a':'bc'}", tcommon.ClearExclusiveEngNumKeyCharKor("{'a':\r\n'b c'}", 100, false));
            // The "All" variant keeps the curly quote and the check mark but drops the control
            // character and the emoji.
            Assert.Equal("12” ✓", tcommon.ClearExclusiveEngNumKeyCharKorAll("12” ✓\u0001\U0001F600", 100, true));
            Assert.Equal("A^B", tcommon.ClearExclusiveEngNumKor_IncludeList("A^B!", 100, true, "[^]"));
            // Characters in the include list, here the space and "^", are kept; "!" is removed.
            Assert.Equal("Nike ^Air", tcommon.ClearExclusiveEngNumKor_IncludeList_NotAllClear("Nike ^Air!", 100, " ^"));
            // Chinese characters survive this variant unchanged.
            Assert.Equal("李宁", tcommon.ClearExclusiveEngNumKor_IncludeList_NotAllClear("李宁", 100, " ^"));
        }

        [Fact]
        public void SetRowsAreListedFieldByField()
        {
            string sRow = tcommon.GetFlagSet("US", "macys", "1", "Knit Top", "20", "15", "Alfani", "SKU1",
                                             "story", "Red,Blue", "Red-S,Blue-S", "a.jpg", "", false);
            using (ListView lvw = new ListView())
            {
                // The empty and null rows are skipped, so exactly one item is listed.
                tcommon.DiplayLvwSet("US", "macys", new[] { sRow, string.Empty, null }, lvw);
                ListViewItem lvi = Assert.Single(lvw.Items.Cast<ListViewItem>());
                Assert.Equal("Knit Top", lvi.SubItems[2].Text);
                // Sub item 8 holds the colour-size option list and sub item 9 the image.
                Assert.Equal("Red-S,Blue-S", lvi.SubItems[8].Text);
                Assert.Equal("a.jpg", lvi.SubItems[9].Text);
            }
        }

        [Fact]
        public void OptionPricesGiveTheLowestRetailPrice()
        {
            string sSizeInfoP = "Red~~S|L100|S90|R120^M|L100|S90|R110^***Blue~~L|L100|S90|R0^";
            string sMin;
            // The R values are 120, 110 and 0; the zero is skipped, so the minimum is 110, which
            // is below the passed 130.
            synctranscommon.GetTransValueSrpriceMin("130", sSizeInfoP, out sMin);
            Assert.Equal("110", sMin);
            synctranscommon.GetTransValueSrpriceMin("130", "Red~~S|L100^", out sMin);
            // When no size has an R field, the passed price 130 is kept.
            Assert.Equal("130", sMin);
            synctranscommon.GetTransValueSrpriceMin_Linker("130.00", "", out sMin);
            // The decimal part is dropped: "130.00" becomes "130".
            Assert.Equal("130", sMin);
        }

        [Theory]
        [InlineData("10000", "12000", "9000", "11000")]   // the add price is 2000 above: the minimum moves up
        [InlineData("10000", "8000", "9000", "7000")]
        [InlineData("10000", "1000", "5000", "5000")]     // below zero keeps the minimum
        [InlineData("10000", "", "9000", "9000")]         // not a number keeps the minimum
        public void AddChannelMinimumMovesWithTheAddPrice(string sSrprice, string sAdd, string sMin, string sExpected)
        {
            string sResult;
            // The minimum moves by the add price minus the sale price: 12000 - 10000 = 2000, so
            // 9000 becomes 11000. With 1000, 5000 - 9000 would be negative, so 5000 is kept.
            synctranscommon.GetTransValueSapriceMin(sSrprice, sAdd, sMin, out sResult);
            Assert.Equal(sExpected, sResult);
        }

        [Fact]
        public void ElvarexSizePricesTakeTheRetailFields()
        {
            Assert.Equal("Red~~M|L20|S9|R18^***Blue~~S|L10|S9|R12^",
                synctranscommon.GetSizePElvarex("Red~~M|L10|S9|LR20|SR18^***Blue~~S|L10|S9|R12^"));
            // The price view lists each size as colour, " / ", size and then its L, S and R
            // fields.
            Assert.Contains("Red / M L10 S9 R12", synctranscommon.GetSizeInfoForPriceView("Red~~M|L10|S9|R12^"));
        }

        [Theory]
        [InlineData("Red~~b^s^z1.jpg^^|CINC1***Blue~~b2^s2^z1.jpg^^|CINC2***", "1")]
        [InlineData("Red~~b^s^z1.jpg^^|CINC1***Blue~~b2^s2^z2.jpg^^|CINC2***", "0")]
        [InlineData("Red~~b^s^z1.jpg^^|CINC1***", "0")]
        [InlineData("", "0")]
        public void SameZoomImageOnlyWhenEveryColourSharesIt(string sColorInfo, string sExpected)
        {
            // "1" only with two or more colours whose third "^" field, the zoom image, is the
            // same. One colour or empty text gives "0".
            Assert.Equal(sExpected, synctranscommon.GetSameZimgYes(sColorInfo));
        }

        [Fact]
        public void PostedTextLosesQuotesSkuPartsAndPersonalData()
        {
            var synccommon = new cscSyncCommon.cscSyncCommon();
            // The "&SKU=..." part is removed from the image URL.
            Assert.Equal("a.jpg", synccommon.PimgClearSKU("US", "m", "a.jpg&SKU=12"));
            // The name is trimmed and loses its apostrophe.
            Assert.Equal("Kids Top", synccommon.PostPname(" Kid's Top "));
            string sPimg = "//h/a.jpg", sPimgP = "http://h/b.jpg", sPimgD = "https://h/c.jpg";
            synccommon.PimgHttps("US", "m", ref sPimg, ref sPimgP, ref sPimgD);
            // Protocol-relative and http image URLs both become https.
            Assert.Equal("https://h/a.jpg|https://h/b.jpg|https://h/c.jpg", sPimg + "|" + sPimgP + "|" + sPimgD);

            string sPname = "Top call 010-1234-5678", sBrand = "B", sStory = "<p>mail me@shop.com</p>";
            // The phone number in the name and the e-mail address in the description are removed;
            // the space before each stays.
            synctranscommon.GetTransValueLastArrange("US", "m", ref sPname, ref sBrand, ref sStory);
            Assert.Equal("Top call ", sPname);
            Assert.Equal("<p>mail </p>", sStory);
        }

        [Theory]
        [InlineData("http://t.test/p/bag.html?size=M", true)]
        [InlineData("http://t.test/p/shoe.html?size=S", false)]
        public void ToryburchPageWithASizeIsDoneOnlyForTheRequestedProduct(string sWurl, bool bExpected)
        {
            bool bDone = false;
            string sUrlX1 = "", sUrlX2 = "";
            var sb = new System.Text.StringBuilder();
            // The page text and the mark strings are the same in both cases; only the loaded URL
            // differs, and the size query must match the requested product's.
            new cscGetWeb.cscGetWebDoneMain_Setting().GetWebDoneMain_Mall_toryburch_gw_US("US", "toryburch_gw", "http://t.test/p/bag.html?size=M", sWurl,
                "PriceContainer product-detailsTitle Sign up for emails", "Complete", "완료", 1, false, ref bDone, ref sUrlX1, ref sUrlX2, ref sb);
            Assert.Equal(bExpected, bDone);
        }

        [Fact]
        public void FeeDaysCountToTheFeeDate()
        {
            string sKeep = cscVari.cscVari.gsFeeDate8;
            try
            {
                // Three days before today gives "-3", so days past the fee date come out negative.
                cscVari.cscVari.gsFeeDate8 = System.DateTime.Today.AddDays(-3).ToString("yyyyMMdd");
                Assert.Equal("-3", cscVari.cscVari.gsFeePassDay);
                // Text that is not a date gives an empty count.
                cscVari.cscVari.gsFeeDate8 = "soon";
                Assert.Equal("", cscVari.cscVari.gsFeePassDay);
            }
            finally
            {
                // gsFeeDate8 is static, so the old value is put back for other tests.
                cscVari.cscVari.gsFeeDate8 = sKeep;
            }
        }
    }
}
