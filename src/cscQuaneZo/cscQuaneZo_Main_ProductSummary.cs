/*
 * Builds the product summary from the brand, four category names and the product name. It then
 * merges blanks, turns ampersands into blanks, caps the text at 50 through the blank-aware limiter
 * and hands it to the final arrange step.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProductSummary
    {
        cscCustID custid = new cscCustID();
        cscCommon.cscLimit limit = new cscCommon.cscLimit();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscQuaneZo_Trans_Arrange quaneZo_Trans_Arrange = new cscQuaneZo_Trans_Arrange();

        public void GetLG_ProductSummary(string sMallKind, string sMallID, string sProdInc, string sPname, 
            string sBrand, string sSku, string sCname1, string sCname2, string sCname3, string sCname4, ref string sProductSummary)
        {
            string sLoginID = login.GetLoginID();
            
            // 공통 상황
            sProductSummary = sBrand + " " + sCname1 + " "+ sCname2 + " " + sCname3 + " " + sCname4+
                " " + sPname;

            // Each pass shrinks runs of blanks. With all four category names empty, five blanks
            // sit between brand and name: the first pass leaves three, the second two, and the
            // passes after the ampersand step bring the run to one.
            sProductSummary = sProductSummary.Replace("  ", " ").Trim();
            sProductSummary = sProductSummary.Replace("  ", " ").Trim();
            sProductSummary = sProductSummary.Replace("&", " ").Trim();
            sProductSummary = sProductSummary.Replace("  ", " ").Trim();
            sProductSummary = sProductSummary.Replace("  ", " ").Trim();

            limit.LimitLenWithBlank(ref sProductSummary, 50);
            quaneZo_Trans_Arrange.ProductSummary_ArrangeLast(ref sProductSummary);
        }
    }
}
