/*
 * Declares an empty class with no members in this namespace.
 */
namespace WelraLix.cscQueryMall
{
    class cscQueryMall
    {
    }
}
