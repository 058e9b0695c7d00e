namespace WelraLix.cscMySolteDexMain.cscTransMain
{
    /// <summary>
    /// The form of a product request (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class cscTransMainTransForm
    {
    }
}
