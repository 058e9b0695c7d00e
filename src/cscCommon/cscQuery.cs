namespace WelraLix.cscCommon
{
    /// <summary>
    /// Query helpers of the screens (the screens keep an instance; no member is called yet).
    /// </summary>
    class cscQuery
    {
    }
}
