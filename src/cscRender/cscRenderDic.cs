using System.Net;

namespace WelraLix.cscRender
{
    /// <summary>
    /// 번역 전 글 다듬기
    /// </summary>
    class cscRenderDic
    {
        /// <summary>
        /// HTML 문자(&amp;amp; &amp;#34; ...)를 글자로 풀고 탭, 줄바꿈이 아닌 빈칸을 하나로
        /// </summary>
        public void RenderDicMain(string sMallKindSA, string sMallIDSA, ref string sPname)
        {
            if (sPname == null)
            {
                sPname = string.Empty;
                return;
            }

            string sText = WebUtility.HtmlDecode(sPname).Replace("\t", " ").Replace("\u00a0", " ");
            while (sText.IndexOf("  ") > -1)
            {
                sText = sText.Replace("  ", " ");
            }

            sPname = sText.Trim();
        }
    }
}
