/*
 * Chooses the fixed images that surround a product detail page, based only on the current login
 * ID. GetDetailInfo first sets every out flag to false and every URL to empty, then a switch on
 * the login ID turns on the intro, notice and product-info images configured for that login. Any
 * other ID keeps the reset values, so SaveProd adds none of these images for it.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    internal class cscSyncTransPostTelsanorTVSetting
    {
        private cscLogin login = new cscLogin();
        /// <summary>
        /// The reset block assigns all ten out parameters before the switch, so every path returns
        /// them assigned and the switch only overwrites.
        /// </summary>
        public void GetDetailInfo(bool bAddYes, out bool bIntro1, out bool bIntro2, out bool bNotice, out bool bProdInfoKR, out bool bProdInfoUS, out string sIntro1, out string sIntro2, out string sNotice, out string sProdInfoKR, out string sProdInfoUS)
        {
            var sLoginID = login.GetLoginID();
            bIntro1 = false;
            bIntro2 = false;
            sIntro1 = string.Empty;
            sIntro2 = string.Empty;
            bNotice = false;
            sNotice = string.Empty;
            bProdInfoKR = false;
            bProdInfoUS = false;
            sProdInfoKR = string.Empty;
            sProdInfoUS = string.Empty;

            // Matches the login ID exactly and case-sensitively. All three listed logins enable
            // the first intro, the notice and both product-info images; the second intro is set
            // only for the second and third.
            switch (sLoginID)
            {
                case "customer1":
                    bIntro1 = true;
                    sIntro1 = "http://203.0.113.10:8001/ImgLive/head1.jpg";
                    
                    bNotice = true;
                    sNotice = "http://203.0.113.10:8001/ImgLive/head2.jpg";
                    
                    bProdInfoKR = true;
                    sProdInfoKR = "http://203.0.113.10:8001/ImgLive/footer1.jpg";

                    bProdInfoUS = true;
                    sProdInfoUS = "http://203.0.113.10:8001/ImgLive/footer2.jpg";
                    break;
                case "customer2":
                    bIntro1 = true;
                    sIntro1 = "http://203.0.113.20:8001/ImgLive/head1.jpg";
                    
                    bIntro2 = true;
                    sIntro2 = "http://203.0.113.20:8001/ImgLive/head1-1.jpg";
                    
                    bNotice = true;
                    sNotice = "http://203.0.113.20:8001/ImgLive/head2.jpg";
                    
                    bProdInfoKR = true;
                    sProdInfoKR = "http://203.0.113.20:8001/ImgLive/footer1.jpg";

                    bProdInfoUS = true;
                    sProdInfoUS = "http://203.0.113.20:8001/ImgLive/footer2.jpg";
                    break;
                case "customer3":
                    bIntro1 = true;
                    sIntro1 = "http://203.0.113.30:8001/ImgLive/head1.jpg";

                    bIntro2 = true;
                    sIntro2 = "http://203.0.113.30:8001/ImgLive/head1-1.jpg";

                    bNotice = true;
                    sNotice = "http://203.0.113.30:8001/ImgLive/head2.jpg";

                    bProdInfoKR = true;
                    sProdInfoKR = "http://203.0.113.30:8001/ImgLive/footer1.jpg";

                    bProdInfoUS = true;
                    sProdInfoUS = "http://203.0.113.30:8001/ImgLive/footer2.jpg";
                    break;
            }
        }
    }
}
