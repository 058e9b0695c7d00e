using System;

namespace WelraLix.cscGetWeb
{
    class cscGetWeb_Url_Valid
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        //======================================/
        public bool UrlValidYes(string sMallKind, string sMallID, string sUrl)
        {
            // Shops that are not Amazon always pass.
            bool bResult = true;
            bool bAmazon = amazoncommon.AmazonYes1(sMallKind, sMallID);

            //cW_20210612/Dp Url Valid Check Only Amazon, Amazon Only Sw_001 Condition cW_20210806 Amazon 검색 결과시 Page URL상에 KeyWord검색Page Link Pattern/
            if (bAmazon && sUrl.IndexOf("qid=") > -1)
            {
                bResult = true; //cW_20210727/기획전 Page(qid=1627332811)는 Expect Url로 강제 추가 유효치 
            }
            else if(bAmazon && sUrl.IndexOf("/dp/") < 0)
            {
                // Any other Amazon URL without /dp/ is not a product page and is rejected.
                bResult = false;
            }

            return bResult;
        }
    }
}
