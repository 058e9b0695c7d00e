using System.Configuration;

namespace WelraLix.cscVari
{
    /// <summary>
    /// 마이샵 쇼핑몰 주소: 본사이트 주소/이미지 주소와 애드번호별 주소(1~9)
    /// </summary>
    class cscVariMyShop
    {
        public static string gsCustSetMyShopUrlMain = string.Empty;
        public static string gsCustSetMyShopUrlImg = string.Empty;
        public static string[] gasCustSetMyShopUrlMainAdd = new string[10];
        public static string[] gasCustSetMyShopUrlImgAdd = new string[10];

        /// <summary>
        /// 본사이트 주소, 비어 있으면 설정(App.config MyShopUrlMain)에서 읽어 둔다
        /// </summary>
        public string GetCustSetMyShopUrlMain()
        {
            if (gsCustSetMyShopUrlMain.Length < 1)
            {
                gsCustSetMyShopUrlMain = ConfigurationManager.AppSettings["MyShopUrlMain"] ?? string.Empty;
            }
            return gsCustSetMyShopUrlMain;
        }

        /// <summary>
        /// 이미지 주소, 비어 있으면 설정(App.config MyShopUrlImg)에서 읽어 둔다
        /// </summary>
        public string GetCustSetMyShopUrlImg()
        {
            if (gsCustSetMyShopUrlImg.Length < 1)
            {
                gsCustSetMyShopUrlImg = ConfigurationManager.AppSettings["MyShopUrlImg"] ?? string.Empty;
            }
            return gsCustSetMyShopUrlImg;
        }
    }
}
