using System.Configuration;

namespace WelraLix.cscImgDown
{
    /// <summary>
    /// Addresses of the images that the tree (PelnoNix) downloaded and put on the account's image
    /// server, in place of the mall's own addresses.
    /// </summary>
    class cscImgDown_ImgCapture
    {
        cscPelnoNix.cscTLImgPath.cscTLImgPath tlimgpath = new cscPelnoNix.cscTLImgPath.cscTLImgPath();

        /// <summary>
        /// An image address becomes App.config TreeImgUrl + the tree file of the image
        /// (cscTLImgPath, image kind sImgKind "z1".."z12" of colour sCinc); an empty address, or
        /// no TreeImgUrl, leaves it as it is.
        /// </summary>
        public void GetImgTreeDownUrl(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sCinc, string sImgKind, ref string sZimage)
        {
            string sTreeImgUrl = ConfigurationManager.AppSettings["TreeImgUrl"] ?? string.Empty;
            if (string.IsNullOrEmpty(sZimage) || sTreeImgUrl.Length < 1)
            {
                return;
            }
            string sImgFile = string.Empty;
            tlimgpath.GetImgFilePath(sMallKind, sMallID, sProdInc, sCinc, sImgKind, sZimage, true, out sImgFile);
            sZimage = sTreeImgUrl.TrimEnd('/') + "/" + sImgFile;
        }
    }
}
