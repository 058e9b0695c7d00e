namespace WelraLix.cscAmazonWeb
{
    /// <summary>
    /// Amazon products collected with their ASIN options: an option is a product of its own
    /// whose name starts "▶:" + the ProdInc of its main product + ":".
    /// </summary>
    class cscAmazonWeb_ASIN
    {
    }
}
