using WelraLix.cscCommon;

namespace WelraLix.cscMyCafeV2
{
    /// <summary>
    /// 마이카페V2 상세설명 이미지 폴더 설정 (회원사별)
    /// </summary>
    class cscMyCafeV2_Main_DescTxtSetting
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 이미지 주소에서 "TreeImg+회원아이디" 폴더를 뺄지 (기본: 아니오)
        /// </summary>
        public bool TreeImgFolderClearYes()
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

        /// <summary>
        /// 회원사 전용 이미지 폴더 (기본: 받은 폴더 그대로)
        /// </summary>
        public void GetTreeImg_Cust(ref string sTreeImgFolder)
        {
            string sLoginID = login.GetLoginID();

            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
