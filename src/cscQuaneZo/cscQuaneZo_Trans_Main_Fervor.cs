/*
 * Lets data from torviTro_Main replace a product's name, brand and story for the mall.
 * GetQuaneZo_FervorMain checks the setting class first and returns with the ref values untouched
 * when the setting is off. Otherwise it fetches three values for the product and copies each
 * non-empty one over its ref argument, so an empty result keeps the caller's value.
 */
using WelraLix.torviTro;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_Main_Fervor
    {
        torviTro_Main fervor_Main = new torviTro_Main();
        cscQuaneZo_Trans_Main_Fervor_Setting quaneZo_Trans_Main_Fervor_Setting = new cscQuaneZo_Trans_Main_Fervor_Setting();

        public void GetQuaneZo_FervorMain(string sMallKind, string sMallID, string sProdInc
            , ref string sPname, ref string sBrand, ref string sStory)
        {
            // Returns early with no change when the setting says no.
            if (!quaneZo_Trans_Main_Fervor_Setting.QuaneZoFervorYes(sMallKind, sMallID))
            {
                return;
            }

            string sPnameChk = string.Empty;
            string sBrandChk = string.Empty;
            string sStoryChk = string.Empty;

            fervor_Main.GetMain_Fervor(sMallKind, sMallID, sProdInc, out sPnameChk, out sBrandChk, out sStoryChk);

            if (sPnameChk.Length > 0)
            {
                sPname = sPnameChk;
            }
            if (sBrandChk.Length > 0)
            {
                sBrand = sBrandChk;
            }
            if (sStoryChk.Length > 0)
            {
                sStory = sStoryChk;
            }
        }
    }
}
