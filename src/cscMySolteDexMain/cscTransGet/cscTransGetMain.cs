using System;
using System.Text.RegularExpressions;

namespace WelraLix.cscMySolteDexMain.cscTransGet
{
    /// <summary>
    /// Looks a product up in the shop (FM: what the shop holds now).
    /// </summary>
    class cscTransGetMain
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();

        /// <summary>
        /// Looks the product up by the shop's number sPrdNoResult, or without one by its own code
        /// (sProdInc). Returns the reply with single quotes ('product_no':12,...; "" when nothing
        /// came back). Of the first product found: its number goes to sPrdNoResultD, its code to
        /// sSmallImage, its own code to sProdIncToFMTo (each only when the reply has it), and its
        /// fields to sTransDescription (names) and sTransResultD (values). sTransID is the reply's
        /// status and message; bMallIDLocalIn tells whether the shop holds the product.
        /// </summary>
        public string GetMainFM(string sPkind, string sCUkind, string sCafeID, string sCafeKeyD, string sCustID, string sMallKind,
            string sMallID, string sProdInc, string sDBO, string sDB, string sPrdNoResult, ref string sPrdNoResultD,
            ref string sSmallImage, ref string sProdIncToFMTo, ref string[] sTransDescription, ref string[] sTransResultD,
            out string sTransID, out bool bMallIDLocalIn)
        {
            bMallIDLocalIn = false;
            string sPath = "products?mall_id=" + Uri.EscapeDataString(sCafeID ?? string.Empty);
            if (!string.IsNullOrEmpty(sPrdNoResult))
            {
                sPath += "&product_no=" + Uri.EscapeDataString(sPrdNoResult);
            }
            else
            {
                sPath += "&product_code_own=" + Uri.EscapeDataString(sProdInc ?? string.Empty);
            }
            string sResult = transcommon.Send("GET", sPath, sCafeKeyD, string.Empty);
            string sStatus = transcommon.GetStatus(sResult);
            sTransID = sStatus + ":" + transcommon.GetValue(sResult, "message");
            if (sStatus != "200")
            {
                return string.Empty;
            }

            string sTotal = transcommon.GetValue(sResult, "total_record");
            string sPrdNo = transcommon.GetValue(sResult, "product_no");
            bMallIDLocalIn = sPrdNo.Length > 0 && sTotal != "0";
            if (bMallIDLocalIn)
            {
                sPrdNoResultD = sPrdNo;
                string sPrdCode = transcommon.GetValue(sResult, "product_code");
                if (sPrdCode.Length > 0) { sSmallImage = sPrdCode; }
                string sOwn = transcommon.GetValue(sResult, "product_code_own");
                if (sOwn.Length > 0) { sProdIncToFMTo = sOwn; }

                // The plain fields of the first product, in their order in the reply.
                string sBody = sResult.Substring(sResult.IndexOf("\n") + 1);
                int iFirst = sBody.IndexOf("\"product_no\"");
                int i = 0;
                foreach (Match m in Regex.Matches(sBody.Substring(Math.Max(iFirst, 0)), "\"(\\w+)\"\\s*:\\s*(\"(?:[^\"\\\\]|\\\\.)*\"|[-\\w.]+)"))
                {
                    if (i >= sTransDescription.Length || i >= sTransResultD.Length) { break; }
                    if (i > 0 && m.Groups[1].Value == "product_no") { break; }
                    sTransDescription[i] = m.Groups[1].Value;
                    sTransResultD[i] = m.Groups[2].Value.Trim('"');
                    i++;
                }
            }
            return tcommon.ClearCommon(sResult.Substring(sResult.IndexOf("\n") + 1), true);
        }
    }
}
