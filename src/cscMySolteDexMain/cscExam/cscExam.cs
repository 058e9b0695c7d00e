using System.Text;

namespace WelraLix.cscMySolteDexMain.cscExam
{
    /// <summary>
    /// Checks a product request before it is sent.
    /// </summary>
    class cscExam
    {
        /// <summary>
        /// False, with the reasons in sExamMsg, when: the update switch is neither 0 nor 1, a stock
        /// send (kind S) has no shop product code, or the option name is not a
        /// {^name^:[..],..} object or has an empty value list. sExamMsg is "검사통과" otherwise.
        /// </summary>
        public bool GetExamYes(string sPkind, string sUpdateYes, string sPrdCode, string sOptName, out string sExamMsg)
        {
            StringBuilder sb = new StringBuilder();
            if (sUpdateYes != "0" && sUpdateYes != "1")
            {
                sb.Append("[수정여부(UpdateYes) 값 오류:" + sUpdateYes + "]");
            }
            if (sPkind == "S" && string.IsNullOrEmpty(sPrdCode))
            {
                sb.Append("[재고전송인데 상품코드(PrdCode)가 없음]");
            }
            string sOpt = (sOptName ?? string.Empty).Trim();
            if (sOpt.Length > 0)
            {
                if (!sOpt.StartsWith("{^") || sOpt.IndexOf("^:[") < 0 || !sOpt.EndsWith("]}"))
                {
                    sb.Append("[옵션명 형식 오류:" + sOpt + "]");
                }
                else if (sOpt.IndexOf(":[]") > -1)
                {
                    sb.Append("[옵션값 없음:" + sOpt + "]");
                }
            }
            sExamMsg = sb.Length > 0 ? sb.ToString() : "검사통과";
            return sb.Length < 1;
        }
    }
}
