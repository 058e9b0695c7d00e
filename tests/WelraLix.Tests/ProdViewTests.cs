/*
 * Seeds one US mall with product 7301, two colours with a size each and a story, then checks the
 * product window opened from start arguments and the HTML page its builder returns. The static
 * constructor runs once, before the class is first used, so all three tests read the same rows.
 * Page reaches the non-public page builder by reflection, passing the mall kind, mall id and
 * product code.
 */
using System.Reflection;
using System.Windows.Forms;
using WelraLix.torviTro;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// csfProdView opened from the start as "csfProdView US viewus1 7301", and the page that
    /// torviTro_ProdView builds: 7301 (Delta Shirt) has two colours, 7399 has no row.
    /// </summary>
    public class ProdViewTests
    {
        static ProdViewTests()
        {
            TestDb.MakeMall("US", "viewus1", new object[] { 7301, "Delta Shirt", 12m, 25m });
            // Navy is inserted before Ivory; the page test expects that order in the HTML, and a
            // count of two in the colour heading.
            TestDb.Exec("insert dbo.cgColorMain_viewus1_US (ProdInc, ColorTxt, Bimg, DeleteYes) values (7301, 'Navy', 'http://shop.example/c/navy.jpg', 0)");
            TestDb.Exec("insert dbo.cgColorMain_viewus1_US (ProdInc, ColorTxt, Bimg, DeleteYes) values (7301, 'Ivory', 'http://shop.example/c/ivory.jpg', 0)");
            TestDb.Exec("insert dbo.cgSizeMain_viewus1_US (ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, DeleteYes) values (7301, 'Navy', 'M', 12, 25, 0)");
            TestDb.Exec("insert dbo.cgSizeMain_viewus1_US (ProdInc, ColorTxt, SizeTxt, Lprice, Sprice, DeleteYes) values (7301, 'Ivory', 'L', 13, 26, 0)");
            TestDb.Exec("insert dbo.cgStoryMain_viewus1_US (ProdInc, Story) values (7301, '<p>Soft cotton shirt</p>')");
        }

        static string Page(string sProdInc)
        {
            // GetMethod finds the builder only while it remains a non-public instance method with
            // this exact name; otherwise mi is null and every page test fails at Invoke.
            MethodInfo mi = typeof(torviTro_ProdView).GetMethod("GetProdViewHtml", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)mi.Invoke(new torviTro_ProdView(), new object[] { "US", "viewus1", sProdInc });
        }

        [Fact]
        public void StartOpensTheWindowForTheProductItNamesAndRefreshBuildsItsPage()
        {
            // The start arguments are the window name, then mall kind, mall id and product code;
            // the asserts show they reach the static torviTro_ProdView_Vari fields before Show is
            // called.
            using (Form f = Program.GetForm("csfProdView", new[] { "csfProdView", "US", "viewus1", "7301" }))
            using (DialogAnswer ans = new DialogAnswer())
            {
                Assert.Equal("US", torviTro_ProdView_Vari.gsProdView_MallKind);
                Assert.Equal("viewus1", torviTro_ProdView_Vari.gsProdView_MallID);
                Assert.Equal("7301", torviTro_ProdView_Vari.gsProdView_ProdInc);
                f.Show();
                Application.DoEvents();
                Assert.Contains("상품코드 : 7301 쇼핑몰 : viewus1_US", f.Text);
                Field<Button>(f, "btnProdView새로고침").PerformClick();
                // DialogAnswer records the text of any message box raised while it lives, so an
                // empty list means the refresh rebuilt the page without an error box.
                Assert.Empty(ans.Texts);
                Field<Button>(f, "btnProdView창닫기").PerformClick();
                Assert.False(f.Visible);
            }
        }

        [Fact]
        public void PageHoldsTheProductAndItsTwoColoursWithTheirSizes()
        {
            string sHtml = Page("7301");
            Assert.Contains("Delta Shirt", sHtml);
            Assert.Contains("http://shop.example/p/7301", sHtml);
            Assert.Contains("색상 (2)", sHtml);
            Assert.True(sHtml.IndexOf("Navy") < sHtml.IndexOf("Ivory"));
            Assert.Contains("http://shop.example/c/ivory.jpg", sHtml);
            Assert.Contains("L (", sHtml);
            Assert.Contains("<p>Soft cotton shirt</p>", sHtml);
        }

        [Fact]
        public void PageOfACodeWithNoRowIsEmptyWithoutError()
        {
            using (DialogAnswer ans = new DialogAnswer())
            {
                string sHtml = Page("7399");
                Assert.Contains("상품정보가 없습니다.", sHtml);
                Assert.DoesNotContain("색상", sHtml);
                Assert.Empty(ans.Texts);
            }
        }
    }
}
