namespace WelraLix.cscMySolteDex
{
    /// <summary>
    /// Test values of the shop transfer, used only with the development switch of the login
    /// (MyCafeDevYes), so that a developer's sends show every field and stand out in the shop.
    /// </summary>
    class cscMySolteDex_TestData
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// Marks the names of a test request with "[TEST]"; outside development nothing changes.
        /// </summary>
        public void SetTestDataCafe2Json(string sMallKind, string sMallID, ref string sProductName, ref string sNameSup,
            ref string sProductNameEng, ref string sModelName, ref string sDetailDesc, ref string sOptName, ref string sOptType, ref string sItem)
        {
            if (!login.GetMyCafeDevYes())
            {
                return;
            }
            sProductName = "[TEST]" + sProductName;
            sNameSup = "[TEST]" + sNameSup;
            sProductNameEng = "[TEST]" + sProductNameEng;
        }

        /// <summary>
        /// A test request leaves no field protected, so that it shows every field; outside
        /// development nothing changes.
        /// </summary>
        public void SetTestProtCafe2Json(string sMallKind, string sMallID, ref string resultDisplay, ref string resultSale,
            ref string resultProdCateNoC, ref string resultProductName, ref string resultProductNEng, ref string resultModelName,
            ref string resultDetailDesc, ref string resultCPrice, ref string resultSPrice, ref string resultTaxType,
            ref string resultICon, ref string resultSalePrice, ref string resultMinQty, ref string resultMaxQty,
            ref string resultIMini, ref string resultBasic, ref string resultImgKeep, ref string resultImgConvert,
            ref string resultBrand, ref string resultImgBig, ref string resultImgSmall, ref string resultImgTiny,
            ref string resultOriginCode, ref string resultOriginEtc, ref string resultImgRe, ref string resultImgEn,
            ref string resultImgK, ref string resultImgC, ref string resultImgL, ref string resultImgS,
            ref string resultOptName, ref string resultOptType, ref string resultItem, ref bool bProtMallExist)
        {
            if (!login.GetMyCafeDevYes())
            {
                return;
            }
            resultDisplay = resultSale = resultProdCateNoC = resultProductName = resultProductNEng = resultModelName = "0";
            resultDetailDesc = resultCPrice = resultSPrice = resultTaxType = resultICon = resultSalePrice = "0";
            resultMinQty = resultMaxQty = resultIMini = resultBasic = resultImgKeep = resultImgConvert = "0";
            resultBrand = resultImgBig = resultImgSmall = resultImgTiny = resultOriginCode = resultOriginEtc = "0";
            resultImgRe = resultImgEn = resultImgK = resultImgC = resultImgL = resultImgS = "0";
            resultOptName = resultOptType = resultItem = "0";
            bProtMallExist = true;
        }
    }
}
