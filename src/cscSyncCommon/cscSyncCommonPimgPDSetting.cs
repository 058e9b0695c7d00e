/*
 * Fills empty image slots in a fixed cascade: the main image from the first color's big image, the
 * list image from the main image, and the detail image from the list image. The steps run in that
 * order, so a later slot copies whatever the earlier slot ended up holding. Slots that already
 * hold a value are never changed.
 */
namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 대표이미지(Pimg), 목록이미지(PimgP), 상세이미지(PimgD) 채우기
    /// </summary>
    class cscSyncCommonPimgPDSetting
    {
        /// <summary>
        /// 대표이미지가 없으면 첫 컬러의 큰이미지(Bimg), 목록이미지가 없으면 대표이미지,
        /// 상세이미지가 없으면 목록이미지를 보낸다.
        /// 컬러정보는 "컬러~~Bimg^Simg^Zimg1^...^|CINC번호***" 가 이어진 형태
        /// </summary>
        public void GetPimgArrange(string sAddNum, string sPkind, string sMallKind, string sMallID,
                                   string sProdInc, string sPcode, string sPurl, string sColorInfo,
                                   ref string sPimg, ref string sPimgP, ref string sPimgD)
        {
            // Nulls become "" first, so the Length checks below cannot throw and no slot is
            // returned as null.
            if (sPimg == null) { sPimg = string.Empty; }
            if (sPimgP == null) { sPimgP = string.Empty; }
            if (sPimgD == null) { sPimgD = string.Empty; }

            if (sPimg.Length < 1 && sColorInfo != null)
            {
                // Only the first "~~" counts. For example, "Red~~b1.jpg^s1.jpg^..." yields
                // "b1.jpg". If there is no "^", the whole rest of the string is taken.
                int iStart = sColorInfo.IndexOf("~~");
                if (iStart > -1)
                {
                    string sImgs = sColorInfo.Substring(iStart + 2);
                    int iEnd = sImgs.IndexOf("^");
                    sPimg = (iEnd > -1 ? sImgs.Substring(0, iEnd) : sImgs).Trim();
                }
            }

            if (sPimgP.Length < 1)
            {
                sPimgP = sPimg;
            }

            if (sPimgD.Length < 1)
            {
                sPimgD = sPimgP;
            }
        }
    }
}
