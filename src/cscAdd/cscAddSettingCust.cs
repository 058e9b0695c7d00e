using System.Configuration;
using WelraLix.cscCommon;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드번호별 쇼핑몰 전송주소 (상품/재고)
    /// </summary>
    class cscAddSettingCust
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 애드번호 상품전송 주소, 기본은 설정(App.config AddTransUrlProd+애드번호), 없으면 빈값(전송안함)
        /// </summary>
        public string TransUrlProd(string sAddNum)
        {
            string sUrl = string.Empty;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    sUrl = ConfigurationManager.AppSettings["AddTransUrlProd" + sAddNum] ?? string.Empty;
                    break;
            }
            return sUrl;
        }

        /// <summary>
        /// 애드번호 재고전송 주소, 기본은 설정(App.config AddTransUrlStock+애드번호), 없으면 빈값(전송안함)
        /// </summary>
        public string TransUrlStock(string sAddNum)
        {
            string sUrl = string.Empty;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    sUrl = ConfigurationManager.AppSettings["AddTransUrlStock" + sAddNum] ?? string.Empty;
                    break;
            }
            return sUrl;
        }
    }
}
