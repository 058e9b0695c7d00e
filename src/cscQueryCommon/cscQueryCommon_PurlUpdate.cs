namespace WelraLix.cscQueryCommon
{
    /// <summary>
    /// Updates of the product links (Purl) that a collected page moved to.
    /// </summary>
    class cscQueryCommon_PurlUpdate
    {
    }
}
