using System.Configuration;

namespace WelraLix.cscVari
{
    /// <summary>
    /// 마이티(LorvaTra) 쇼핑몰 주소: 본사이트 주소/이미지 주소와 애드번호별 주소(1~9)
    /// </summary>
    class cscVariLorvaTra
    {
        public static string gsCustSetLorvaTraUrlMain = string.Empty;
        public static string gsCustSetLorvaTraUrlImg = string.Empty;
        public static string[] gasCustSetLorvaTraUrlMainAdd = new string[10];
        public static string[] gasCustSetLorvaTraUrlImgAdd = new string[10];

        /// <summary>
        /// 본사이트 주소, 비어 있으면 설정(App.config LorvaTraUrlMain)에서 읽어 둔다
        /// </summary>
        public string GetCustSetLorvaTraUrlMain()
        {
            if (gsCustSetLorvaTraUrlMain.Length < 1)
            {
                gsCustSetLorvaTraUrlMain = ConfigurationManager.AppSettings["LorvaTraUrlMain"] ?? string.Empty;
            }
            return gsCustSetLorvaTraUrlMain;
        }

        /// <summary>
        /// 이미지 주소, 비어 있으면 설정(App.config LorvaTraUrlImg)에서 읽어 둔다
        /// </summary>
        public string GetCustSetLorvaTraUrlImg()
        {
            if (gsCustSetLorvaTraUrlImg.Length < 1)
            {
                gsCustSetLorvaTraUrlImg = ConfigurationManager.AppSettings["LorvaTraUrlImg"] ?? string.Empty;
            }
            return gsCustSetLorvaTraUrlImg;
        }
    }
}
