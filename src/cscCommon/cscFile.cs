namespace WelraLix.cscCommon
{
    /// <summary>
    /// File helpers of the screens (the screens keep an instance; no member is called yet).
    /// </summary>
    class cscFile
    {
    }
}
