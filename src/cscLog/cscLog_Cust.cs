namespace WelraLix.cscLog
{
    /// <summary>
    /// The start window holds one; no member of it is called.
    /// </summary>
    class cscLog_Cust
    {
    }
}
