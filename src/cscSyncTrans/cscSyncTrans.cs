namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// The product sync of the malls; cscQueryMall_SyncTrans holds one while it marks products as
    /// sent. Its work is done by the cscSyncTrans* classes beside it.
    /// </summary>
    class cscSyncTrans
    {
    }
}
