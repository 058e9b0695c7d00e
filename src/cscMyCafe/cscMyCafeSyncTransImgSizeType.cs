using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscVari;
using WelraLix.cscCommon;
using WelraLix.cscMyCommon;
using WelraLix.cscTakeCommon;


/// <summary>
/// <br>[설명   ] : 마이카페 동기화 및 전송 시 사이즈, 이미지타입 정보 가져오기</br>
/// <br>[상세설명] : 동기화 / 전송 시 사용하는 사이즈, 이미지타입 정보 가져오기</br>
/// </summary>
namespace WelraLix.cscMyCafe
{
    class cscMyCafeSyncTransImgSizeType
    {
        private cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();

        /// <summary>
        /// 사이즈 정보 가져오기
        /// </summary>
        /// <param name="sImgSizeP">이미지리스트</param>
        /// <param name="sImgSizeC">이미지확대</param>
        /// <param name="sImgSizeS">이미지리스트 작은</param>
        public void GetImgSize(out string sImgSizeP, out string sImgSizeC, out string sImgSizeS)
        {
            // Fixed sizes for every mall: list 344, enlarged 700, small list 700. They do not
            // depend on any setting.
            sImgSizeP = "344";
            sImgSizeC = "700";
            sImgSizeS = "700";
        }

        /// <summary>
        /// 이미지 타입 가져오기
        /// </summary>
        /// <param name="sMallKind">몰종류번호</param>
        /// <param name="sMallID">몰아이디</param>
        /// <param name="sPimgType">이미지타입</param>
        public void GetPimgType(string sMallKind, string sMallID, out string sPimgType)
        {
            // "D" is set first only because an out parameter must be assigned; the call below
            // always overwrites it.
            sPimgType = "D";

            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);
        }     
    }
}
