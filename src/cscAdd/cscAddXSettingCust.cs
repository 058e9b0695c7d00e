using System.Configuration;
using WelraLix.cscCommon;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드X2, 애드X3 쇼핑몰 전송주소 (상품/재고)
    /// </summary>
    class cscAddXSettingCust
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 애드X2 상품전송 주소 (App.config AddXTransUrlProd2), 없으면 빈값
        /// </summary>
        public string TransUrlProd2()
        {
            return GetUrl("AddXTransUrlProd2");
        }

        /// <summary>
        /// 애드X3 상품전송 주소 (App.config AddXTransUrlProd3), 없으면 빈값
        /// </summary>
        public string TransUrlProd3()
        {
            return GetUrl("AddXTransUrlProd3");
        }

        /// <summary>
        /// 애드X2 재고전송 주소 (App.config AddXTransUrlStock2), 없으면 빈값
        /// </summary>
        public string TransUrlStock2()
        {
            return GetUrl("AddXTransUrlStock2");
        }

        /// <summary>
        /// 애드X3 재고전송 주소 (App.config AddXTransUrlStock3), 없으면 빈값
        /// </summary>
        public string TransUrlStock3()
        {
            return GetUrl("AddXTransUrlStock3");
        }

        private string GetUrl(string sKey)
        {
            string sUrl = string.Empty;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    sUrl = ConfigurationManager.AppSettings[sKey] ?? string.Empty;
                    break;
            }
            return sUrl;
        }
    }
}
