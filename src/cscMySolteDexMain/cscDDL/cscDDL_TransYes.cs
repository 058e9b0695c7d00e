namespace WelraLix.cscMySolteDexMain.cscDDL
{
    /// <summary>
    /// Choices of the transfer state shown in the lists (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class cscDDL_TransYes
    {
    }
}
