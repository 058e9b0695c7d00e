using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 간략이미지 설정: 전송이 시간초과/연결끊김으로 실패하면 옵션 이미지(Zimg)를 앞의 몇 장만 보내 다시 전송한다
    /// </summary>
    class cscSyncCommonImgSimpleSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 간략이미지 사용여부, iCntZ 는 간략이미지일 때 보낼 옵션 이미지(Zimg) 장수 (기본 1장, 사용안함)
        /// </summary>
        public bool ImgSimpleYes(string sMallKind, string sMallID, out int iCntZ)
        {
            bool bYes = false;
            iCntZ = 1;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bYes;
        }

        /// <summary>
        /// 간략이미지 컬럼목록: Zimg1~Zimg12 를 모두 내되 iCntZ 장 이후는 빈값으로 읽는다.
        /// 예: iCntZ=2 -> " Zimg1, Zimg2, '' as Zimg3, ... '' as Zimg12" (bComma 이면 끝에 "," 추가)
        /// </summary>
        public void GetSimpleImg(int iCntZ, out string sColumnZimg, bool bComma)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= 12; i++)
            {
                if (i > 1)
                {
                    sb.Append(",");
                }
                if (i <= iCntZ)
                {
                    sb.Append(" Zimg" + i);
                }
                else
                {
                    sb.Append(" '' as Zimg" + i);
                }
            }
            if (bComma)
            {
                sb.Append(",");
            }
            sColumnZimg = sb.ToString();
        }
    }
}
