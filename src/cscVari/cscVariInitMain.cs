using System.Configuration;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The values of the start window: the mode it runs in (App.config InitMode; "Essay" builds the
    /// essay tables) and the account it copies from the sign-in.
    /// </summary>
    static class cscVariInitMain
    {
        public static string gsMode = ConfigurationManager.AppSettings["InitMode"] ?? string.Empty;
        public static string gsLoginID = string.Empty;
        public static string gsMDID = string.Empty;
        public static string gsMDName = string.Empty;
    }
}
