using System.IO;

namespace WelraLix.cscPelnoNix.cscTLImgPath
{
    /// <summary>
    /// Where the tree keeps a downloaded image, below its local folder or its FTP folder.
    /// </summary>
    class cscTLImgPath
    {
        /// <summary>
        /// The mall's folder (ID without hyphens + kind, lower case) and the file
        /// ProdInc_kind_inc.jpg: mall "ab-c" of US, product 12, still 3 of kind "s" gives
        /// "abcus/12_s_3.jpg"; on the local disk (not bFTPYes) with the disk's separator.
        /// </summary>
        public void GetImgFilePath(string sMallKind, string sMallID, string sProdInc, string sSinc, string sImgKind, string sSrcStill, bool bFTPYes, out string sImgFile_Aappendix)
        {
            string sFolder = ((sMallID ?? string.Empty).Replace("-", string.Empty) + sMallKind).ToLower();
            string sFile = (sProdInc ?? string.Empty).Trim() + "_" + (sImgKind ?? string.Empty).Trim() + "_" + (sSinc ?? string.Empty).Trim() + ".jpg";
            string sSeparator = bFTPYes ? "/" : Path.DirectorySeparatorChar.ToString();
            sImgFile_Aappendix = sFolder + sSeparator + sFile;
        }
    }
}
