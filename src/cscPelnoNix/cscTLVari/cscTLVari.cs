namespace WelraLix.cscPelnoNix.cscTLVari
{
    /// <summary>
    /// Names shared by the tree image tools.
    /// </summary>
    class cscTLVari
    {
        /// <summary>
        /// The tree's main table, before its mall suffix: cgTreeMain_ID_KIND holds the image
        /// sizes (ImgSizeS) of the products of the tree.
        /// </summary>
        public string GetTnameMain()
        {
            return "cgTreeMain";
        }
    }
}
