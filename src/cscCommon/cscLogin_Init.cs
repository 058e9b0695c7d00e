namespace WelraLix.cscCommon
{
    /// <summary>
    /// The start window holds one; no member of it is called.
    /// </summary>
    class cscLogin_Init
    {
    }
}
