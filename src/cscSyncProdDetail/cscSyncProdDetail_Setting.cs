using WelraLix.cscCommon;

namespace WelraLix.cscSyncProdDetail
{
    /// <summary>
    /// 상품상세(프로모션) 자료 사용 설정 (회원사별)
    /// </summary>
    class cscSyncProdDetail_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 사용하면 "1", 아니면 "0" (기본: "0")
        /// </summary>
        public void ProdDetailYes(out string sProdDetailYes)
        {
            string sLoginID = login.GetLoginID();
            sProdDetailYes = "0";

            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
