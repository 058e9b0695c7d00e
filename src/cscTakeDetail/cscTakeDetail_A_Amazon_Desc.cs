/*
 * Pulls Amazon product description text out of page HTML and reshapes stored description text.
 * GetAmazonDesc unifies the casing of "Product Description", uses the cscTakeCommon marker helpers
 * to carve a details part and a manufacturer part out of the HTML, and joins them under fixed
 * labels. GetAmazon_DescStd narrows stored text to the block between the AmazonDescStd start and
 * end comments when that block is present.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;




using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

using WelraLix.Auction;
using WelraLix.cscTelsanor;
using static WelraLix.Auction.auc_API;

namespace WelraLix.cscTakeDetail
{
    internal class cscTakeDetail_A_Amazon_Desc
    {

        


        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();


        public void GetAmazonDesc(string sHtml, out string sDescStd)
        {

            string sStory_Fr = String.Empty;
            string sStory_Detail = String.Empty;


            sDescStd = String.Empty;


            // Both lowercase variants are mapped to one casing because every later IndexOf and
            // marker search is case-sensitive and looks only for "Product Description".
            sHtml = sHtml.Replace("Product description", "Product Description");
            sHtml = sHtml.Replace("product description", "Product Description");

            if (sHtml.IndexOf("Product Description")>-1&& sHtml.IndexOf("Product details") > -1)
            {
                

                //■ Product Description만 들어 있 웹사이트
                sStory_Detail = tcommon.StartEnd(sHtml, "Product Description", "Product details");
                // A "#productDescription" marker sitting past position 100 of the slice selects
                // the style-block trim; otherwise the slice is cut between the script end and the
                // detail bullets.
                if (sStory_Detail.IndexOf("#productDescription") > 100)
                {
                    sStory_Detail = tcommon.StartEnd(sStory_Detail, "(^^*)", "#productDescription");

                    sStory_Detail = sStory_Detail.Replace("<style type='text/css'>", String.Empty);

                }
                else
                {
                    sStory_Detail = tcommon.StartEndL(sStory_Detail, "</script>", "id='detail-bullets'");
                    // Appending ">" even to an empty cut leaves a length of 1, which is enough to
                    // skip the fallback below.
                    sStory_Detail += ">";
                }




            }


            // Runs only while sStory_Detail is still empty, for example when the page has no
            // "Product details" heading, and then cuts the description up to the manufacturer
            // section.
            if (sStory_Detail.Length < 1 && sHtml.IndexOf("Product Description") > -1 && sHtml.IndexOf("From the manufacturer") > -1)
            {

                //https://www.amazon.com/Ochstin-Monogram-Binocular-Anti-lost-Birdwatching/dp/B07PCH1QZT

                sStory_Detail = tcommon.StartEnd(sHtml, "Product Description", "From the manufacturer");
                sStory_Detail= tcommon.StartEndL(sStory_Detail, "id='productDescription'", "<style");
                sStory_Detail = tcommon.StartEndL(sStory_Detail, ">", "</div>");


            }

                // Checked independently of the detail branches, so both parts can be filled from
                // the same page.
                if (sHtml.IndexOf("From the manufacturer") > -1 && sHtml.IndexOf("Product details") > -1)
            {


                sStory_Fr = tcommon.StartEnd(sHtml, "From the manufacturer", "Product details");
                sStory_Fr = tcommon.StartEndL(sStory_Fr, "</script>", "id='detail-bullets'");
                sStory_Fr += ">";


                

            }


            // Both labels are written even when their parts are empty, so a page with neither part
            // yields just "[From the manufacturer][Product details]".
            StringBuilder sb = new StringBuilder();
            sb.Append("[From the manufacturer]");
            sb.Append("" + sStory_Fr);
            sb.Append("[Product details]");
            sb.Append("" + sStory_Detail + "");



            sDescStd = sb.ToString();





        }


        public void GetAmazon_DescStd(string sStory, out string sStoryCoupang)
        {
            //https://www.amazon.com/Ochstin-Monogram-Binocular-Anti-lost-Birdwatching/dp/B07PCH1QZT
            sStoryCoupang = sStory;
            // Without the start marker the whole input passes through unchanged to the ASIN check.
            if(sStory.IndexOf("<!--AmazonDescStd_STRAT-->■■") > -1)
            {
                sStoryCoupang = tcommon.StartEnd(sStory, "<!--AmazonDescStd_STRAT-->■■", "<!--AmazonDescStd_END-->");
            }

            // The ASIN cut reads from the trimmed block and keeps only the text before "ASIN :"
            // whenever it sits past position 10.
            if(sStoryCoupang.IndexOf("ASIN :") > 10)
            {
                sStoryCoupang = tcommon.StartEnd(sStoryCoupang, "(^^*)", "ASIN :");
            }           


        }



    }
}
