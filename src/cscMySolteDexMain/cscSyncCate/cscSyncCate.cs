namespace WelraLix.cscMySolteDexMain.cscSyncCate
{
    /// <summary>
    /// The shop's category list (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class cscSyncCate
    {
    }
}
