using System.Text.RegularExpressions;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// 퀘인조 전송 공통
    /// </summary>
    class cscQuaneZo_Trans_Common
    {
        /// <summary>
        /// JSON 응답의 \uXXXX 를 글자로, "\/" 를 "/" 로 풀어 읽을 수 있게 한다
        /// 예: "{\"msg\":\"\uc131\uacf5\"}" → "{\"msg\":\"성공\"}"
        /// </summary>
        public void ArrangeReponse(ref string sResult)
        {
            if (sResult == null)
            {
                sResult = string.Empty;
                return;
            }

            sResult = Regex.Replace(sResult, @"\\u([0-9a-fA-F]{4})",
                m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            sResult = sResult.Replace("\\/", "/");
        }
    }
}
