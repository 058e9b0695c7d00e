using System.Configuration;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 전송 주소
    /// </summary>
    class cscMyCafeSyncTransUrlSet
    {
        /// <summary>
        /// 카페24 가 상품 XML 을 가져갈 주소, 끝이 "/" (App.config: MyCafeTransProdMainUrlX)
        /// </summary>
        public string GetTransProdMainUrlX()
        {
            string sUrl = ConfigurationManager.AppSettings["MyCafeTransProdMainUrlX"] ?? string.Empty;

            if (sUrl.Length > 0 && !sUrl.EndsWith("/"))
            {
                sUrl = sUrl + "/";
            }

            return sUrl;
        }
    }
}
