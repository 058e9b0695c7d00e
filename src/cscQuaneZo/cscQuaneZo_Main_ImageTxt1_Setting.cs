/*
 * Holds the per-login, per-sync-kind and per-mall switches that steer the main image URL built in
 * cscQuaneZo_Main_ImageTxt1. Each method reads the login ID or the sync kind on every call. It
 * then either returns a flag or rewrites a URL or folder name passed by reference.
 */
using System;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ImageTxt1_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscSyncTrans.cscSyncTransSetting syncTransSetting = new cscSyncTrans.cscSyncTransSetting();
        cscTree.cscTreeMain_Setting treeMain_Setting = new cscTree.cscTreeMain_Setting();

        /// <summary>
        /// Order decides the result. The sync kind or three login prefixes turn the flag on, and
        /// existing tree work for the mall turns it off. One prefix turns it back on last, so that
        /// prefix wins over the tree check.
        /// </summary>
        public bool ImageTxtSrcYes(string sMallKind, string sMallID)
        {
            bool bYes = false;

            string sSyncKind = syncTransSetting.TransKind();
            if (sSyncKind.Equals("RenraTor"))
            {
                bYes = true;
            }
            else if (sSyncKind.Equals("PostSelf"))
            {
                bYes = true;
            }

            string sCust = login.GetLoginID();
            if(sCust.StartsWith("custgamma"))
            {
                bYes = true;
            }
            else if (sCust.StartsWith("custdelta"))
            {
                bYes = true;
            }
            else if (sCust.StartsWith("custepsilon"))
            {
                bYes = true;
            }

            //트리에서 기존작업했으면
            if (treeMain_Setting.TreeMain_CustAndMallYes(sMallKind, sMallID))
            {
                bYes = false;
            }
            if (sCust.StartsWith("custdelta"))
            {
                bYes = true;
            }

            return bYes;
        }

        /// <summary>
        /// True for every login except one prefix.
        /// </summary>
        public bool ImgUrl_FTPYes(string sMallKind, string sMallID)
        {
            bool bYes = true;
            string sCust = login.GetLoginID();
            if (sCust.StartsWith("custdelta"))
            {
                bYes = false;
            }
            
            return bYes;
        }
        /// <summary>
        /// False for four sync kinds, which sends GetImgMain to the FTP route while FTP is on. True
        /// for every other sync kind.
        /// </summary>
        public bool ImgUrl_MakerYes(string sMallKind, string sMallID)
        {
            bool bYes = true;
            string sCust = login.GetLoginID();

            string sSyncKind = syncTransSetting.TransKind();
            if (sSyncKind.Equals("IxriNex"))
            {
                bYes = false;
            }
            else if (sSyncKind.Equals("PostGodo5"))
            {
                bYes = false;
            }
            else if (sSyncKind.Equals("RenraTor"))
            {
                bYes = false;
            }
            else if (sSyncKind.Equals("PostSelf"))
            {
                bYes = false;
            }

            return bYes;
        }

        /// <summary>
        /// Changes the root only for one login prefix. For any other login the caller's default
        /// stays.
        /// </summary>
        public void GetImgRoot(ref string sImgRoot)
        {
            string sCust = login.GetLoginID();
            if (sCust.StartsWith("custzeta12"))
            {
                sImgRoot = "TreeCafe2_";
            }
        }

        /// <summary>
        /// Returns true for every mall, because the arguments are ignored, so every caller takes
        /// its large-image branch.
        /// </summary>
        public bool AllBigYes(string sMallKind, string sMallID)
        {
            return true;
        }

        public bool ImageTxt1ListListSmallSrcYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sCust = login.GetLoginID();
            // Matches six exact mallID_kind pairs. The comparison is case-sensitive, so "ABC_KR"
            // does not match "abc_KR".
            switch (sMallID + "_" + sMallKind)
            {
                case "all4cycling_UK"://all4cycling_UK
                    bYes = true;
                    break;
                case "burberry_UK"://burberry_UK
                    bYes = true;
                    break;
                case "dabagirl_KR":
                    bYes = true;
                    break;
                case "famousfootwear_US"://famousfootwear_US
                    bYes = true;
                    break;
                case "gumzzi_KR"://gumzzi_KR
                    bYes = true;
                    break;
                case "mltd_US":
                    bYes = true;
                    break;
            }

            return bYes;
        }

        public void ImageCustSetting(string sMallKind, string sMallID, string sProdInc, string sZimg1, ref string sImageTxt1Url)
        {
            string sCust = login.GetLoginID();
            // For one login prefix, "z1.jpg" becomes "z1_600_600_900.jpg", so "123_2_z1.jpg" gives
            // "123_2_z1_600_600_900.jpg". A URL without "z1.jpg" is replaced by sZimg1 with the
            // same swap.
            if (sCust.StartsWith("custeta"))
            {
                if (sImageTxt1Url.IndexOf("z1.jpg") > -1)
                {
                    sImageTxt1Url = sImageTxt1Url.Replace("z1.jpg", "z1_600_600_900.jpg");
                }
                else
                {
                    sImageTxt1Url = sZimg1.Replace("z1.jpg", "z1_600_600_900.jpg");
                }
            }
        }
        public void GetImgCharSrc(ref string sImgUrl)
        {
            string sCust = login.GetLoginID();

            // The three bracketed tokens map back to ~, ! and ^, so "a_(SD)_b.jpg" becomes
            // "a~b.jpg".
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");


            if (sCust.StartsWith("custtheta"))
            {
                // For one prefix, a URL that holds ".jpg" but does not end with it is cut to the
                // text StartEnd takes between "(^^*)" and ".jpg", and ".jpg" is added back.
                if (sImgUrl.IndexOf(".jpg") > -1 && !sImgUrl.EndsWith(".jpg"))
                {
                    sImgUrl = tcommon.StartEnd(sImgUrl, "(^^*)", ".jpg") + ".jpg";
                }
            }

        }
    }
}
