namespace WelraLix.cscBrandID
{
    /// <summary>
    /// The brand name under which a mall's brand code is looked up.
    /// </summary>
    class cscBrandID
    {
        /// <summary>
        /// The brand trimmed with single blanks ("Ralph  Lauren " gives "Ralph Lauren"); without a
        /// brand, the first word of the product name.
        /// </summary>
        public string GetBrandID(string sBrandName, string sPname)
        {
            string sBrand = string.Join(" ", (sBrandName ?? string.Empty).Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries));
            if (sBrand.Length < 1)
            {
                string[] asWord = (sPname ?? string.Empty).Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (asWord.Length > 0)
                {
                    sBrand = asWord[0];
                }
            }
            return sBrand;
        }
    }
}
