namespace WelraLix.cscSizePrice
{
    /// <summary>
    /// Size-price helper that the transfer classes hold; none of its members is called yet.
    /// </summary>
    class cscSizePrice
    {
    }
}
