namespace WelraLix.cscVari
{
    /// <summary>
    /// Switches of the Chrome driver collectors (CWD): all off, so the driver runs a normal
    /// window without popups, closes it when done, and the image download leaves Chrome open.
    /// </summary>
    static class cscVariCWD
    {
        public static bool gbCWDPopupYes = false;
        public static bool gbCWDAddInfoSlientYes = false;
        public static bool gbCWDWindowSmallYes = false;
        public static bool gbCWDNoCloseYes = false;
        public static bool gbImgDownCS_CWDCloseChromeWebBrowserYes = false;
    }
}
