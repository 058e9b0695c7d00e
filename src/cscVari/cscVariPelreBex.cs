using System.Configuration;

namespace WelraLix.cscVari
{
    /// <summary>
    /// NH(PelreBex) 전송 사이트 주소: 본사이트 주소/이미지 주소와 애드번호별 주소(1~9). 애드번호별
    /// 주소가 비어(null) 있으면 부르는 곳에서 애드 설정(cscAddSettingTrans)을 읽는다.
    /// </summary>
    class cscVariPelreBex
    {
        public static string gsCustSetPelreBexUrlMain = string.Empty;
        public static string gsCustSetPelreBexUrlImg = string.Empty;
        public static string[] gasCustSetPelreBexUrlMainAdd = new string[10];
        public static string[] gasCustSetPelreBexUrlImgAdd = new string[10];

        /// <summary>
        /// 본사이트 주소("/"로 끝남), 비어 있으면 설정(App.config PelreBexUrlMain)에서 읽어 둔다
        /// </summary>
        public string GetCustSetPelreBexUrlMain()
        {
            if (gsCustSetPelreBexUrlMain.Length < 1)
            {
                gsCustSetPelreBexUrlMain = ConfigurationManager.AppSettings["PelreBexUrlMain"] ?? string.Empty;
            }
            return gsCustSetPelreBexUrlMain;
        }

        /// <summary>
        /// 이미지 주소("/"로 끝남), 비어 있으면 설정(App.config PelreBexUrlImg)에서 읽어 둔다
        /// </summary>
        public string GetCustSetPelreBexUrlImg()
        {
            if (gsCustSetPelreBexUrlImg.Length < 1)
            {
                gsCustSetPelreBexUrlImg = ConfigurationManager.AppSettings["PelreBexUrlImg"] ?? string.Empty;
            }
            return gsCustSetPelreBexUrlImg;
        }
    }
}
