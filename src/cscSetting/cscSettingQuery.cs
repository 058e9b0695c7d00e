namespace WelraLix.cscSetting
{
    /// <summary>
    /// 쿼리관리몰: 몰별 테이블(_몰ID_몰종류) 사용여부
    /// </summary>
    class cscSettingQuery
    {
        /// <summary>
        /// 몰별 테이블 사용 (기본: 예)
        /// </summary>
        public bool QueryMallYes()
        {
            return true;
        }
    }
}
