namespace WelraLix.cscCommon
{
    /// <summary>
    /// The engine version that a mall's pages are collected with.
    /// </summary>
    class cscRegistrySetting
    {
        /// <summary>
        /// "11" for every mall: the version the web-collection window starts with.
        /// </summary>
        public string GetIEVersion(string sNMallKind, string sNMallID)
        {
            return "11";
        }
    }
}
