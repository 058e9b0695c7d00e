namespace WelraLix.velmerixLogin
{
    /// <summary>
    /// The start window holds one; no member of it is called.
    /// </summary>
    class velmerixLogin_Mod
    {
    }
}
