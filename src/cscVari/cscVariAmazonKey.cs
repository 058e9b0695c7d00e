/*
 * Process-wide static key state: two strings starting empty, a 400-slot string array, and three
 * integers starting at zero.
 */
namespace WelraLix.cscVari
{
    class cscVariAmazonKey
    {
        public static string gsAcessKeyID = string.Empty;
        public static string gsSecretKey = string.Empty;
        public static string[] gasAmazonKey = new string[400];
        public static int giAmazonKey = 0;
        public static int giAmazonKeyMax = 0;
        public static int giAmazonKeyRun = 0;
    }
}
