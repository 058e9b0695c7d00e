namespace WelraLix.cscPelnoNix.cscTLArrange
{
    /// <summary>
    /// The address of a still image as the tree downloads it.
    /// </summary>
    class cscTLArrangeStillImg
    {
        /// <summary>
        /// Trimmed, "&amp;amp;" of the page source back to "&amp;" and an address without scheme
        /// ("//img.example/a.jpg") read over https.
        /// </summary>
        public void ArrangeStillImg(string sMallKind, string sMallID, ref string sSrcStill)
        {
            string sStill = (sSrcStill ?? string.Empty).Trim().Replace("&amp;", "&");
            if (sStill.StartsWith("//"))
            {
                sStill = "https:" + sStill;
            }
            sSrcStill = sStill;
        }
    }
}
