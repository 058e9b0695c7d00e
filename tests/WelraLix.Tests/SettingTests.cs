/*
 * Checks the setting and price helpers one computation at a time: url checks, mall site lookup,
 * letter folding, image flags, tag and url building, and the price band formula. The constructor
 * signs in before every test, since xUnit builds a new instance for each test. The later tests
 * call TestDb.Start, make their tables with the program's own makers, delete the rows of mall ab-1
 * or zz-9, insert only the rows they need, and read them back through the code under test, so rows
 * left by an earlier run do not change the result.
 */
using System.Collections;
using WelraLix.cscCommon;
using Xunit;
using static WelraLix.Tests.TestDb;

namespace WelraLix.Tests
{
    /// <summary>
    /// The setting classes' computations, through their callers where the build holds them.
    /// </summary>
    public class SettingTests
    {
        public SettingTests()
        {
            Program.SignIn();
        }

        // Amazon malls: a product url must hold /dp/; other malls always pass (cscGetWeb_Url_Valid).
        [Theory]
        [InlineData("US", "amazon", "https://www.amazon.com/s?k=bag", false)]
        [InlineData("US", "amus_shoes", "https://www.amazon.com/gp/bestsellers", false)]
        [InlineData("US", "aweb_us", "https://www.amazon.com/dp/B00X1", true)]
        [InlineData("JP", "amus_shoes", "https://www.amazon.com/gp/bestsellers", true)]
        [InlineData("US", "nordstrom", "https://shop.nordstrom.com/s/123", true)]
        public void UrlValidChecksOnlyAmazonMalls(string sMallKind, string sMallID, string sUrl, bool bValid)
        {
            // The JP row passes with the same mall id and url that fail under US, so the check
            // depends on the mall kind as well as the mall id.
            Assert.Equal(bValid, new cscGetWeb.cscGetWeb_Url_Valid().UrlValidYes(sMallKind, sMallID, sUrl));
        }

        [Fact]
        public void AmazonYesGivesTheSiteOfTheMallKind()
        {
            cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
            string sUrl;
            // A recognised mall gives the site of its mall kind; otherwise the call returns false
            // and sets the out url to string.Empty.
            Assert.True(amazoncommon.AmazonYes("JP", "amjp_book", out sUrl));
            Assert.Equal("https://www.amazon.co.jp", sUrl);
            Assert.False(amazoncommon.AmazonYes("US", "ebags", out sUrl));
            Assert.Equal(string.Empty, sUrl);
        }

        [Theory]
        [InlineData("Crème Brûlée", "Creme Brulee")]
        [InlineData("Straße Æther Øre", "Strasse AEther Ore")]
        [InlineData("나이키 Ñandú 2", "나이키 Nandu 2")]
        public void EuroChangeTurnsEuropeanLettersIntoPlainOnes(string sPname, string sResult)
        {
            // The name is rewritten in place through ref; ß becomes ss and Æ becomes AE, so the
            // text can get longer, while Hangul and digits are left as they are.
            new cscEuro.cscEuroChange().EuroChange_PriceMallTxt("IT", "yoox", ref sPname);
            Assert.Equal(sResult, sPname);
        }

        [Theory]
        [InlineData("http://img.example/a.jpg", "1")]
        [InlineData("", "0")]
        public void ImgYesIsSetOnlyForAnImageAddress(string sImgSrc, string sYes)
        {
            string sP = "0", sC = "0", sS = "0";
            // The three ref flags start at "0"; a non-empty source sets all three to "1", and an
            // empty one leaves them at "0".
            new cscMyCommon.cscMyCommon_ImgYesByImgSrc().GetImgYesByImgSrc("US", "mall", sImgSrc, ref sP, ref sC, ref sS);
            Assert.Equal(new[] { sYes, sYes, sYes }, new[] { sP, sC, sS });
        }

        [Fact]
        public void TelriVioTagCarriesTheMarkerAndLinksTheProduct()
        {
            cscTelriVio.cscTelriVio telrivio = new cscTelriVio.cscTelriVio();
            string sTag = telrivio.GetTelriVioImgTag("US", "ab-1", "P100", "quanezo", "http://shop.example/p/100");
            Assert.Contains("class='" + cscVari.cscVariTelriVio.gsTelriVio + "'", sTag);
            Assert.Contains("<a href='http://shop.example/p/100'", sTag);
            Assert.Contains("src='http://127.0.0.1:18090/telrivio/img.php?CustID=welra&MallKind=US&MallID=ab-1&ProdInc=P100&Site=quanezo'", sTag);
            // The overload without a product url gives the image tag with no link around it.
            Assert.DoesNotContain("<a ", telrivio.GetTelriVioImgTag("US", "ab-1", "P100", "lorvatra"));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void XMLStockUrlSendsTheStockDateOnlyWhenFiltered(bool bFilter, bool bDateSent)
        {
            // The same arguments are sent with the filter on and off, so only the filter decides
            // whether the two status dates appear; the order text comes back with its space
            // encoded as %20.
            string sUrl = new cscSetting.cscSettingCust().XMLStockUrl("X", "US", "ab-1", "", "", "0000000000", "ZZZZZZZZZZ", "100",
                                                                      "10", "", "", "", bFilter, "20240101", "20240131", "Pcode desc");
            Assert.StartsWith("http://127.0.0.1:18090/SelveVia/StockList.php?CustID=welra&Stock=X&MallKind=US&MallID=ab-1", sUrl);
            Assert.Contains("&OrderBy=Pcode%20desc", sUrl);
            Assert.Equal(bDateSent, sUrl.Contains("&ProdStatusDateA=20240101&ProdStatusDateZ=20240131"));
        }

        [Theory]
        [InlineData("1", "welraadd1")]
        [InlineData("0", "welra")]
        public void CustIDAddIsTheLoginWithTheAddNumber(string sAddNum, string sCustID)
        {
            // The add number is appended to the signed-in id after "add"; "0", the main site,
            // gives the id alone.
            Assert.Equal(sCustID, new cscAdd.cscAddCommon().GetCustIDAdd(sAddNum));
        }

        // (price + AddValue) * RateValue in the band that holds the sale price; outside every band
        // or for a non-numeric price nothing changes.
        [Theory]
        [InlineData("15000", "10000", "11550")]
        [InlineData("50000", "10000", "10000")]
        [InlineData("abc", "10000", "10000")]
        [InlineData("25000", "20000", "19000")]
        public void AddPriceResultUsesTheBandOfTheSalePrice(string sSprice, string sPrice, string sResult)
        {
            // Each band is sale-price start, end, AddValue and RateValue, separated by pipes; the
            // other 48 slots stay null. Traced: sale 15000 lies in 0..19999, so (10000 + 500) *
            // 1.1 = 11550; sale 25000 lies in 20000..29999, so (20000 + 0) * 0.95 = 19000; 50000
            // is in no band and "abc" is not a number, so the price stays 10000.
            string[] asArrange = new string[50];
            asArrange[0] = "0|19999|500|1.1";
            asArrange[1] = "20000|29999|0|0.95";
            new cscAdd.cscAddPriceArrange().GetAddPriceResult("1", sSprice, asArrange, ref sPrice);
            Assert.Equal(sResult, sPrice);
        }

        // ---- The tests below need the SQL stand-in (stubs/SqlServer); their tables are made by
        // the program's makers, their rows are of the malls ab-1 (US) and zz-9 (none). ----

        // Add 1 reads cgAddPriceArrange and add 2 cgAdd2PriceArrange (cscAddCommon.GetAddNumX),
        // through the price correction that names cgAdd{X}PriceArrange.
        [Fact]
        public void AddPriceArrangeReadsTheTableOfTheAddNumber()
        {
            Start();
            // Both add tables are made in one Make call, which rereads the table list first; the
            // deletes then remove rows from earlier runs, so each insert below is the only band of
            // ab-1 in its table.
            Make(() => { new cscMakeTable.cscMakeTable_AddPriceArrange().MakeTable("1"); new cscMakeTable.cscMakeTable_AddPriceArrange().MakeTable("2"); });
            Exec("delete from [dbo].cgAddPriceArrange where MallID = 'ab-1'");
            Exec("delete from [dbo].cgAdd2PriceArrange where MallID = 'ab-1'");
            Exec("insert [dbo].cgAddPriceArrange (MallKind, MallID, SpriceS, SpriceE, AddValue, RateValue) values ('US', 'ab-1', 0, 99999, 500, 1.1)");
            Exec("insert [dbo].cgAdd2PriceArrange (MallKind, MallID, SpriceS, SpriceE, AddValue, RateValue) values ('US', 'ab-1', 0, 99999, 0, 2)");

            cscPrice.cscPriceCorrect_AddPriceArrange pricecorrect = new cscPrice.cscPriceCorrect_AddPriceArrange();
            string sLrprice = "10000", sSrprice = "9000", sAddValue, sRateValue;
            bool bAddYes;
            // The 9000 sale price picks the band, and both prices go through it: (10000 + 500) *
            // 1.1 = 11550 and (9000 + 500) * 1.1 = 10450.
            pricecorrect.GetAddPriceArrange("1", "US", "ab-1", "9000", ref sLrprice, ref sSrprice, out sAddValue, out sRateValue, out bAddYes);
            Assert.Equal(new[] { "11550", "10450" }, new[] { sLrprice, sSrprice });

            sLrprice = "10000"; sSrprice = "9000";
            // With add 2 the same prices read the other table: (10000 + 0) * 2 = 20000 and (9000 +
            // 0) * 2 = 18000, which also shows that add 1's band was not used.
            pricecorrect.GetAddPriceArrange("2", "US", "ab-1", "9000", ref sLrprice, ref sSrprice, out sAddValue, out sRateValue, out bAddYes);
            Assert.Equal(new[] { "20000", "18000" }, new[] { sLrprice, sSrprice });

            // The lists the transfers load hold the bands in SpriceS order.
            Exec("insert [dbo].cgAdd2PriceArrange (MallKind, MallID, SpriceS, SpriceE, AddValue, RateValue) values ('US', 'ab-1', 100000, 199999, 1000, 1)");
            ArrayList alArrange = new ArrayList();
            new cscAdd.cscAddPriceArrange().GetArrayAddPriceArrange("2", "US", "ab-1", ref alArrange);
            Assert.Equal(2, alArrange.Count);
            string sPrice = "150000";
            // 150000 lies only in the 100000..199999 band, so (150000 + 1000) * 1 = 151000.
            new cscAdd.cscAddPriceArrange().GetAddPriceResult("2", "150000", alArrange, ref sPrice);
            Assert.Equal("151000", sPrice);
        }

        // cgAddMall: the main site and add 1..5 per mall; a mall that is not listed goes to the main site only.
        [Fact]
        public void GetAddYesReadsTheMallRow()
        {
            Start();
            Exec("delete from [dbo].cgAddMall where MallID in ('ab-1', 'zz-9')");
            // The flags are stored as 0 or 1 in the order main site, then add 1 to add 5; the out
            // values come back in the same order.
            Exec("insert [dbo].cgAddMall (MallKind, MallID, Add0Yes, Add1Yes, Add2Yes, Add3Yes, Add4Yes, Add5Yes) values ('US', 'ab-1', 0, 1, 0, 1, 0, 1)");
            cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
            bool b0, b1, b2, b3, b4, b5;
            addsetting.GetAddYes("1", "US", "ab-1", out b0, out b1, out b2, out b3, out b4, out b5);
            Assert.Equal(new[] { false, true, false, true, false, true }, new[] { b0, b1, b2, b3, b4, b5 });
            // zz-9 has no row after the delete, so this four-flag overload gives the main site
            // only.
            new cscAdd.cscAddCommon().GetAddYes("1", "US", "zz-9", out b0, out b1, out b2, out b3);
            Assert.Equal(new[] { true, false, false, false }, new[] { b0, b1, b2, b3 });
        }

        // cg(Add)Mapping both ways; a blank level is looked up as "0" and "0" comes back blank.
        [Fact]
        public void CcodeMappingOfAnAddNumber()
        {
            Start();
            Make(() => new cscMakeTable.cscMakeTable_AddMapping().MakeTable("2"));
            Exec("delete from [dbo].cgAdd2Mapping where Ccode1 = '10' or Ccode1A = 'A1'");
            Exec("insert [dbo].cgAdd2Mapping (Ccode1, Ccode2, Ccode3, Ccode4, Ccode1A, Ccode2A, Ccode3A, Ccode4A) values ('10', '20', '0', '0', 'A1', 'B2', 'C3', '0')");
            cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
            string s1, s2, s3, s4, sCate;
            // The blank third and fourth levels are looked up as "0", so the row matches; its "0"
            // fourth target comes back as "", and the call returns true for the hit.
            Assert.True(addcommon.GetCcodeAdd("2", "10", "20", "", "", out s1, out s2, out s3, out s4, out sCate));
            Assert.Equal(new[] { "A1", "B2", "C3", "" }, new[] { s1, s2, s3, s4 });

            // The reverse lookup matches on the A side and returns 10 and 20, with the two "0"
            // source levels given as blanks.
            addcommon.GetCcodeSrcAdd("2", "A1", "B2", "C3", "", out s1, out s2, out s3, out s4);
            Assert.Equal(new[] { "10", "20", "", "" }, new[] { s1, s2, s3, s4 });
            // The main site has no mapping: its codes stay.
            addcommon.GetCcodeSrcAdd("0", "A1", "B2", "C3", "", out s1, out s2, out s3, out s4);
            Assert.Equal(new[] { "A1", "B2", "C3", "" }, new[] { s1, s2, s3, s4 });
        }

        // Stills holding an active leave-out text of the mall (cgImgRemoveMall) are cut from the
        // still info that the transfer sends (per-mall table cgStillMain_ab1_US).
        [Fact]
        public void StillInfoLeavesOutTheMallsRemovedImages()
        {
            Start();
            Make(() =>
            {
                new cscMakeTable.cscMakeTable_Still().MakeTable("F", "US", "ab-1");
                new cscMakeTable.cscMakeTable_ImgRemoveMall().MakeTable();
            });
            Exec("delete from [dbo].cgStillMain_ab1_US");
            Exec("delete from [dbo].cgImgRemoveMall where MallID = 'ab-1'");
            Exec("insert [dbo].cgStillMain_ab1_US (Sinc, ProdInc, Still, ViewYes, DeleteYes) values (1, 'P1', 'http://img.example/p1_1.jpg', 1, 0)");
            Exec("insert [dbo].cgStillMain_ab1_US (Sinc, ProdInc, Still, ViewYes, DeleteYes) values (2, 'P1', 'http://img.example/LOGO_banner.gif', 1, 0)");
            Exec("insert [dbo].cgStillMain_ab1_US (Sinc, ProdInc, Still, ViewYes, DeleteYes) values (3, 'P1', 'http://img.example/size_chart.jpg', 1, 0)");
            // The active rule is lower case while the file name of still 2 is upper case, so the
            // match is expected to ignore case; the second rule is marked deleted and removes
            // nothing.
            Exec("insert [dbo].cgImgRemoveMall (CustID, MallKind, MallID, ImgKind, UrlTxt, UseYes, DeleteYes) values ('welra', 'US', 'ab-1', 'S', 'logo_', 1, 0)");
            Exec("insert [dbo].cgImgRemoveMall (CustID, MallKind, MallID, ImgKind, UrlTxt, UseYes, DeleteYes) values ('welra', 'US', 'ab-1', 'S', 'size_chart', 1, 1)");

            string sStillInfo;
            Assert.True(new cscQuaneZo.cscQuaneZo_Main_ProductDesc_StillInfo().GetTransDataStill("F", "US", "ab-1", "P1", out sStillInfo));
            // Each kept still is its Sinc, the separator character and its url, closed by ^; still
            // 2 is cut by the logo rule, and still 3 stays because its rule is deleted.
            Assert.Equal("1▦http://img.example/p1_1.jpg^3▦http://img.example/size_chart.jpg^", sStillInfo);
        }
    }
}
