/*
 * Checks price, option-code and combo-box lookups against real tables: each test builds its tables
 * through the program's table makers, deletes rows a prior run may have left, seeds fixed rows
 * with Exec, and only then builds the class under test. That way every lookup reads only the
 * seeded data. Private helpers wrap the two GetPrice methods and their long out lists, build a
 * full price-row insert, seed the three option-code tables, and choose the table suffix. Numbers
 * are compared after double.Parse, so the string formatting of returned values does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDDL;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryMall;
using Xunit;
using static WelraLix.Tests.FormCall;
using static WelraLix.Tests.TestDb;

namespace WelraLix.Tests
{
    /// <summary>
    /// Lookups that read the database: they need the SQL Server stand-in. Each test makes
    /// the tables it reads through the program's makers, rows of the malls US/amazon, US/ebay and
    /// UK/asos and of the categories 1 and 2.
    /// </summary>
    public class PriceDbTests
    {
        public PriceDbTests()
        {
            // xUnit creates a new instance for each test, so Start runs before every test, not
            // once per class.
            TestDb.Start();
        }

        [Fact]
        public void ExchangeRateOfAMallKindWithAndWithoutARow()
        {
            TestDb.Make(() => new cscMakeTable.cscMakeTable_PriceExchangeRate().MakeTable());
            // Clearing the whole table leaves the US row as the only one, so any other mall kind
            // has no row.
            Exec("delete from [dbo].cgPriceExchangeRate");
            Exec("insert [dbo].cgPriceExchangeRate (MallKind, ExchangeRateT, ExchangeRateTTS) values ('US', 1300.5, 1320.25)");
            cscPriceExchangeRate priceexchangerate = new cscPriceExchangeRate();

            string sT, sTTS;
            priceexchangerate.GetExchangeRate("US", out sT, out sTTS);
            Assert.Equal(1300.5, double.Parse(sT));
            Assert.Equal(1320.25, double.Parse(sTTS));

            // JP has no row, and the expected result is an empty string for both outputs, not null
            // or "0".
            priceexchangerate.GetExchangeRate("JP", out sT, out sTTS);
            Assert.Equal(string.Empty, sT);
            Assert.Equal(string.Empty, sTTS);
        }

        /// <summary>
        /// In the first case the name holds both SHOES and RUNNING SHOES, and the longer one (20)
        /// is expected. In the UK case the keyword is found only in the nation text, in lower case,
        /// and still gives BAG and 30. Hat matches no row.
        /// </summary>
        [Theory]
        [InlineData("US", "Nike Running Shoes", "", "20", "RUNNING SHOES")]
        [InlineData("US", "Nike Shoes", "", "15", "SHOES")]
        [InlineData("UK", "Leather", "CT:2|bag|", "30", "BAG")]
        [InlineData("US", "Hat", "", "", "")]
        public void KeywordShippingTakesTheLongestKeywordInNameOrNation(string sMallKind, string sPname, string sNation, string sShipping, string sKeyword)
        {
            TestDb.Make(() => new cscMakeTable.cscMakeTable_PricePnameShipping().MakeTable());
            Exec("delete from [dbo].cgPricePnameShipping");
            Exec("insert [dbo].cgPricePnameShipping (MallKind, Keyword, Shipping) values ('US', 'SHOES', 15)");
            Exec("insert [dbo].cgPricePnameShipping (MallKind, Keyword, Shipping) values ('US', 'RUNNING SHOES', 20)");
            Exec("insert [dbo].cgPricePnameShipping (MallKind, Keyword, Shipping) values ('UK', 'BAG', 30)");

            string sWeightKeyword, sKeywordFound, sPnameKeyword;
            // The first, third and fourth arguments stay fixed, so only mall kind, name and nation
            // vary between cases.
            new cscPricePnameShipping().GetPricePnameShipping("F", sMallKind, "mall", "100", sPname, sNation, out sWeightKeyword, out sKeywordFound, out sPnameKeyword);

            Assert.Equal(sKeyword, sKeywordFound);
            // An empty expected shipping marks the no-match case, where only the empty weight is
            // checked.
            if (sShipping.Length > 0)
            {
                Assert.Equal(double.Parse(sShipping), double.Parse(sWeightKeyword));
                // Even when the match comes from the nation text, the returned keyword name is
                // expected to be the product name as given.
                Assert.Equal(sPname, sPnameKeyword);
            }
            else
            {
                Assert.Equal(string.Empty, sWeightKeyword);
            }
        }

        /// <summary>
        /// The band 0 to 100 adds 1000 and then multiplies by 1.1. For 50: (20000+1000)*1.1 = 23100
        /// and (17000+1000)*1.1 = 19800. A sale price of 150 is outside the band, so both prices
        /// stay the same, with add 0 and rate 1.
        /// </summary>
        [Theory]
        [InlineData("50", "23100", "19800", "1000", "1.1")]
        [InlineData("150", "20000", "17000", "0", "1")]
        public void ResultPriceDetailAppliesTheBandOfTheSalePrice(string sSprice, string sLrExpected, string sSrExpected, string sAddExpected, string sRateExpected)
        {
            TestDb.Make(() => new cscMakeTable.cscMakeTable_PriceResultDetail().MakeTable());
            Exec("delete from [dbo].cgPriceResultDetail where MallID = 'amazon'");
            Exec("insert [dbo].cgPriceResultDetail (MallKind, MallID, SpriceS, SpriceE, AddValue, RateValue) values ('US', 'amazon', 0, 100, 1000, 1.1)");

            // Both size prices go in by ref and come back adjusted in place.
            string sLrpriceSize = "20000";
            string sSrpriceSize = "17000";
            string sAdd, sRate;
            new cscPriceResultMall().GetPriceResultDetail("US", "amazon", sSprice, ref sLrpriceSize, ref sSrpriceSize, out sAdd, out sRate);

            // Rounding to 2 places absorbs floating-point error from the multiply by 1.1.
            Assert.Equal(double.Parse(sLrExpected), Math.Round(double.Parse(sLrpriceSize), 2));
            Assert.Equal(double.Parse(sSrExpected), Math.Round(double.Parse(sSrpriceSize), 2));
            Assert.Equal(double.Parse(sAddExpected), double.Parse(sAdd));
            Assert.Equal(double.Parse(sRateExpected), double.Parse(sRate));
        }

        [Fact]
        public void PriceViewSavesTheMallRateIntoThePriceRowBeforeReadingIt()
        {
            // The name must match the one the maker creates, which depends on the same setting
            // MallSuffix reads.
            string sTable = "cgPriceMain" + MallSuffix("US", "amazon");
            TestDb.Make(() => new cscMakeTable.cscMakeTable_Price().MakeTable("F", "US", "amazon"));
            Exec("delete from [dbo]." + sTable);
            // Both rows store an exchange rate of 1200 and an Lrprice of 30000, keyed on ProdInc.
            Exec("insert [dbo]." + sTable + " " + PriceInsert("ProdInc", "100", 1200));
            Exec("insert [dbo]." + sTable + " " + PriceInsert("ProdInc", "101", 1200));
            TestDb.Make(() => new cscMakeTable.cscMakeTable_PriceMallErate().MakeTable());
            Exec("delete from [dbo].cgPriceMallErate where MallKind = 'US' and MallID = 'amazon'");
            // The CustID here matches the first argument ViewGetPrice passes, so this row applies
            // to the call.
            Exec("insert [dbo].cgPriceMallErate (CustID, MallKind, MallID, Erate) values ('welra', 'US', 'amazon', 1350)");

            string sExchangeRate, sLrprice;
            // With a mall rate row present, the exchange rate read is 1350 rather than the row's
            // stored 1200, and Lrprice stays at 30000.
            Assert.True(ViewGetPrice("US", "amazon", "100", out sExchangeRate, out sLrprice));
            Assert.Equal(1350.0, double.Parse(sExchangeRate));
            Assert.Equal(30000.0, double.Parse(sLrprice));

            Exec("delete from [dbo].cgPriceMallErate where MallKind = 'US' and MallID = 'amazon'");
            // With the mall rate row gone, row 101 still reads its own 1200, so the earlier call
            // did not write 1350 into this row.
            Assert.True(ViewGetPrice("US", "amazon", "101", out sExchangeRate, out sLrprice));
            Assert.Equal(1200.0, double.Parse(sExchangeRate));

            // A product with no row makes GetPrice return false and leaves the exchange rate at
            // "0".
            Assert.False(ViewGetPrice("US", "amazon", "999", out sExchangeRate, out sLrprice));
            Assert.Equal("0", sExchangeRate);
        }

        [Fact]
        public void PriceMainReadsStockPricesByPcodeAndCountsAMissingRow()
        {
            string sTable = "cgPriceStock" + MallSuffix("US", "amazon");
            // With "S", the maker creates the cgPriceStock table, which this test keys on Pcode
            // instead of ProdInc.
            TestDb.Make(() => new cscMakeTable.cscMakeTable_Price().MakeTable("S", "US", "amazon"));
            Exec("delete from [dbo]." + sTable);
            Exec("insert [dbo]." + sTable + " " + PriceInsert("Pcode", "S100", 1250));

            int iErrCnt = 0;
            string[] asFound = PriceMainGetPrice("S", "S100", ref iErrCnt);
            Assert.Equal(0, iErrCnt);
            Assert.Equal(1250.0, double.Parse(asFound[0]));

            // iErrCnt is passed by ref and reused, so reaching 1 shows the first call added
            // nothing and the missing row added one.
            asFound = PriceMainGetPrice("S", "S999", ref iErrCnt);
            Assert.Equal(1, iErrCnt);
            Assert.Equal("0", asFound[0]);
        }

        /// <summary>
        /// Color rows exist at levels 1, 2, 3 and 4 for BLACK. A code of 9 at a level stops the
        /// match there, so the deepest level that still matches wins (BK4 down to BK1). The input
        /// RED(1) is expected to match the stored RED[1]. WHITE has no row and stays unchanged. A
        /// size lookup ignores the color row for BLACK and maps XL to 105.
        /// </summary>
        [Theory]
        [InlineData("C", "1", "2", "3", "4", "BLACK", "BK4")]
        [InlineData("C", "1", "2", "3", "9", "BLACK", "BK3")]
        [InlineData("C", "1", "2", "9", "9", "BLACK", "BK2")]
        [InlineData("C", "1", "9", "9", "9", "BLACK", "BK1")]
        [InlineData("C", "1", "2", "3", "4", "RED(1)", "RD")]
        [InlineData("C", "1", "2", "3", "4", "WHITE", "WHITE")]
        [InlineData("S", "1", "2", "3", "4", "BLACK", "BLACK")]
        [InlineData("S", "1", "2", "3", "4", "XL", "105")]
        public void OptionCodeTakesTheMostSpecificCategory(string sOkind, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sOptTxt, string sExpected)
        {
            OptCodeTables();
            cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();

            // The text goes in by ref and is replaced by the code when a row matches, so the test
            // works on a copy.
            string sText = sOptTxt;
            if (sOkind.Equals("C"))
            {
                optcode.GetOptTxtCodeColor("US", "amazon", sCcode1, sCcode2, sCcode3, sCcode4, ref sText);
            }
            else
            {
                optcode.GetOptTxtCodeSize("US", "amazon", sCcode1, sCcode2, sCcode3, sCcode4, ref sText);
            }
            Assert.Equal(sExpected, sText);
        }

        [Fact]
        public void OptionCodeOverloadsReadOnlyTheLevelsTheyAreGiven()
        {
            OptCodeTables();
            cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();

            string sColor1 = "BLACK";
            // The overloads that take fewer category levels are expected to search only those
            // levels. XL stays XL because its only row is at level 4.
            optcode.GetOptTxtCodeColor("US", "amazon", "1", ref sColor1);
            string sColor2 = "BLACK";
            optcode.GetOptTxtCodeColor("US", "amazon", "1", "2", ref sColor2);
            string sSize = "XL";
            optcode.GetOptTxtCodeSize("US", "amazon", "1", "2", ref sSize);

            Assert.Equal("BK1", sColor1);
            Assert.Equal("BK2", sColor2);
            Assert.Equal("XL", sSize);
        }

        [Fact]
        public void CategoryCombosListTheMallsCategoriesWithTheirNames()
        {
            // Unlike MallSuffix, this always adds the suffix.
            string sTable = "cgProdMain" + new cscMallID().GetMallKindID("US", "amazon");
            TestDb.MakeMall("US", "amazon");
            Exec("insert [dbo]." + sTable + " (ProdInc, Ccode1, Ccode2, Ccode3, Ccode4) values ('1', '1', '11', '0', '0')");
            Exec("insert [dbo]." + sTable + " (ProdInc, Ccode1, Ccode2, Ccode3, Ccode4) values ('2', '1', '12', '0', '0')");
            // Category 2 has products but no name row below, so its entry is expected to show the
            // code "2" as its text.
            Exec("insert [dbo]." + sTable + " (ProdInc, Ccode1, Ccode2, Ccode3, Ccode4) values ('3', '2', '21', '0', '0')");
            Exec("delete from [dbo].vwcgPriceCate where Ccode1 in ('1', '2')");
            Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('1', '11', '0', '0', 'Shoes', 'Running', '', '')");
            Exec("insert [dbo].vwcgPriceCate (Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4) values ('1', '12', '0', '0', 'Shoes', 'Boots', '', '')");

            Label lblMallKind = new Label { Text = "US" };
            Label lblMallID = new Label { Text = "amazon" };
            // A ComboBox that sits on no form needs its own BindingContext, or data binding does
            // not fill its items and SelectedValue.
            ComboBox cbo1 = new ComboBox { BindingContext = new BindingContext() };
            ComboBox cbo2 = new ComboBox { BindingContext = new BindingContext() };
            cscQueryMall_ComboBox querymall_combobox = new cscQueryMall_ComboBox();

            querymall_combobox.DisplayCcode1Mall(cbo1, lblMallKind, lblMallID);
            // Only the second-level codes under Ccode1 "1" are expected (11 and 12), with 21 left
            // out.
            querymall_combobox.DisplayCcode2Mall(cbo2, "1", lblMallKind, lblMallID);

            Assert.Equal(new[] { "0", "1", "2" }, Values(cbo1));
            // The first entry of each list is a fixed placeholder with value 0, ahead of the
            // categories.
            Assert.Equal(new[] { "분류1선택", "Shoes", "2" }, Texts(cbo1));
            Assert.Equal(new[] { "0", "11", "12" }, Values(cbo2));
            Assert.Equal(new[] { "분류2선택", "Running", "Boots" }, Texts(cbo2));
        }

        [Fact]
        public void MallKindListHoldsTheKindsOfTheAccountsMalls()
        {
            TestDb.MakeMall("US", "amazon");
            TestDb.MakeMall("US", "ebay");
            TestDb.MakeMall("UK", "asos");
            ComboBox cbo = new ComboBox { BindingContext = new BindingContext() };

            // Skip(1) below drops the leading entry, which holds the value "all" checked at the
            // end.
            new cscDDL_Common().MallKind(cbo, "DEFAULT", true);

            // The kinds of every registered mall (other test classes register theirs), once each, in order.
            List<string> lsKind = Values(cbo).Skip(1).ToList();
            // Passes if US and UK both appear among the listed kinds, whatever other kinds are
            // present.
            Assert.Subset(new HashSet<string>(lsKind), new HashSet<string> { "UK", "US" });
            // The list must already be distinct and in ordinal order, so it equals its own
            // distinct, ordinal-sorted copy.
            Assert.Equal(lsKind.Distinct().OrderBy(k => k, StringComparer.Ordinal), lsKind);
            Assert.Equal(TestDb.Scalar("select count(distinct MallKind) from [dbo].cgQueryMall"), lsKind.Count);
            Assert.Equal("all", cbo.SelectedValue);
        }

        private bool ViewGetPrice(string sMallKind, string sMallID, string sProdInc, out string sExchangeRate, out string sLrprice)
        {
            // These locals only absorb outputs the test does not check.
            string a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11;
            int iErrCnt = 0;
            // GetPrice has 39 outputs in a fixed order. Only the third (Lrprice) and the seventh
            // (exchange rate) are kept, so a change in that order would make these tests read the
            // wrong values.
            bool bOK = new cscPriceCorrectView().GetPrice("welra", sMallKind, sMallID, sProdInc, false,
                out a, out b, out sLrprice, out c, out d, out e, out sExchangeRate, out f, out g, out h, out i, out j, out k, out l, out m,
                out n, out o, out p, out q, out r, out s, out t, out u, out v, out w, out x, out y, out z, out a1, out a2, out a3,
                out a4, out a5, out a6, out a7, out a8, out a9, out a10, out a11, ref iErrCnt);
            return bOK;
        }

        private string[] PriceMainGetPrice(string sPkind, string sProdInc, ref int iErrCnt)
        {
            string a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, sExchangeRate, sLrprice;
            new cscPriceMain().GetPrice("US", "amazon", sPkind, sProdInc, "", false,
                out a, out b, out sLrprice, out c, out d, out e, out sExchangeRate, out f, out g, out h, out i, out j, out k, out l, out m,
                out n, out o, out p, out q, out r, out s, out t, out u, out v, out w, out x, out y, out z, out a1, out a2, out a3,
                out a4, out a5, out a6, out a7, out a8, out a9, out a10, out a11, ref iErrCnt);
            // The exchange rate comes first and Lrprice second, so callers index 0 for the rate.
            return new[] { sExchangeRate, sLrprice };
        }

        /// <summary>
        /// PriceInsert adds values in this same order after the key, so columns and values stay
        /// paired.
        /// </summary>
        private static readonly string[] asPriceCols = ("Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,DeliveryFee,Drate,Dadd,Krate,Kadd,"
            + "CDrateP,CDrateM,CDrateS,CDrateF,CDaddP,CDaddM,CDaddS,CDaddF,CKrateP,CKrateM,CKrateS,CKrateF,CKaddP,CKaddM,CKaddS,CKaddF,"
            + "CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit").Split(',');

        /// <summary>
        /// For example, PriceInsert("Pcode", "S100", 1250) gives "(Pcode, Lprice, ..., Profit)
        /// values ('S100', 0, 0, 30000, ...)". Lrprice is 30000, CExchangeRate is the given rate,
        /// CCstdType is 'D' and every other column is 0.
        /// </summary>
        private string PriceInsert(string sKey, string sProdInc, double dExchangeRate)
        {
            List<string> values = new List<string> { "'" + sProdInc + "'" };
            foreach (string sCol in asPriceCols)
            {
                switch (sCol)
                {
                    case "Lrprice": values.Add("30000"); break;
                    case "CExchangeRate": values.Add(dExchangeRate.ToString()); break;
                    case "CCstdType": values.Add("'D'"); break;
                    default: values.Add("0"); break;
                }
            }
            return "(" + sKey + ", " + string.Join(", ", asPriceCols) + ") values (" + string.Join(", ", values) + ")";
        }

        private void OptCodeTables()
        {
            TestDb.Make(() => new cscMakeTable.cscMakeTable_OptCode().MakeTable());
            // Only rows of US/amazon are removed, so rows of other malls in these tables are kept.
            foreach (string sTable in new[] { "cgOptCode", "cgOptCode3", "cgOptCode4" })
            {
                Exec("delete from [dbo]." + sTable + " where MallKind = 'US' and MallID = 'amazon'");
            }
            // The level-1 row has an empty Ccode2, which sets it apart from the level-2 row in the
            // same table.
            Exec("insert [dbo].cgOptCode (Okind, MallKind, MallID, Ccode1, Ccode2, OptTxt, OptTxtCode) values ('C', 'US', 'amazon', '1', '', 'BLACK', 'BK1')");
            Exec("insert [dbo].cgOptCode (Okind, MallKind, MallID, Ccode1, Ccode2, OptTxt, OptTxtCode) values ('C', 'US', 'amazon', '1', '2', 'BLACK', 'BK2')");
            Exec("insert [dbo].cgOptCode3 (Okind, MallKind, MallID, Ccode1, Ccode2, Ccode3, OptTxt, OptTxtCode) values ('C', 'US', 'amazon', '1', '2', '3', 'BLACK', 'BK3')");
            Exec("insert [dbo].cgOptCode4 (Okind, MallKind, MallID, Ccode1, Ccode2, Ccode3, Ccode4, OptTxt, OptTxtCode) values ('C', 'US', 'amazon', '1', '2', '3', '4', 'BLACK', 'BK4')");
            Exec("insert [dbo].cgOptCode4 (Okind, MallKind, MallID, Ccode1, Ccode2, Ccode3, Ccode4, OptTxt, OptTxtCode) values ('C', 'US', 'amazon', '1', '2', '3', '4', 'RED[1]', 'RD')");
            Exec("insert [dbo].cgOptCode4 (Okind, MallKind, MallID, Ccode1, Ccode2, Ccode3, Ccode4, OptTxt, OptTxtCode) values ('S', 'US', 'amazon', '1', '2', '3', '4', 'XL', '105')");
        }

        private static string MallSuffix(string sMallKind, string sMallID)
        {
            // When QueryMallYes is false, the suffix is empty, so every mall shares the unsuffixed
            // table name.
            return new cscSetting.cscSettingQuery().QueryMallYes() ? new cscMallID().GetMallKindID(sMallKind, sMallID) : string.Empty;
        }
    }
}
