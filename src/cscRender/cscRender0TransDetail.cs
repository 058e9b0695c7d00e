namespace WelraLix.cscRender
{
    /// <summary>
    /// 상품명과 설명 번역 (cscRender0Trans 가 고른 번역 경로로)
    /// </summary>
    class cscRender0TransDetail
    {
        cscRender0Trans render0trans = new cscRender0Trans();

        /// <summary>
        /// 상품명("Pname")과 설명("Story")을 번역해 바꾼다. 번역 결과가 비면 원문 그대로.
        /// 브랜드, 제조사, Sku 는 번역하지 않는다. sDicoValue 는 보낸 상품명, sDicoResult 는 번역 결과 요약
        /// </summary>
        public void TransDetail(string sMallKindSA, string sMallIDSA, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ref string sPname, ref string sBrand, ref string sMaker, ref string sSkuD, ref string sStory1, out string sDicoValue, out string sDicoResult)
        {
            sDicoValue = sPname;

            string sPnameTrans = string.Empty;
            if ((sPname ?? string.Empty).Trim().Length > 0)
            {
                sPnameTrans = render0trans.TransMain("Pname", sMallKindSA, sMallIDSA, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname);
            }

            string sStoryTrans = string.Empty;
            if ((sStory1 ?? string.Empty).Trim().Length > 0)
            {
                sStoryTrans = render0trans.TransMain("Story", sMallKindSA, sMallIDSA, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sStory1);
            }

            if (sPnameTrans.Trim().Length > 0)
            {
                sPname = sPnameTrans.Trim();
            }
            if (sStoryTrans.Trim().Length > 0)
            {
                sStory1 = sStoryTrans;
            }

            sDicoResult = "상품명:" + (sPnameTrans.Trim().Length > 0 ? "번역" : "원문") + ", 설명:" + (sStoryTrans.Trim().Length > 0 ? "번역" : "원문");
        }
    }
}
