namespace WelraLix.cscVari
{
    /// <summary>
    /// The TelriVio mark: the descriptions add the TelriVio image only when this code is not in
    /// them yet, so the image tag carries it.
    /// </summary>
    static class cscVariTelriVio
    {
        public static string gsTelriVio = "telrivio_description";
    }
}
