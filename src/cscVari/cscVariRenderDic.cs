/*
 * Shared static 10,000-slot string array; every slot starts null.
 */
namespace WelraLix.cscVari
{
    class cscVariRenderDic
    {
        public static string[] gasRenderDic = new string[10000];
    }
}
