namespace WelraLix.cscAmazonWeb
{
    /// <summary>
    /// Settings of the ASIN option products.
    /// </summary>
    class cscAmazonWeb_ASIN_Setting
    {
    }
}
