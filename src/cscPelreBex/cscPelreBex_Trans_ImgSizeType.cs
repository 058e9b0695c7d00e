/*
 * Supplies image settings per mall. GetImgSize returns the fixed sizes 344, 700 and 700 whatever
 * mall is passed. GetPimgType hands the lookup to the shared image-type setting, which must assign
 * the value because it is an out parameter.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMyCommon;
using System.Data.SqlClient;

namespace WelraLix.cscPelreBex
{
    //몰 일반 이미지 기준 크기와 분류잏를 리턴형태로 반환한다.
    class cscPelreBex_Trans_ImgSizeType
    {
        private cscLogin login = new cscLogin();
        private cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();
        public void GetImgSize(string sMallKind, string sMallID, out string sImgSizeP, out string sImgSizeC, out string sImgSizeS)
        {
            string sLoginID = login.GetLoginID();

            sImgSizeP = "344";
            sImgSizeC = "700";
            sImgSizeS = "700";
        }

        public void GetPimgType(string sMallKind, string sMallID, out string sPimgType)
        {
            // Because the delegated call takes this variable as out, the callee always replaces
            // "D". The default only matters if that call throws.
            sPimgType = "D";

            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);
        }
    }
}
