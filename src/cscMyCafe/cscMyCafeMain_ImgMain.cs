/*
 * Builds one image address from the configured base URL, the login ID, the mall folder and the
 * product code, and returns it for all four image outputs.
 */
using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 대표이미지 주소 (마이카페 자체 이미지)
    /// </summary>
    class cscMyCafeMain_ImgMain
    {
        private cscLogin login = new cscLogin();
        private cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 이미지주소 + TreeImg회원아이디/몰아이디('-' 없이)+몰종류(소문자)/상품코드/상품코드_0_p.jpg 를
        /// 리스트, 상세, 작은리스트, 확대 이미지 모두에 쓴다
        /// </summary>
        public void GetImgMain(string sMallKind, string sMallID, string sProdInc, out string sImageListUrl, out string sImageDetailUrl, out string sImageListSmallUrl, out string sImageEnlargeUrl)
        {
            string sCustID = login.GetLoginID();
            string sMyCafeSetImgUrl = vari.GetMyCafeSetImgUrl();

            // Hyphens are removed and the whole name is lowercased, e.g. mall ID "ab-1" with kind
            // "XY" gives the folder "ab1xy".
            string sMallFolder = (sMallID.Replace("-", string.Empty) + sMallKind).ToLower();

            // No separator is added between the base URL and "TreeImg"; for product 100 the path
            // ends in /100/100_0_p.jpg.
            string sImg = sMyCafeSetImgUrl + "TreeImg" + sCustID + "/" + sMallFolder + "/" + sProdInc + "/" + sProdInc + "_0_p.jpg";

            sImageListUrl = sImg;
            sImageDetailUrl = sImg;
            sImageListSmallUrl = sImg;
            sImageEnlargeUrl = sImg;
        }
    }
}
