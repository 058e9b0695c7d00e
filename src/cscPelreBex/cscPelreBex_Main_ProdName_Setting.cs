/*
 * Holds login-based switches for product name handling. Both flags are on for every login except
 * those starting with one listed prefix.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdName_Setting
    {
        private cscLogin login = new cscLogin();

        public bool PnameWithBrandYes(string sMallKind, string sMallID)
        {
            bool bRes = true;

            if (login.GetLoginID().StartsWith("gpopmall"))
            {
                bRes = false;
            }
            return bRes;
        }

        public bool PnameWithColorYes(string sMallKind, string sMallID)
        {
            bool bRes = true;
            
            if (login.GetLoginID().StartsWith("gpopmall"))
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// The body makes no assignment to sProdName, so the name is returned exactly as passed in.
        /// </summary>
        public void ArrangePnamePostNH(string sMallKind, string sMallID, ref string sProdName)
        {
            if (login.GetLoginID().StartsWith("")) {
                if (sProdName.IndexOf("")>-1) { 
                
                }
            }
        }
    }
}
