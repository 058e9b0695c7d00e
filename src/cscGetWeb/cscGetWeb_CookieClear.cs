namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Clearing of the browser's cookies before a page is collected (the cookie box of the
    /// collect screens).
    /// </summary>
    class cscGetWeb_CookieClear
    {
    }
}
