using WelraLix.cscCommon;

namespace WelraLix.cscMyCafe2
{
    /// <summary>
    /// 마이카페2 동기화 및 전송 시 이미지 사이즈
    /// </summary>
    class cscMyCafe2SyncTransImgSizeType
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// 이미지 사이즈: 리스트 500, 확대 700, 작은리스트 700
        /// </summary>
        public void GetImgSize(string sMallKind, string sMallID, out string sImgSizeP, out string sImgSizeC, out string sImgSizeS)
        {
            string sLoginID = login.GetLoginID();

            sImgSizeP = "500";
            sImgSizeC = "700";
            sImgSizeS = "700";
        }
    }
}
