namespace WelraLix.cscPelnoNix.cscTLImgSize
{
    /// <summary>
    /// The size (pixels, square) that the tree makes a still image.
    /// </summary>
    class cscTLImgSize_Still_Setting
    {
        /// <summary>
        /// The size the product has (ImgSizeS) when it is a whole number above 0, else 700, the
        /// still size of the transfer tables.
        /// </summary>
        public void GetImgSizeStill(string sMallKind, string sMallID, string sImgKind, string sImgUrl, ref string sImgSize)
        {
            string sSize = (sImgSize ?? string.Empty).Trim();
            int iSize = 0;
            if (!int.TryParse(sSize, out iSize) || iSize <= 0)
            {
                sSize = "700";
            }
            sImgSize = sSize;
        }
    }
}
