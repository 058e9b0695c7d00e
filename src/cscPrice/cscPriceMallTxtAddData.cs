/*
 * Appends a [PTADDDATA] block to a shared result builder for selected malls. GetAddData first asks
 * cscPriceMallTxtAddDataSetting whether the mall and kind pair qualifies, and returns without
 * touching the builder if it does not. Otherwise it picks an extractor by the key mallID_kind and
 * wraps whatever that extractor returns.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtAddData
    {
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscPriceMallTxtAddDataSetting pricemalltxtadddatasetting = new cscPriceMallTxtAddDataSetting();

        public void GetAddData(string sMallKind, string sMallID, string sHtmlLow,
                                ref StringBuilder sbResult)
        {
            if (pricemalltxtadddatasetting.PriceMallTxtAddDataYes(sMallKind, sMallID) == false)
            {
                return;
            }

            string sAddData = string.Empty;

            // An approved key with no case here leaves sAddData empty, and an empty
            // [PTADDDATA][/PTADDDATA] pair is still appended.
            switch (sMallID + "_" + sMallKind)
            {
                case "oldnavy_US":
                    GetAddData_oldnavy_US(sMallKind, sMallID, sHtmlLow, ref sAddData);
                    break;
            }

            sbResult.Append("[PTADDDATA]");
            sbResult.Append(sAddData);
            sbResult.Append("[/PTADDDATA]");
        }

        private void GetAddData_oldnavy_US(string sMallKind, string sMallID, string sHtmlLow,
                                            ref string sAddData)
        {
            string sTagS = "'colorLabel':'";
            string sTagE = "<!-- BEGIN Content Item File";

            // The markers are lowercased before the search, so the match assumes sHtmlLow holds
            // lowercased text.
            sTagS = sTagS.ToLower();
            sTagE = sTagE.ToLower();
            sAddData = tcommon.StartEndMax(sHtmlLow, sTagS, sTagE);
        }
    }
}
