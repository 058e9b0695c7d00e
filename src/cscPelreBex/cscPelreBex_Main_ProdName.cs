/*
 * Adjusts product names before upload, working on ref strings that the caller keeps.
 * PnameWithBrand prefixes the brand and caps the length for some logins. PnameWithColor appends
 * the current color to the name for items whose stock flag is "1". ArrangeProdNamePostNH hands the
 * name to the setting class.
 */
using WelraLix.cscCommon;
using WelraLix.cscDouble;
using WelraLix.cscTakeCommon;
using WelraLix.cscTakeOption;
using System;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdName
    {
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDoublePnameWithColorSetting doublepnamewithcolorsetting = new cscDoublePnameWithColorSetting();
        private cscPelreBex_Main_ProdName_Setting pelrebex_main_prodname_setting = new cscPelreBex_Main_ProdName_Setting();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private cscTakeOptionListCnt toptionlistcnt = new cscTakeOptionListCnt();

        public void PnameWithBrand(string sMallKind, string sMallID, string sBrand, ref string sPname)
        {
            string sUid = login.GetLoginID();
            if (pelrebex_main_prodname_setting.PnameWithBrandYes(sMallKind, sMallID))
            {
                // Case-insensitive containment check, so brand "Nova" is not prefixed to "NOVA
                // Shoes". An empty brand is found at index 0 and nothing is added.
                if (sPname.ToLower().IndexOf(sBrand.ToLower()) < 0)
                {
                    sPname = sBrand + " " + sPname;
                }
            }

            // Truncation runs after the brand is prefixed: a brand added to a 98-character name
            // gives a result cut back to exactly 100 characters, dropping the name's tail.
            if (sUid.StartsWith("mango10") || sUid.StartsWith("sjglobal"))
            {
                if (sPname.Length > 100)
                {
                    sPname = sPname.Substring(0, 100);
                }
            }
        }

        public void PnameWithColor(string sMallKind, string sMallID, string sProdInc, string sStock, string sColorInfo, string sSizeInfo, ref string sPnameD)
        {
            bool bRes = pelrebex_main_prodname_setting.PnameWithColorYes(sMallKind, sMallID);
            try
            {
                if (!bRes) { return; }
                if (!sStock.Equals("1")) { return; }//재고수량이 있는 상품은 제외
                if (sPnameD.Length < 1) { return; }
                if (sColorInfo.IndexOf("One Color") > -1 || sColorInfo.IndexOf("OneColor") > -1) { return; }
                if (sColorInfo.IndexOf("**") > -1) { return; }

                // Requires a '~' after the first character; a string without one, or starting with
                // one, leaves the name unchanged.
                if (sColorInfo.IndexOf("~") < 1) { return; }

                // The color is the text StartEnd returns between the "(^^*)" marker and "~". It is
                // appended only if the name does not already contain it.
                string sColorCurr = tcommon.StartEnd(sColorInfo, "(^^*)", "~");
                if (sPnameD.IndexOf(sColorCurr) < 0)
                {
                    sPnameD = sPnameD + " " + sColorCurr;
                }
            }
            catch (Exception e)
            {
                // Failures are shown as an information message with the product and mall, and the
                // name keeps whatever value it had at that point.
                msgbox.Infomation("PnameWithColor오류:상품코드:" + sProdInc + ":" + sMallID + "_" + sMallKind + ":" + e.ToString(), "실행오류");
            }
        }

        public void ArrangeProdNamePostNH(string sMallKind, string sMallID, ref string sProdName)
        {
            pelrebex_main_prodname_setting.ArrangePnamePostNH(sMallKind, sMallID, ref sProdName);
        }
    }
}
