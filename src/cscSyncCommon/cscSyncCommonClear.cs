using System.Text.RegularExpressions;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송값 정리: 브랜드/상품명의 줄바꿈, 탭, 연속공백을 한 칸으로, 앞뒤 공백 제거
    /// </summary>
    class cscSyncCommonClear
    {
        /// <summary>
        /// 예: " Nike\r\n Air  Max\t" -> "Nike Air Max", 상품설명은 앞뒤 공백만 정리
        /// </summary>
        public void GetArrangeResult(string sMallKind, string sMallID, ref string sBrand, ref string sPname, ref string sStory)
        {
            sBrand = ClearLine(sBrand);
            sPname = ClearLine(sPname);
            if (sStory != null)
            {
                sStory = sStory.Trim();
            }
        }

        private string ClearLine(string sValue)
        {
            if (sValue == null)
            {
                return string.Empty;
            }
            return Regex.Replace(sValue, @"\s+", " ").Trim();
        }
    }
}
