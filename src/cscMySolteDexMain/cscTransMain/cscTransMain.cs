using System;

namespace WelraLix.cscMySolteDexMain.cscTransMain
{
    /// <summary>
    /// Sends a product request to the shop and reads the message of its reply.
    /// </summary>
    class cscTransMain
    {
        cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();

        /// <summary>
        /// Posts sSchema (a JSON array of one product) to the shop sCafeID: "Create" adds the
        /// product, any other kind updates it. sShopNo picks one shop of the account (empty: its
        /// first). The result is that of cscTransCommon.Send.
        /// </summary>
        public string TransMainPostCafe2(string sCUkind, string sCafeID, string sCafeKey, string sSchema, string sCustID,
            string sMallKind, string sMallID, string sProdInc, string sShopNo, string sDBO, string sDB)
        {
            string sPath = "products?mall_id=" + Uri.EscapeDataString(sCafeID ?? string.Empty);
            if (!string.IsNullOrEmpty(sShopNo))
            {
                sPath += "&shop_no=" + Uri.EscapeDataString(sShopNo);
            }
            string sMethod = sCUkind == "Create" ? "POST" : "PUT";
            return transcommon.Send(sMethod, sPath, sCafeKey, sSchema);
        }

        /// <summary>
        /// A short message of a send result: the reply's "message" (or its error's), else the
        /// first line of what came back.
        /// </summary>
        public string GetMsgFromResult(string sTransResult)
        {
            string sMsg = transcommon.GetValue(sTransResult, "message");
            if (sMsg.Length > 0)
            {
                return sMsg;
            }
            string sBody = sTransResult ?? string.Empty;
            int iPos = sBody.IndexOf("\n");
            if (iPos > -1) { sBody = sBody.Substring(iPos + 1); }
            iPos = sBody.IndexOf("\n");
            if (iPos > -1) { sBody = sBody.Substring(0, iPos); }
            return sBody.Length > 200 ? sBody.Substring(0, 200) : sBody;
        }
    }
}
