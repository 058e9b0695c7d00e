/*
 * Declares the cscMyShopTransFilterStock class in the MyShop namespace, with no members.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System.Data.SqlClient;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;

namespace WelraLix.cscMyShop
{
    class cscMyShopTransFilterStock
    {
    }
}
