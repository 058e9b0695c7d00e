/*
 * Builds a product's main image URL from the base image address for the add number, a mall folder,
 * the product code as a subfolder and a fixed file name.
 */
namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 대표이미지 주소
    /// </summary>
    class cscMyShopMain_ImageUrl
    {
        cscMyShopSyncTransUrlSet myshopsynctransurlset = new cscMyShopSyncTransUrlSet();

        /// <summary>
        /// 이미지주소 + 몰아이디('-' 없이)+몰종류(소문자)/상품코드/상품코드_0_p.jpg
        /// </summary>
        public string GetImageUrl1(string sAddNum, string sMallKind, string sMallID, string sProdInc)
        {
            string sImgUrl = myshopsynctransurlset.GetImgUrl(sAddNum);
            // Dashes are dropped and the whole folder is lowercased, for example "ab-12" + "GS"
            // gives "ab12gs".
            string sMallFolder = (sMallID.Replace("-", string.Empty) + sMallKind).ToLower();

            return sImgUrl + sMallFolder + "/" + sProdInc + "/" + sProdInc + "_0_p.jpg";
        }
    }
}
