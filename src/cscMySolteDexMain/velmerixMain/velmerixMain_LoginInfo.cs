namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// The sign-in shown in the transfer list (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class velmerixMain_LoginInfo
    {
    }
}
