namespace WelraLix.cscMySolteDexMain.cscTransResult
{
    /// <summary>
    /// Reads the values of a product send from the shop's reply.
    /// </summary>
    class cscTransResultCode
    {
        cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();

        /// <summary>
        /// sResultS is the reply's status ("200" ...; "0" when nothing came back), sPrdNoResult the
        /// shop's product number, sSmallImage the small image address and sTotalCnt the number of
        /// products the reply holds; a value the reply lacks stays empty.
        /// </summary>
        public void GetPrdNoResult(string sTransResult, out string sResultS, out string sPrdNoResult, out string sSmallImage, out string sTotalCnt)
        {
            sResultS = transcommon.GetStatus(sTransResult);
            sPrdNoResult = transcommon.GetValue(sTransResult, "product_no");
            sSmallImage = transcommon.GetValue(sTransResult, "small_image");
            sTotalCnt = transcommon.GetValue(sTransResult, "total_record");
        }
    }
}
