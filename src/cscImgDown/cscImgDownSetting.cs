using System;

namespace WelraLix.cscImgDown
{
    /// <summary>
    /// How the images of a mall are downloaded, by the download type codes of
    /// cscTLImgDown_ImgType (Main, WC, HS, DH ...).
    /// </summary>
    class cscImgDownSetting
    {
        cscPelnoNix.cscTLImgDown.cscTLImgDown_ImgType tlimgdown_imgtype = new cscPelnoNix.cscTLImgDown.cscTLImgDown_ImgType();

        /// <summary>
        /// sSaveDir is the type code of the mall's image (the folder the list shows for it); the
        /// code is also put into the first empty slot of asImgType when the list does not hold it
        /// yet, so the list gathers the types met.
        /// </summary>
        public void GetImgDownType(string sMallKind, string sMallID, string sSrcStill, ref string[] asImgType, out string sSaveDir)
        {
            System.Collections.ArrayList alImgType = new System.Collections.ArrayList();
            tlimgdown_imgtype.GetImgDownType(sMallKind, sMallID, sSrcStill, ref alImgType, out sSaveDir);

            if (asImgType == null)
            {
                return;
            }
            for (int i = 0; i < asImgType.Length; i++)
            {
                if (sSaveDir.Equals(asImgType[i]))
                {
                    return;
                }
                if (string.IsNullOrEmpty(asImgType[i]))
                {
                    asImgType[i] = sSaveDir;
                    return;
                }
            }
        }
    }
}
