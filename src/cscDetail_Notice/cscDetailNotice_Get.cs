namespace WelraLix.cscDetail_Notice
{
    /// <summary>
    /// The product notice (품목고시) shown in a detail description; the QuaneZo description holds
    /// one.
    /// </summary>
    class cscDetailNotice_Get
    {
    }
}
