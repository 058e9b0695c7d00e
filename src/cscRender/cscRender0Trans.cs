/*
 * Picks a translation engine for a value. The dictionary translator is used when its setting is
 * on, otherwise the Google translator when it is enabled for the mall, and an empty string is
 * returned when neither is enabled.
 */
namespace WelraLix.cscRender
{
    class cscRender0Trans
    {
        cscRenderDicoSetting renderdicosetting = new cscRenderDicoSetting();
        cscRenderGoogleSetting rendergooglesetting = new cscRenderGoogleSetting();
        cscRenderDicoTrans renderdicotrans = new cscRenderDicoTrans();
        cscRenderGoogleTrans rendergoogletrans = new cscRenderGoogleTrans();
        public string TransMain(string sGkind, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sValue)
        {

            string sTrans = string.Empty;
            bool b_dico_yes = renderdicosetting.DicoTransYes();
            // Both settings are read up front, so GoogleTransYes is called even when the
            // dictionary path wins.
            bool b_google_yes = rendergooglesetting.GoogleTransYes(sMallKind, sMallID);
            if (b_dico_yes == true)
            {
                sTrans = renderdicotrans.TransMainDico(sMallKind, sValue);
            }
            else if (b_google_yes == true)
            {
                sTrans = rendergoogletrans.TransMainGoogle(sGkind, sMallKind, sMallID, sProdInc, sValue);
            }
            return sTrans;
        }
    }
}
