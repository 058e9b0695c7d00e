/*
 * Rewrites a product's text fields, prices and URLs in place through three independent public
 * methods that each change their ref parameters. Only ArrangeTVLastDetail logs: ArrangeValue
 * appends a line to the caller's StringBuilder for each field whose value actually changes. The
 * price and URL methods overwrite their values without logging. The shared cscCommon instance
 * supplies the numeric check used by GetPriceLast.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송 직전 마지막 정리: 상품정보(이름, 코드...), 가격, URL.
    /// 바뀐 값은 치환정보(builder)에 남긴다
    /// </summary>
    class cscSyncCommonArrangeLast
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// 상품명 연속공백 정리, 텍스트 앞뒤공백 제거, 상품코드(sCode)가 없으면 상품번호(ProdInc)를 코드로 보낸다
        /// </summary>
        public void ArrangeTVLastDetail(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPcode,
                                        string sPurl, string sStock, string sColorInfo, string sSizeInfo,
                                        ref string sPname, ref string sSku, ref string sCode, ref string sBrand,
                                        ref string sMaker, ref string sNation, ref string sStory, ref StringBuilder sb)
        {
            // \s+ collapses tabs, line breaks and runs of spaces, so " A \n B " becomes "A B". A
            // null name becomes "" and is logged as a change, because null differs from "".
            ArrangeValue("Pname", Regex.Replace(sPname ?? string.Empty, @"\s+", " ").Trim(), ref sPname, ref sb);
            ArrangeValue("Sku", (sSku ?? string.Empty).Trim(), ref sSku, ref sb);
            ArrangeValue("Brand", (sBrand ?? string.Empty).Trim(), ref sBrand, ref sb);
            ArrangeValue("Maker", (sMaker ?? string.Empty).Trim(), ref sMaker, ref sb);
            ArrangeValue("Nation", (sNation ?? string.Empty).Trim(), ref sNation, ref sb);

            string sCodeLast = (sCode ?? string.Empty).Trim();
            if (sCodeLast.Length < 1)
            {
                // The product number is used as given, not trimmed. For example, a blank code "  "
                // with ProdInc "1234" sends ItemCode "1234".
                sCodeLast = sProdInc;
            }
            ArrangeValue("ItemCode", sCodeLast, ref sCode, ref sb);

            // The story is only guarded against null here; it is neither trimmed nor logged.
            if (sStory == null)
            {
                sStory = string.Empty;
            }
        }

        /// <summary>
        /// 가격은 숫자만 보낸다: 쉼표 제거, 숫자가 아니면 "0". 원화가격(Lrprice, Srprice)은 원단위 반올림
        /// 예: "12,345.6" -> 원화 "12346", 외화 "12345.6"
        /// </summary>
        public void ArrangeTVLastPrice(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPcode,
                                       ref string sLprice, ref string sSprice, ref string sLsprice, ref string sSsprice,
                                       ref string sLrprice, ref string sSrprice)
        {
            sLprice = GetPriceLast(sLprice, false);
            sSprice = GetPriceLast(sSprice, false);
            sLsprice = GetPriceLast(sLsprice, false);
            sSsprice = GetPriceLast(sSsprice, false);
            sLrprice = GetPriceLast(sLrprice, true);
            sSrprice = GetPriceLast(sSrprice, true);
        }

        /// <summary>
        /// "//" 로 시작하는 URL 은 "http:" 를 붙여 보낸다
        /// </summary>
        public void ArrangeTVLastUrl(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPcode,
                                     ref string sPurl, ref string sPimg)
        {
            sPurl = GetUrlLast(sPurl);
            sPimg = GetUrlLast(sPimg);
        }

        private void ArrangeValue(string sName, string sLast, ref string sValue, ref StringBuilder sb)
        {
            // Only a real change is logged, so unchanged fields add nothing to sb. sb is
            // dereferenced only when a change occurs.
            if (sValue != sLast)
            {
                sb.AppendLine("최종정리 " + sName + " : " + sValue + " -> " + sLast);
                sValue = sLast;
            }
        }

        private string GetPriceLast(string sPrice, bool bWon)
        {
            // Commas are removed before the numeric check, so "1,200" is checked as "1200".
            string sValue = (sPrice ?? string.Empty).Replace(",", string.Empty).Trim();
            if (!common.IsNumeric(sValue))
            {
                // Anything IsNumeric rejects, including an empty or null price, is sent as "0".
                return "0";
            }
            if (bWon)
            {
                // AwayFromZero rounds halves up for positive prices: "1234.5" becomes "1235",
                // where default banker's rounding would give "1234".
                return Math.Round(double.Parse(sValue), 0, MidpointRounding.AwayFromZero).ToString();
            }
            // Non-won prices keep their decimals, minus commas and outer blanks.
            return sValue;
        }

        private string GetUrlLast(string sUrl)
        {
            string sValue = (sUrl ?? string.Empty).Trim();
            if (sValue.StartsWith("//"))
            {
                sValue = "http:" + sValue;
            }
            return sValue;
        }
    }
}
