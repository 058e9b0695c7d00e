using System.Text;

namespace WelraLix.cscReplace
{
    /// <summary>
    /// Applies the replacement texts to the product name, brand and story before they are
    /// translated ("Source") or sent ("Result"), and writes what changed into the caller's log.
    /// </summary>
    class cscReplace_Get
    {
        cscReplace_Data_Pname replace_data_pname = new cscReplace_Data_Pname();

        /// <summary>
        /// Name, brand and story get the common replacements of sStep; the name then gets the
        /// mall's own name rules (cscReplace_Data_Pname) where the account uses them. Maker and
        /// origin have no rules and come back as they are.
        /// </summary>
        public void ReplaceMain(string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sBrandOriginal, string sWork, string sStep
            , ref string sPname, ref string sBrand, ref string sStory, ref string sMaker, ref string sNation, ref StringBuilder sbReplacePrint)
        {
            ReplaceMainPname(sStep, ref sPname, ref sbReplacePrint);
            ReplaceMainBrand(sStep, ref sBrand, ref sbReplacePrint);
            ReplaceMainStory(sStep, ref sStory, ref sbReplacePrint);

            if (replace_data_pname.PnameReplaceYes(sMallKind, sMallID) == true)
            {
                string sPnameBefore = sPname;
                replace_data_pname.GetPnameReplace_Result(sMallKind, sMallID, ref sPname);
                if (sPname.Equals(sPnameBefore) == false)
                {
                    sbReplacePrint.AppendLine("[" + sWork + "] 상품명변경(" + sMallKind + "/" + sMallID + ") : " + sPnameBefore + " => " + sPname);
                }
            }
        }

        public void ReplaceMainPname(string sStep, ref string sPname, ref StringBuilder builder)
        {
            ReplaceMainText(sStep, "상품명", true, ref sPname, ref builder);
        }

        public void ReplaceMainBrand(string sStep, ref string sBrand, ref StringBuilder builder)
        {
            ReplaceMainText(sStep, "브랜드", true, ref sBrand, ref builder);
        }

        public void ReplaceMainStory(string sStep, ref string sStory, ref StringBuilder builder)
        {
            ReplaceMainText(sStep, "상품설명", false, ref sStory, ref builder);
        }

        /// <summary>
        /// The common replacement: "[B]" (or "[b]") written in a text stands for a space, as in
        /// the name rules; in a name or brand runs of spaces are then narrowed to one. The story
        /// keeps its spacing.
        /// </summary>
        private void ReplaceMainText(string sStep, string sName, bool bNarrowSpaces, ref string sText, ref StringBuilder builder)
        {
            if (sText == null || sText.Length < 1) return;

            string sBefore = sText;
            sText = sText.Replace("[B]", " ").Replace("[b]", " ");
            while (bNarrowSpaces && sText.IndexOf("  ") > -1)
            {
                sText = sText.Replace("  ", " ");
            }

            if (sText.Equals(sBefore) == false)
            {
                builder.AppendLine("[" + sStep + "] " + sName + "치환 : " + sBefore + " => " + sText);
            }
        }
    }
}
