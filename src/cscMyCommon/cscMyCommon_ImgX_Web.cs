using System.Configuration;

namespace WelraLix.cscMyCommon
{
    /// <summary>
    /// ImgX 이미지서버의 웹 주소
    /// </summary>
    class cscMyCommon_ImgX_Web
    {
        /// <summary>
        /// 웹 주소(App.config: ImgXWebUrl, 끝 "/") + 파일이름. 주소가 없으면 ""
        /// </summary>
        public string Get_ImgX(string sFileName)
        {
            string sUrl = ConfigurationManager.AppSettings["ImgXWebUrl"] ?? string.Empty;
            if (sUrl.Length < 1 || (sFileName ?? string.Empty).Length < 1)
            {
                return string.Empty;
            }
            if (!sUrl.EndsWith("/"))
            {
                sUrl = sUrl + "/";
            }
            return sUrl + sFileName;
        }
    }
}
