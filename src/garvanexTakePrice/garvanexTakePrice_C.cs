namespace WelraLix.garvanexTakePrice
{
    /// <summary>
    /// Price readers of the malls whose names start with C (the Ark collector keeps an instance; no
    /// member is called yet).
    /// </summary>
    class garvanexTakePrice_C
    {
    }
}
