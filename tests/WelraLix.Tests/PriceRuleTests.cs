/*
 * Tests the price and text rules that run without a database. Prices are rounded to the nearest
 * hundred through three entry points: plain, per mall, and string. Other tests cover the
 * result-price detail when the sale price is blank, the best-price choice between two computed
 * prices, the option-code colour list and the common replacement pass. Several tests read the
 * static login state, so they call Program.SignIn first. The best-price test sets its own login ID
 * and signs in again in a finally block so later tests see the usual state.
 */
using System.Text;
using System.Windows.Forms;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscReplace;
using Xunit;

namespace WelraLix.Tests
{
    /// <summary>
    /// Rules that need no database: rounding, the result-price guard, the option-code
    /// display switch and the common replacements.
    /// </summary>
    public class PriceRuleTests
    {
        /// <summary>
        /// Halves go to the even hundred: 12350 is 123.5 hundreds and becomes 124 (12400), while
        /// 12250 is 122.5 and becomes 122 (12200).
        /// </summary>
        [Theory]
        [InlineData(12345.0, 12300.0)]
        [InlineData(12350.0, 12400.0)]
        [InlineData(12250.0, 12200.0)]
        [InlineData(157349.9, 157300.0)]
        public void RoundResultSnapsToTheNearestHundredHalvesToEven(double dPrice, double dExpected)
        {
            cscPriceRound priceround = new cscPriceRound();

            double dPlain = dPrice;
            priceround.GetRoundResult(ref dPlain);
            double dMall = dPrice;
            // The mall overload for US and amazon must give the same result as the plain overload.
            priceround.GetRoundResult("US", "amazon", ref dMall);
            string sPrice = dPrice.ToString();
            // The string overload writes its result back as text, so the assertion compares it
            // with dExpected.ToString(); for these whole values that text has no decimal part.
            priceround.GetRoundResult_String(ref sPrice);

            Assert.Equal(dExpected, dPlain);
            Assert.Equal(dExpected, dMall);
            Assert.Equal(dExpected.ToString(), sPrice);
        }

        [Fact]
        public void RoundResultStringLeavesTextThatIsNoPrice()
        {
            // Text that does not parse as a number must come back unchanged rather than throw.
            string sPrice = "가격없음";
            new cscPriceRound().GetRoundResult_String(ref sPrice);
            Assert.Equal("가격없음", sPrice);
        }

        [Fact]
        public void ResultPriceDetailWithoutANumericSalePriceKeepsPricesAndNeutralValues()
        {
            string sLrpriceSize = "30000";
            string sSrpriceSize = "25000";
            string sAddNum;
            string sRateNum;

            // With an empty sale-price argument, both prices stay as given. The add number "0" and
            // rate "1" are neutral: adding 0 and multiplying by 1 leave a price unchanged.
            new cscPriceResultMall().GetPriceResultDetail("US", "amazon", "", ref sLrpriceSize, ref sSrpriceSize, out sAddNum, out sRateNum);

            Assert.Equal("30000", sLrpriceSize);
            Assert.Equal("25000", sSrpriceSize);
            Assert.Equal("0", sAddNum);
            Assert.Equal("1", sRateNum);
        }

        [Fact]
        public void BestPriceTakesTheKoreanPriceWhenItIsBelowTheGermanComparisonPrice()
        {
            string sLrprice = "150000";
            string sSrprice = "150000";
            StringBuilder sb = new StringBuilder();
            bool bCustSetYes = false;
            // The best-price setting is read for the signed-in account, so the static login ID is
            // swapped for this call only.
            cscCommon.cscLogin.gsLoginID = "caldemex";
            try
            {
                // German: 100 X 1500 X 1.09 + 45000 = 208500; Korean: 100 X 1500 X 1.35 = 202500.
                new cscPriceCorrect_Cust_BestPrice_Setting().GetPriceCorrect_Cust_BestPrice_Main("DE", "mytheresa", "1", "100", "100", "100", "100",
                    "1500", "0", "1.0", "1.0", "BestPrice|FTAB:0^|FTA:0^|LpriceB:100^|SpriceB:100^", ref sLrprice, ref sSrprice, ref sb, ref bCustSetYes);
            }
            finally
            {
                // Signing in again restores the static login state even if the call throws.
                Program.SignIn();
            }

            // The lower of the two figures, 202500, must replace both the retail and the sale
            // price.
            Assert.Equal("202500", sLrprice);
            Assert.Equal("202500", sSrprice);
        }

        [Fact]
        public void ColorListKeepsItsTextsWhenOptionCodeDisplayIsOff()
        {
            Program.SignIn();
            ListView lvwColor = new ListView();
            lvwColor.Items.Add("1").SubItems.Add("BLACK");

            string sResult;
            // The three "0" switches after "1" leave option codes off, so the sub item text stays
            // and no result text is produced.
            new cscOptCode_List().DisplayColor_OptCode("US", "amazon", "1", "0", "0", "0", lvwColor, out sResult);

            Assert.Equal("BLACK", lvwColor.Items[0].SubItems[1].Text);
            Assert.Equal(string.Empty, sResult);
        }

        [Fact]
        public void ReplaceMainTurnsBMarksIntoSpacesAndLogsOnlyChanges()
        {
            Program.SignIn();
            // "[B]" becomes a space and the double space then collapses, giving "NIKE AIR MAX".
            string sPname = "NIKE[B]AIR  MAX";
            string sBrand = "NIKE";
            string sStory = "<p>A[b]B  C</p>";
            string sMaker = "[B]maker";
            string sNation = "US";
            StringBuilder sb = new StringBuilder();

            new cscReplace_Get().ReplaceMain("US", "amazon", "100", "1", "0", "0", "0", sBrand, "Trans", "Result"
                , ref sPname, ref sBrand, ref sStory, ref sMaker, ref sNation, ref sb);

            Assert.Equal("NIKE AIR MAX", sPname);
            Assert.Equal("NIKE", sBrand);
            // In the description the lower-case "[b]" is also replaced, but the double space there
            // is kept.
            Assert.Equal("<p>A B  C</p>", sStory);
            // The maker text is not touched, even though it contains "[B]".
            Assert.Equal("[B]maker", sMaker);
            // Carriage returns are dropped before splitting so the line count does not depend on
            // the newline style; two lines means only the changed fields were logged.
            string[] asLog = sb.ToString().Trim().Replace("\r", "").Split('\n');
            Assert.Equal(2, asLog.Length);
            Assert.StartsWith("[Result] 상품명치환", asLog[0]);
        }
    }
}
