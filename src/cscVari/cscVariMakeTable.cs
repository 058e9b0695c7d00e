namespace WelraLix.cscVari
{
    /// <summary>
    /// Names of the tables already made; the list ends at its first null or empty entry. Empty
    /// until a table loader fills it, so the makers check the database themselves.
    /// </summary>
    static class cscVariMakeTable
    {
        public static string[] galsMakeTable = new string[0];
    }
}
