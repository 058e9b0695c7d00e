namespace WelraLix.cscCommon
{
    /// <summary>
    /// Single quotes in texts saved for the mall transfers: doubled before saving, and back to one
    /// where a text is sent on.
    /// </summary>
    class cscQuot
    {
        /// <summary>
        /// "Men's" becomes "Men''s".
        /// </summary>
        public void QuotArrange(ref string sText)
        {
            sText = (sText ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// "Men''s" becomes "Men's".
        /// </summary>
        public void QuotRestore(ref string sText)
        {
            sText = (sText ?? string.Empty).Replace("''", "'");
        }
    }
}
