namespace WelraLix.cscCommon
{
    /// <summary>
    /// Rules that combine several settings; the price files import it under its own name.
    /// </summary>
    class cscComplex
    {
    }
}
