/*
 * Cleans a product's description so it can sit inside a quoted value, then appends a trace marker.
 * GetProdContents turns ▥ into apostrophes and line feeds into <br>. It drops carriage returns,
 * tabs and backslashes, removes the original-name line, and swaps one image host for two logins.
 * Last, it adds an HTML comment recording the login, mall, product, fee rate, counter, program
 * version and local time.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Prod_ProdContents
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

        public string GetProdContents(string sProdContents, string sCustID, string sMallKind, string sMallID, string sProdInc, string sCnt)
        {
            sProdContents = sProdContents.Replace(@"▥", "'");
            
            // Line feeds are converted before carriage returns are removed, so "a\r\nb" becomes
            // "a<br>b" with one break, not two.
            sProdContents = sProdContents.Replace("\n", "<br>");
            sProdContents = sProdContents.Replace("\r", string.Empty);
            sProdContents = sProdContents.Replace("\t", string.Empty);
            sProdContents = sProdContents.Replace(@"\", string.Empty);

            string sVersion = version.GetVersion();

            //원본상품명 삭제
            if (sProdContents.IndexOf("원본상품명") > -1)
            {
                // This runs after the <br> conversion, so the original-name line ends in <br>.
                // That suffix is added back so the whole line, break included, is removed.
                string sOrgName = tcommon.StartEnd(sProdContents, "원본상품명:", "<br>");
                sOrgName = sOrgName + "<br>";

                sProdContents = sProdContents.Replace(sOrgName, string.Empty);
                sProdContents = sProdContents.Replace("원본상품명:", string.Empty);
            }

            //이미지경로 바꾸기
            if (sCustID.Equals("custalpha1"))
            {
                sProdContents = sProdContents.Replace("203.0.113.10:8012", "203.0.113.11:8012");
            }
            if (sCustID.Equals("custbeta"))
            {
                sProdContents = sProdContents.Replace("203.0.113.12:8012", "203.0.113.13:8013");
            }
            

            string sLastDate = DateTime.Now.ToString("yyyy.MM.dd HH.mm.ss");
            StringBuilder sbProj02aa = new StringBuilder();
            sbProj02aa.Append(sProdContents);
            string sFeeR = "1.0";  //수수료율	,		product_detail,	수수료율 1.00
            // The marker is added after all cleanup, so none of the replacements above change its
            // text.
            sbProj02aa.Append(@"<!--//////[MyN:" + sCustID + ":" + sMallID + "_" + sMallKind + ":" + sProdInc + ":FeeR:" + sFeeR + ":(no." + sCnt + ":CMVer." + sVersion + ")." + sLastDate + @"]///////-->");
            sProdContents = sbProj02aa.ToString();

            return sProdContents;
        }
    }
}
