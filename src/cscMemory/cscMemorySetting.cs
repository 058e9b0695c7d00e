namespace WelraLix.cscMemory
{
    /// <summary>
    /// Settings of the memory savings; the price word search holds one.
    /// </summary>
    class cscMemorySetting
    {
    }
}
