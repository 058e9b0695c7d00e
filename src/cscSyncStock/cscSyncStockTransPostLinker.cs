/*
 * Declares an empty class in the stock sync namespace.
 */
namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostLinker
    {
    }
}
