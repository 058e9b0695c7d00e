/*
 * Builds MyPlay description templates made of HTML with bracket placeholders, and tidies the text
 * after the placeholders are filled. GetCellFormat asks cscMyPlayMain_ContentSetting, on each
 * call, whether to include the name, product code and Sku lines. GetBasicFormatCust returns ""
 * unless a login case adds content. GetCellFormat_LastArrange is meant to run after substitution
 * and removes lines that ended up empty.
 */
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyPlay
{
    /// <summary>
    /// 마이플레이 상품설명 포맷 (셀포맷, 회원사 기본포맷, 마지막 정리)
    /// </summary>
    class cscMyPlayMain_Content_Story_Cust_Setting
    {
        cscLogin login = new cscLogin();
        cscMyPlayMain_ContentSetting myplaymain_contentsetting = new cscMyPlayMain_ContentSetting();

        /// <summary>
        /// 셀포맷: 컬러/스틸 표를 가운데, 상품명/상품코드/Sku 를 설정대로, 상세설명은 왼쪽 정렬
        /// </summary>
        public string GetCellFormat()
        {
            StringBuilder sbF = new StringBuilder();

            sbF.AppendLine("<div align='center'>");
            sbF.AppendLine("[ColorTable]");
            sbF.AppendLine("[StillTable]");
            sbF.AppendLine("<br><br>");

            // If [ProductName] is later replaced by an empty value, this line becomes
            // "<strong></strong><br>", which GetCellFormat_LastArrange removes.
            if (myplaymain_contentsetting.ViewPnameYes())
            {
                sbF.AppendLine("<strong>[ProductName]</strong><br>");
            }

            string sMathod = "U";
            // The code comes after a literal "PROD" prefix, e.g. ProdInc 123 gives "PROD SKU :
            // PROD123".
            if (myplaymain_contentsetting.ViewProdIncYes(out sMathod))
            {
                sbF.AppendLine("PROD SKU : PROD[ProdInc]<br>");
            }

            if (myplaymain_contentsetting.ViewSkuCodeYes())
            {
                sbF.AppendLine("SKU코드 : [Sku]<br>");
                sbF.AppendLine("&nbsp;<br>");
            }

            sbF.AppendLine("<div align='left'>");
            sbF.AppendLine("[DescriptionDetail]");
            sbF.AppendLine("</div>");
            sbF.AppendLine("<br>");
            sbF.AppendLine("[DeliveryInfo]");
            sbF.AppendLine("<br>");
            sbF.AppendLine("</div>");

            return sbF.ToString();
        }

        /// <summary>
        /// 회원사 기본포맷 (없으면 "" : 호출한 곳에서 기본포맷 사용)
        /// </summary>
        public string GetBasicFormatCust()
        {
            string sLoginID = login.GetLoginID();
            StringBuilder sbF = new StringBuilder();

            // With only the default case, the builder stays empty and "" is returned.
            switch (sLoginID)
            {
                default:
                    break;
            }

            return sbF.ToString();
        }

        /// <summary>
        /// 치환 후 남은 셀문자열 정리: 비어 있는 표시줄을 없앤다
        /// </summary>
        public void GetCellFormat_LastArrange(ref string sStoryFormat)
        {
            // Each pattern must match exactly the markup that the format emits. For example,
            // "SKU코드 : [Sku]<br>" with an empty Sku becomes "SKU코드 : <br>" and is dropped.
            sStoryFormat = sStoryFormat.Replace("<strong></strong><br>", "");
            sStoryFormat = sStoryFormat.Replace("<tr><td align=center height=30px style='font-size:12pt'><strong></strong></td></tr>", "");
            sStoryFormat = sStoryFormat.Replace("SKU코드 : <br>", "");
            sStoryFormat = sStoryFormat.Replace("<tr><td>SKU코드 : </td></tr>", "");
        }
    }
}
