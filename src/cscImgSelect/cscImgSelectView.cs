/*
 * Declares methods to load, save and delete image selections. Each one returns at once without
 * reading or changing its arguments, so the passed ListView keeps its items and nothing is stored.
 */
using System.Windows.Forms;

namespace WelraLix.cscImgSelect
{
    class cscImgSelectView
    {
        #region 이미지선택 가져오기
        public void DisplayView_ImgSelect(string sMallKindS, string sMallIDS, string sProdInc, ListView lvwMain)
        {
        }
        #endregion

        #region 이미지선택 저장하기
        public void SaveView_ImgSelect(string sMallKindS, string sMallIDS, string sProdInc, string sColorTxt, string sImgKind, string sCinc)
        {
        }
        #endregion

        #region 이미지선택 삭제하기
        public void DeieteView_ImgSelect(string sMallKindS, string sMallIDS, string sProdInc, string sColorTxt, string sImgKind, string sCinc)
        {
        }
        #endregion
    }
}
