namespace WelraLix.cscMySolteDexMain.cscJson
{
    /// <summary>
    /// Fields added to the product request beyond the standard ones (the request builder keeps an
    /// instance; no member is called yet).
    /// </summary>
    class cscJsonSchemaAddCol
    {
    }
}
