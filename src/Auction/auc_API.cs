namespace WelraLix.Auction
{
    /// <summary>
    /// The Auction mall's API; the Amazon description reader imports it.
    /// </summary>
    class auc_API
    {
    }
}
