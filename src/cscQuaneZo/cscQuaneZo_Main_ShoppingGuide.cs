/*
 * Chooses the shopping-guide value for a listing from the current login. The default is "N", while
 * logins starting with any of the three listed prefixes take the value produced by the shared
 * helper instead.
 */
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ShoppingGuide
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_ShoppingGuide(string sMallKind, string sMallID, out string sShoppingGuide)
        {
            sShoppingGuide = "N";

            string sLoginID = login.GetLoginID();

            if (sLoginID.StartsWith("aacust"))
            {
                GetLG_ShoppingGuide_Cust_aacust(sMallKind, sMallID, out sShoppingGuide);
            }
            else if (sLoginID.StartsWith("selveno"))
            {
                GetLG_ShoppingGuide_Cust_aacust(sMallKind, sMallID, out sShoppingGuide);
            }
            else if (sLoginID.StartsWith("bcust"))
            {
                GetLG_ShoppingGuide_Cust_aacust(sMallKind, sMallID, out sShoppingGuide);
            }
        }

        /// <summary>
        /// Assigns sShoppingGuide before anything else because an out parameter must be set on
        /// every path. The value returned is the text of the builder.
        /// </summary>
        private void GetLG_ShoppingGuide_Cust_aacust(string sMallKind, string sMallID, out string sShoppingGuide)
        {
            sShoppingGuide = string.Empty;
            StringBuilder sbShoppingGuide = new StringBuilder();
            sShoppingGuide = sbShoppingGuide.ToString();
        }
    }
}
