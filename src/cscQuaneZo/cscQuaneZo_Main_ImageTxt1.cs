/*
 * Works out the main image URL for one product. GetImgMain takes one of three routes, chosen by
 * the settings class: it uses the source URL as given, or makes a copy through a local download,
 * FTP upload and web lookup, or builds a URL from the configured image base, mall and product code
 * with per-login and per-mall rewrites. GetUrlImg and the base lookup in GetImgMain_Main both take
 * the base from the add-number settings when sAddNum is a positive number, and from the customer
 * defaults otherwise.
 */
using WelraLix.cscAdd;
using WelraLix.cscMyCommon;
using WelraLix.cscPelnoNix.cscTLImgDown;
using WelraLix.cscVari;
using System;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ImageTxt1
    {
        cscAddSettingTrans addSettingTrans = new cscAddSettingTrans();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVari vari = new cscVari.cscVari();
        cscVari.cscVariQuaneZo varimylg = new cscVari.cscVariQuaneZo();
        cscMyCommon.cscMyCommon_ImgX_FTP myCommon_ImgX_FTP = new cscMyCommon.cscMyCommon_ImgX_FTP();
        cscMyCommon.cscMyCommon_ImgX_Web myCommon_ImgX_Web = new cscMyCommon.cscMyCommon_ImgX_Web();
        cscQuaneZo_Main_ImageTxt1_Setting quaneZo_Main_ImageTxt1_Setting = new cscQuaneZo_Main_ImageTxt1_Setting();

        cscPelnoNix.cscTLImgDown.cscTLImgDown tLImgDown = new cscTLImgDown();
        cscVari.cscVariMyCom variMyCom = new cscVari.cscVariMyCom();

        public void GetImgMain(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPimgP, string sPimgD, string sColorInfo, 
            out string sImageTxt1, PictureBox picTree)
        {
            string sCust = login.GetLoginID();

            sImageTxt1 = string.Empty;

            // When the source route applies, nothing is downloaded or built. AllBigYes returns
            // true for every mall, so the large source sPimgD is the one kept.
            if (quaneZo_Main_ImageTxt1_Setting.ImageTxtSrcYes(sMallKind, sMallID))
            {
                sImageTxt1 = sPimgP;
                if (quaneZo_Main_ImageTxt1_Setting.AllBigYes(sMallKind, sMallID))
                {
                    sImageTxt1 = sPimgD;
                }
                // For one mall-ID prefix, a URL without ".jpg" gets "&.jpg" appended. A URL that
                // already contains ".jpg" anywhere is left as is.
                if (sMallID.StartsWith("asos") && sImageTxt1.IndexOf(".jpg") < 0)
                {
                    sImageTxt1 = sImageTxt1 + "&.jpg";
                }
                return;
            }

            bool bFTP = quaneZo_Main_ImageTxt1_Setting.ImgUrl_FTPYes(sMallKind, sMallID);
            bool bMaker = quaneZo_Main_ImageTxt1_Setting.ImgUrl_MakerYes(sMallKind, sMallID);
            // ImgUrl_MakerYes is false only for four sync kinds. ImgUrl_FTPYes is false only for
            // one login prefix, and ImageTxtSrcYes already returns early for that prefix above. So
            // the FTP route follows for those four sync kinds whenever the source route did not
            // apply.
            if (bFTP && !bMaker)
            {
                GetImgMain_FTP(sAddNum, sMallKind, sMallID, sProdInc, sPimgP, sPimgD, sColorInfo, out sImageTxt1, picTree);
                // A result that does not start with "http" is treated as relative and gets the
                // base from GetUrlImg in front: "x/1_p.jpg" becomes "<base>x/1_p.jpg".
                if (!sImageTxt1.StartsWith("http"))
                {
                    string sUrlImg = string.Empty;
                    GetUrlImg(sAddNum, out sUrlImg);
                    sImageTxt1 = sUrlImg + sImageTxt1;
                }
            }
            else
            {
                GetImgMain_Main(sAddNum, sMallKind, sMallID, sProdInc, sPimgP, sPimgD, sColorInfo, out sImageTxt1);
            }
        }
        /// <summary>
        /// A positive numeric sAddNum selects the add-number settings. Non-numeric text, empty text
        /// or 0 falls back to the customer defaults. In both branches the ...Main call runs before
        /// the ...Img call, and only the Img value is returned.
        /// </summary>
        void GetUrlImg(string sAddNum, out string sUrlImg)
        {
            sUrlImg = string.Empty;

            string sMainUrl = string.Empty;
            string sImgUrl = string.Empty;

            int iAddNum = 0;
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }
            if (iAddNum > 0)
            {
                addSettingTrans.MyComUrlMain(sAddNum);
                sImgUrl = addSettingTrans.MyComUrlImg(sAddNum);
            }
            else
            {
                variMyCom.GetCustSetMyComUrlMain();
                sImgUrl = variMyCom.GetCustSetMyComUrlImg();
            }

            sUrlImg = sImgUrl;
        }

        public void GetImgMain_FTP(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPimgP, string sPimgD, string sColorInfo, out string sImageTxt1,
            PictureBox picTree)
        {
            sImageTxt1 = string.Empty;

            string sCust = login.GetLoginID();

            string sImageTxt1F = sPimgP;
            // AllBigYes is always true, so sPimgD is the image that gets downloaded and uploaded.
            if (quaneZo_Main_ImageTxt1_Setting.AllBigYes(sMallKind, sMallID))
            {
                sImageTxt1F = sPimgD;
            }

            string sCntInfo = string.Empty;
            bool bSoldOut = false;
            int iZoom078W = 600;
            int iZoom078H = 600;
            string[] saZoomCntNo = new string[1000];

            bool bMagaIsError1 = false;

            // The name depends only on ProdInc. Two malls with the same ProdInc therefore share
            // one local path and one remote file name.
            string sFileName = @"QuaneZo_ImgUrl_" + sProdInc + "_p.jpg";
            string sFileName1 = @"C:\CosMos_ImgX\ImgX\" + sFileName;
            string sFileFullName = string.Empty;
            // The download is requested at 600 by 600 into the fixed local folder.
            tLImgDown.ImgDown_Common(sMallKind, sMallID, sProdInc, @"s", @"lg", sImageTxt1F, sFileName1, iZoom078W, iZoom078H, out sCntInfo, out bSoldOut, out sFileFullName, picTree);
            //maga에 올리기
            string sUrl = string.Empty;
            // The upload receives the source URL and the bare file name. The lookup below, by the
            // same file name, decides the result, so a failed upload shows up as an empty lookup.
            myCommon_ImgX_FTP.ImgX_FTPTrans(sImageTxt1F, sFileName, out sUrl, out bMagaIsError1);
            //maga에서 가져오기
            sImageTxt1 = myCommon_ImgX_Web.Get_ImgX(sFileName);

            // For custgamma, an empty result is replaced with a fixed external image address.
            if(sCust.StartsWith("custgamma") && string.IsNullOrEmpty(sImageTxt1))
            {
                sImageTxt1 = "https://images-na.ssl-images-amazon.com/images/I/71SFDX56rtL._AC_SL1500_.jpg";
            }
        }

        public void GetImgMain_Main(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPimgP, string sPimgD, string sColorInfo, out string sImageTxt1)
        {

            string sCust = login.GetLoginID();

            string sImgRoot = "TreeImg";
            quaneZo_Main_ImageTxt1_Setting.GetImgRoot(ref sImgRoot);
            // sZoom3 is the piece of sColorInfo that StartEnd takes between ▥ and ^. It becomes
            // the size part of the large image name.
            string sZoom3 = tcommon.StartEnd(sColorInfo, "▥", "^");

            sImageTxt1 = string.Empty;

            string sMDUrl = string.Empty;
            string sImgUrl = string.Empty;

            int iAddNum = 0;
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }
            if (iAddNum > 0)
            {
                addSettingTrans.QuaneZoUrlMain(sAddNum);
                sImgUrl = addSettingTrans.QuaneZoUrlImg(sAddNum);
            }
            else
            {
                varimylg.GetCustSetQuaneZoUrlMain();
                sImgUrl = varimylg.GetCustSetQuaneZoUrlImg();
            }

            // Hyphens are removed and the text is lowercased, so mall ID "ab-cd" with kind "KR"
            // gives "abcdkr".
            string sMallIDFinal = sMallID.Replace("-", string.Empty) + sMallKind;
            sMallIDFinal = sMallIDFinal.ToLower();
            // Listed malls start from the source URL, using sPimgD for logins containing one
            // substring. Other malls start from the built name
            // <base><mall>/<ProdInc>/<ProdInc>_0_p.jpg.
            if (quaneZo_Main_ImageTxt1_Setting.ImageTxt1ListListSmallSrcYes(sMallKind, sMallID))
            {
                sImageTxt1 = sPimgP;
                if (sCust.IndexOf("aaacust") > -1)
                {
                    sImageTxt1 = sPimgD;
                }
            }
            else
            {
                sImageTxt1 = sImgUrl + sMallIDFinal + "/" + sProdInc + "/" + sProdInc + @"_0_p.jpg";
            }

            bool bBigYes = quaneZo_Main_ImageTxt1_Setting.AllBigYes(sMallKind, sMallID);
            
            // When sZoom3 holds "~", only the text StartEnd takes between "~" and "(^^*)" is kept.
            if(sZoom3.IndexOf("~") > -1)
            {
                sZoom3 = tcommon.StartEnd(sZoom3, "~", "(^^*)");
            }
            
            // With base B, mall "abcdkr", ProdInc "123" and zoom "2", this gives B +
            // "abcdkr/123/123_2_z1.jpg". AllBigYes returns true for every mall, so this value
            // always replaces the start chosen above.
            string sImgBigSrc = sImgUrl + sMallIDFinal + "/" + sProdInc + "/" + sProdInc + "_" + sZoom3 + @"_z1.jpg";
            if (bBigYes)
            {
                sImageTxt1 = sImgBigSrc;
            }

            // Order matters here. The per-login size rewrite looks for "z1.jpg" before
            // GetImgCharSrc turns the placeholder tokens into ~, ! and ^. The per-mall cleanup
            // then runs last, on the finished URL.
            quaneZo_Main_ImageTxt1_Setting.ImageCustSetting(sMallKind, sMallID, sProdInc, sImgBigSrc, ref sImageTxt1);
            quaneZo_Main_ImageTxt1_Setting.GetImgCharSrc(ref sImageTxt1);

            ArrangeLastImg(@"ImageTxt1", sMallKind, sMallID, sPimgP, sPimgD, sImgBigSrc, ref sImageTxt1);

        }

        /// <summary>
        /// Only one exact mallID_kind pair is rewritten: a query suffix is removed and a doubled
        /// slash after the host is collapsed. The other arguments do not affect the result.
        /// </summary>
        public void ArrangeLastImg(string sIkind, string sMallKind, string sMallID, string sPimgP, string sPimgD, string sImgBig, ref string sImgUrl)
        {

            string sCust = login.GetLoginID();

            string sMallName = sMallID + "_" + sMallKind;
            switch (sMallName)
            {
                case @"famousfootwear_US":
                    {
                        sImgUrl = sImgUrl.Replace("?preset=results", string.Empty);
                        sImgUrl = sImgUrl.Replace("famousfootwear.com//", "famousfootwear.com/");
                        break;
                    }
            }

        }
        
    }
}
