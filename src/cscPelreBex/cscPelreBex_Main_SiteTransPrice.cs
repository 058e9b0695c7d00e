/*
 * Sets the site transport price out parameter to "0" and queries nothing.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_SiteTransPrice
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetSiteTransPrice(out string sSiteTransPrice)
        {
            sSiteTransPrice = "0";
        }
    }
}
