using System.Configuration;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드(추가몰) 번호별 전송서버 주소. App.config(appSettings)의 주소에서 {0} 을 애드 번호로 바꾼다.
    /// </summary>
    class cscAddSettingTrans
    {
        /// <summary>
        /// LorvaTra 애드 전송 주소 (App.config: AddLorvaTraUrlMain)
        /// </summary>
        public string LorvaTraUrlMain(string sAddNum)
        {
            return GetUrl("AddLorvaTraUrlMain", sAddNum);
        }

        /// <summary>
        /// LorvaTra 애드 이미지 주소 (App.config: AddLorvaTraUrlImg)
        /// </summary>
        public string LorvaTraUrlImg(string sAddNum)
        {
            return GetUrl("AddLorvaTraUrlImg", sAddNum);
        }

        /// <summary>
        /// MyCom 애드 전송 주소 (App.config: AddMyComUrlMain)
        /// </summary>
        public string MyComUrlMain(string sAddNum)
        {
            return GetUrl("AddMyComUrlMain", sAddNum);
        }

        /// <summary>
        /// MyCom 애드 이미지 주소 (App.config: AddMyComUrlImg)
        /// </summary>
        public string MyComUrlImg(string sAddNum)
        {
            return GetUrl("AddMyComUrlImg", sAddNum);
        }

        /// <summary>
        /// MyShop 애드 전송 주소 (App.config: AddMyShopUrlMain)
        /// </summary>
        public string MyShopUrlMain(string sAddNum)
        {
            return GetUrl("AddMyShopUrlMain", sAddNum);
        }

        /// <summary>
        /// MyShop 애드 이미지 주소 (App.config: AddMyShopUrlImg)
        /// </summary>
        public string MyShopUrlImg(string sAddNum)
        {
            return GetUrl("AddMyShopUrlImg", sAddNum);
        }

        /// <summary>
        /// PelreBex 애드 전송 주소 (App.config: AddPelreBexUrlMain)
        /// </summary>
        public string PelreBexUrlMain(string sAddNum)
        {
            return GetUrl("AddPelreBexUrlMain", sAddNum);
        }

        /// <summary>
        /// PelreBex 애드 이미지 주소 (App.config: AddPelreBexUrlImg)
        /// </summary>
        public string PelreBexUrlImg(string sAddNum)
        {
            return GetUrl("AddPelreBexUrlImg", sAddNum);
        }

        /// <summary>
        /// QuaneZo 애드 전송 주소 (App.config: AddQuaneZoUrlMain)
        /// </summary>
        public string QuaneZoUrlMain(string sAddNum)
        {
            return GetUrl("AddQuaneZoUrlMain", sAddNum);
        }

        /// <summary>
        /// QuaneZo 애드 이미지 주소 (App.config: AddQuaneZoUrlImg)
        /// </summary>
        public string QuaneZoUrlImg(string sAddNum)
        {
            return GetUrl("AddQuaneZoUrlImg", sAddNum);
        }

        /// <summary>
        /// SolveRel 애드 전송 주소 (App.config: AddSolveRelUrlMain)
        /// </summary>
        public string SolveRelUrlMain(string sAddNum)
        {
            return GetUrl("AddSolveRelUrlMain", sAddNum);
        }

        /// <summary>
        /// SolveRel 애드 이미지 주소 (App.config: AddSolveRelUrlImg)
        /// </summary>
        public string SolveRelUrlImg(string sAddNum)
        {
            return GetUrl("AddSolveRelUrlImg", sAddNum);
        }

        private string GetUrl(string sKey, string sAddNum)
        {
            string sUrl = ConfigurationManager.AppSettings[sKey] ?? string.Empty;
            return sUrl.Replace("{0}", sAddNum);
        }
    }
}
