/*
 * Reports whether the product code should be shown in white. This is true for one fixed login ID
 * only.
 */
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DetailInfoSetting
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();

        public bool ProdIncWhiteYes()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;

            if (sCustID == "membertwo") { rtnResult = true; }

            return rtnResult;
        }
    }
}
