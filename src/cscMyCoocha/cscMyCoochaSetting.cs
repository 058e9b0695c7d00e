/*
 * Answers three setting questions for this transfer: whether it is enabled, whether the current
 * login may transfer, and which endpoint receives test transfers. None of these methods reads the
 * database. The login and transfer-setting helpers are created once for each instance.
 */
namespace WelraLix.cscMyCoocha
{
    class cscMyCoochaSetting
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscSyncTrans.cscSyncTransSetting transsetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();

        /// <summary>
        /// Returns true on every call; the value it reads does not change the result.
        /// </summary>
        public bool CoochaYes()
        {
            bool bCoocha = true;
            string sTransKind = transsetting.TransKind();
           
            return bCoocha;
        }

        /// <summary>
        /// Only the login "dorbevio" is excluded; every other login returns true.
        /// </summary>
        public bool CoochaTransYes()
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
        /// Returns a constant http endpoint that does not depend on the login or on any setting.
        /// </summary>
        public string GetTransTestUrl()
        {
            return "http://gsapi.coocha.co.kr/api/SelveVia/ProdMain.coocha";
        }

    }
}
