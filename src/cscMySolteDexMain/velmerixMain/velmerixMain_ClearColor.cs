namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// Clears the row colours of the transfer list (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class velmerixMain_ClearColor
    {
    }
}
