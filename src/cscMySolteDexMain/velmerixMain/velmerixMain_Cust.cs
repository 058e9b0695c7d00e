namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// The customer of the transfer list (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class velmerixMain_Cust
    {
    }
}
