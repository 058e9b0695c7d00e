/*
 * Produces the final product description HTML. The story text is normalized and handed with the
 * image data to the cell builder, and the returned markup is reformatted and extended with any
 * configured notice before being wrapped in a centered div. The cell builder fills the two image
 * outputs that GetProdContents passes back to its caller.
 */
using WelraLix.cscAdd;
using WelraLix.cscAmazonCommon;
using WelraLix.cscTelriVio;
using WelraLix.cscCommon;
using WelraLix.cpy0Version;
using WelraLix.cscCustSet;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdContents
    {
        cscLogin login = new cscLogin();

        cscAddCommon addcommon = new cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCate addsettingcate = new cscAddSettingCate();
        cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        cscPelreBex_Main_ProdContents_CellForm pelrebex_main_prodcontents_cellform = new cscPelreBex_Main_ProdContents_CellForm();
        cscPelreBex_Main_ProdContents_ImgTag pelrebex_main_prodcontents_imgtag = new cscPelreBex_Main_ProdContents_ImgTag();
        cscPelreBex_Main_ProdContents_Notice pelrebex_main_prodcontents_notice = new cscPelreBex_Main_ProdContents_Notice();
        cscPelreBex_Main_ProdContents_Story pelrebex_main_prodcontents_story = new cscPelreBex_Main_ProdContents_Story();
        cscPelreBex_Main_ProdContents_Setting pelrebex_main_prodcontentssetting = new cscPelreBex_Main_ProdContents_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVariPelreBex varimynh = new cscVariPelreBex();
        cscVersion version = new cscVersion();

        /// <summary>
        /// When the story contains the marker text, it is cut with StartEnd twice, first starting
        /// from that marker and then from a &lt;br&gt;, with both cuts ending at the same closing
        /// token.
        /// </summary>
        public void StoryRemovePnameSrc(ref string sStory)
        {
            if (sStory.IndexOf("원본상품명") > -1)
            {
                sStory = tcommon.StartEnd(sStory, "원본상품명", "(^^**)");
                sStory = tcommon.StartEnd(sStory, "<br>", "(^^**)");
            }
        }

        public string GetProdContents(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sImgYesP, string sImgYesC,
            string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku,
            out string sZimgRep, out string sZimgSrcRep)
        {
            string sProdContents = string.Empty;

            // Story newlines become <br> before CR and tabs are dropped, so line breaks survive
            // and later turn into <p>; the last replace removes the literal two-character text \t.
            sStory = sStory.Replace("\n", "<br>");
            sStory = sStory.Replace("\r", string.Empty);
            sStory = sStory.Replace("\t", string.Empty);
            sStory = sStory.Replace("\\t", string.Empty);

            StoryRemovePnameSrc(ref sStory);

            sZimgRep = string.Empty;

            sProdContents = pelrebex_main_prodcontents_cellform.GetContentCell(sAddNum, sMallKind, sMallID, sProdInc, sImgYesP, sImgYesC,
                sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku, out sZimgRep, out sZimgSrcRep);

            // Self-closing break variants are unified first so that the next line converts every
            // break form to <p>.
            sProdContents = sProdContents.Replace("<br />", "<br>");
            sProdContents = sProdContents.Replace("<br/>", "<br>");
            sProdContents = sProdContents.Replace("<br>", "<p>").Replace("<BR>", "<p>").Replace("<Br>", "<p>");
            sProdContents = sProdContents.Replace("<center>", string.Empty);

            // Newlines become spaces, and a single pass halves runs of double spaces, so three
            // spaces become two rather than one.
            sProdContents = sProdContents.Replace("\n", " ").Replace("\r", " ");
            sProdContents = sProdContents.Replace("  ", " ");

            // The configured notice is appended after the <p> conversion, so its own breaks are
            // not rewritten.
            pelrebex_main_prodcontents_notice.GetContentWithNotice(sMallKind, sMallID, sProdInc, ref sProdContents);

            return "<div align='center'>" + sProdContents + "</div>";
        }

        private void GetImgCharSrcPelreBex(ref string sImgUrl)
        {
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");
        }
    }
}
