namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 전송 전 문자 정리
    /// </summary>
    class cscMyShopArrangeData
    {
        /// <summary>
        /// 괄호, 문장부호, 슬래시, 따옴표, 꺾쇠, ★, 쉼표를 빈칸으로 바꾸고 빈칸을 하나로.
        /// '^'(작은따옴표 대신 쓰는 표시)는 그대로 둔다
        /// </summary>
        public string ArrangeDataCommonMyShop(string sValue)
        {
            string sReturn = sValue ?? string.Empty;

            foreach (string sChar in new string[] { "[", "]", "!", ":", "?", "@", "#", "$", "&", "*", "★", "/", "\\", "\"", "<", ">", ",", "【", "】" })
            {
                sReturn = sReturn.Replace(sChar, " ");
            }

            return OneBlank(sReturn);
        }

        /// <summary>
        /// 상품명: 꾸밈문자(★ 【 】 ◆ ■)와 꺾쇠를 빈칸으로, 빈칸을 하나로
        /// </summary>
        public string ArrangeDataProductNameMyShop(string sProductName)
        {
            string sReturn = sProductName ?? string.Empty;

            foreach (string sChar in new string[] { "★", "☆", "【", "】", "◆", "■", "<", ">" })
            {
                sReturn = sReturn.Replace(sChar, " ");
            }

            return OneBlank(sReturn);
        }

        private string OneBlank(string sValue)
        {
            while (sValue.IndexOf("  ") > -1)
            {
                sValue = sValue.Replace("  ", " ");
            }
            return sValue.Trim();
        }
    }
}
