namespace WelraLix.cscVari
{
    /// <summary>
    /// The user tables that the start found in the database (cscMakeInitTable fills it);
    /// TableExistYes looks names up here. The list ends at its first empty entry.
    /// </summary>
    static class cscVariMakeTable
    {
        public static string[] galsMakeTable = new string[0];
    }
}
