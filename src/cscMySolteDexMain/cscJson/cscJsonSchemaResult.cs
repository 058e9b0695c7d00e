using System.Text;

namespace WelraLix.cscMySolteDexMain.cscJson
{
    /// <summary>
    /// Sums up what the shop holds of a product, ahead of the raw lookup in the transfer report.
    /// </summary>
    class cscJsonSchemaResult
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// sResultFM is the lookup report (the shop's reply with single quotes after
        /// "[전체내용]"). The summary tells whether the shop holds the product, compares its
        /// numbers with those the request goes with (sPrdCode, sPrdNo) and counts its items.
        /// </summary>
        public void GetFMResult(string sPkind, string sCUkind, string sCafeID, string sAuthCode, string sDBO, string sConString,
            string sPrdCode, string sPrdNo, string sMallKind, string sMallID, string sProdInc, string sResultFM, out string sResult)
        {
            string sFM = tcommon.StartEnd(sResultFM ?? string.Empty, "[전체내용]", "(^^*)");
            StringBuilder sb = new StringBuilder();
            string sPrdNoFM = sFM.IndexOf("'product_no':") > -1 ? tcommon.StartEnd(sFM, "'product_no':", ",").Trim('\'', ' ') : string.Empty;
            string sPrdCodeFM = sFM.IndexOf("'product_code':'") > -1 ? tcommon.StartEnd(sFM, "'product_code':'", "'") : string.Empty;

            if (sPrdNoFM.Length < 1)
            {
                sb.AppendLine("쇼핑몰 등록여부 : 미등록(조회결과 없음)");
            }
            else
            {
                sb.AppendLine("쇼핑몰 등록여부 : 등록됨");
                sb.AppendLine("상품번호 : 전송[" + sPrdNo + "] / 쇼핑몰[" + sPrdNoFM + "]" + (sPrdNo == sPrdNoFM ? " 일치" : " ★불일치"));
                sb.AppendLine("상품코드 : 전송[" + sPrdCode + "] / 쇼핑몰[" + sPrdCodeFM + "]");
            }

            int iItem = 0;
            int iPos = sFM.IndexOf("'item_name'");
            while (iPos > -1)
            {
                iItem++;
                iPos = sFM.IndexOf("'item_name'", iPos + 1);
            }
            sb.AppendLine("품목수 : " + iItem.ToString());
            sResult = sb.ToString();
        }
    }
}
