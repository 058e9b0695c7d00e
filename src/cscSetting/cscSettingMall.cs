namespace WelraLix.cscSetting
{
    /// <summary>
    /// 몰별 설정
    /// </summary>
    class cscSettingMall
    {
        /// <summary>
        /// 옵션(Color, Size) 저장/전송 하지 않는 몰 (기본: 아니오)
        /// </summary>
        public bool NoOptionSaveMall(string sMallKind, string sMallID)
        {
            return false;
        }

        /// <summary>
        /// 몰별할인문자 검색에 페이지 전체 Html 사용 (기본: 아니오)
        /// </summary>
        public bool PriceMallTxtAllHtmlYes(string sMallKind, string sMallID)
        {
            return false;
        }
    }
}
