/*
 * Settings for the Enuri transfer: an on/off answer, a per-login permission to transfer, and the
 * fixed endpoint. cscMyEnuriTrans both posts to that endpoint and uses it as the action of its
 * HTML form. No method here reads the database.
 */
namespace WelraLix.cscMyEnuri
{
    class cscMyEnuriSetting
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscSyncTrans.cscSyncTransSetting transsetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();

        /// <summary>
        /// Returns true on every call, whatever transfer kind is read.
        /// </summary>
        public bool EnuriYes()
        {
            bool bEnuri = true;
            string sTransKind = transsetting.TransKind();
           
            return bEnuri;
        }

        /// <summary>
        /// Only the login "dorbevio" is excluded from transfer; every other login, including an
        /// empty one, returns true.
        /// </summary>
        public bool EnuriTransYes()
        {
            string sLoginID = login.GetLoginID();
            bool bTransKind = true;

            if (sLoginID == "dorbevio")
            {
                bTransKind = false;
            }

            return bTransKind;
        }

        /// <summary>
        /// Constant http address. TransPostProd only posts when this string contains 'http', so a
        /// value without 'http' turns posting off, while ViewProd still renders its form.
        /// </summary>
        public string GetTransTestUrl()
        {
            string sURL = "http://203.0.113.20/osp/productSync.enuri";
            return sURL;
        }

    }
}
