using WelraLix.cscCommon;

namespace WelraLix.cscOnly
{
    /// <summary>
    /// 온리(Only) 자료 사용 설정 (회원사별)
    /// </summary>
    class cscOnlyMain_Setting
    {
        cscLogin login = new cscLogin();
        cscCustID custID = new cscCustID();

        /// <summary>
        /// 전송할 때 셀러 상세이름(온리 자료)을 쓴다: DDiat 몰 회원사 (그 밖: 아니오)
        /// </summary>
        public bool OnlyDataUse_DetailYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            if (custID.DDiatMallYes()) bYes = true;

            return bYes;
        }
    }
}
