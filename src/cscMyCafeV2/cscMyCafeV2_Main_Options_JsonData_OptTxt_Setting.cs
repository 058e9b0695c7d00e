using WelraLix.cscCommon;

namespace WelraLix.cscMyCafeV2
{
    /// <summary>
    /// 마이카페V2 옵션 문구 설정 (회원사별)
    /// </summary>
    class cscMyCafeV2_Main_Options_JsonData_OptTxt_Setting
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 컬러가 하나뿐이면 옵션명을 "사이즈" 로만 (기본: 아니오)
        /// </summary>
        public bool OptTxt_IfOnlyColor_SizeOnlyYes(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            switch (sLoginID)
            {
                default:
                    break;
            }

            return bYes;
        }
    }
}
