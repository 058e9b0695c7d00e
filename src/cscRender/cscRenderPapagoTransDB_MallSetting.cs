/*
 * Decides which logged-in account may use the separate mall database and supplies its connection
 * string and schema owner, each read from the login on every call.
 */
namespace WelraLix.cscRender
{
    class cscRenderPapagoTransDB_MallSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool DBMallYes()
        {
            bool bResult = false;
            string sCustID = login.GetLoginID();
            // Only the single listed login ID yields true; every other ID falls through to false.
            switch (sCustID)
            {
                case "xxmall":
                    bResult = true;
                    break;
            }
            return bResult;
        }

        public string GetConString()
        {
            string sDBConnection = string.Empty;
            string sCustID = login.GetLoginID();
            return sDBConnection;
        }

        public string GetDBO()
        {
            string sDBO = string.Empty;
            string sCustID = login.GetLoginID();
            return sDBO;
        }
    }
}
