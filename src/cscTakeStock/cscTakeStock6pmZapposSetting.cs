/*
 * Answers whether out-of-stock handling applies to product images for two stock sources; both
 * methods take no input and return false on every call.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscTakeStock
{
    class cscTakeStock6pmZapposSetting
    {
        cscLogin login = new cscLogin();

        public bool Pimg_6pm_OutStockYes()
        {
            bool bYes = false;
            return bYes;
        }

        public bool Pimg_zappos_OutStockYes()
        {
            bool bYes = false;
            return bYes;
        }
    }
}
