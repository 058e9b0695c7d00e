namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// Groups of the transfer list (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class velmerixMain_Group
    {
    }
}
