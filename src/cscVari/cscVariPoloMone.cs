
/*
 * Static holder for one URL string, returned unchanged by GetMoneUrl.
 */
namespace WelraLix.cscVari
{
    class cscVariPoloMone
    {
        public static string gsMoneUrl = string.Empty;

        public string GetMoneUrl()
        {
            return gsMoneUrl; 
        }
    }
}
