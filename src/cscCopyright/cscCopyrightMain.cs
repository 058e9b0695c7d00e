namespace WelraLix.cscCopyright
{
    /// <summary>
    /// 제한어 검사 (상품 전체): every restricted word of the NH config against the product's whole
    /// text, so a brand word in the name or a name word in the story is caught too.
    /// </summary>
    class cscCopyrightMain
    {
        cscCopyrightCommon copyrightcommon = new cscCopyrightCommon();

        /// <summary>
        /// Looks for any word of the three lists in the name, brand, story and SKU together. A hit
        /// sets sStockYes "0", sResultMsg to "제한어:word (mall)" and sMainYes "1"; otherwise
        /// sStockYes "1", sMainYes "0" and sResultMsg is left as it was.
        /// </summary>
        public void GetStockByCopyrightMain(string sMallKind, string sMallID, string sPname, string sBrand, string sStory, string sSku, ref string sStockYes, ref string sResultMsg, out string sMainYes)
        {
            string[] asPname;
            string[] asBrand;
            string[] asStory;
            copyrightcommon.GetCopyWords(out asPname, out asBrand, out asStory);

            string sText = sPname + "\n" + sBrand + "\n" + sStory + "\n" + sSku;
            string sWord = copyrightcommon.FindWord(sText, asPname);
            if (sWord.Length < 1) { sWord = copyrightcommon.FindWord(sText, asBrand); }
            if (sWord.Length < 1) { sWord = copyrightcommon.FindWord(sText, asStory); }

            sMainYes = "0";
            sStockYes = "1";
            if (sWord.Length > 0)
            {
                sMainYes = "1";
                sStockYes = "0";
                sResultMsg = "제한어:" + sWord + " (" + sMallID + "_" + sMallKind + ")";
            }
        }
    }
}
