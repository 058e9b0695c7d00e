namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드 경로의 마이샵 설정
    /// </summary>
    class cscAddSettingMyShop
    {
        cscAddSetting addsetting = new cscAddSetting();

        /// <summary>
        /// 애드 경로의 마이샵 아이디 = 애드사이트의 회원ID (로그인ID + "add" + 번호)
        /// </summary>
        public string GetMyShopID(string sAddNum)
        {
            return addsetting.GetCustIDAdd(sAddNum);
        }
    }
}
