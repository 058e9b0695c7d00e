namespace WelraLix.cscAmazonCommon
{
    /// <summary>
    /// The start window holds one; no member of it is called.
    /// </summary>
    class cscAmazonCommonParamSet
    {
    }
}
