namespace WelraLix.cscB2BLogin
{
    /// <summary>
    /// Sign-in of the malls that show their prices only to signed-in (B2B) buyers.
    /// </summary>
    class cscB2BLogin
    {
    }
}
