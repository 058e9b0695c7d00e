using System;

namespace WelraLix.cscQueryStock
{
    /// <summary>
    /// The stock-side twin of cscQueryMall_SavePrice_Prod: saves a mall's own exchange rate
    /// (cgPriceMallErate) into the stock price row (cgPriceStock, keyed by Pcode) before a stock
    /// transfer, and reads that row back.
    /// </summary>
    class cscQueryStock_SavePrice_Prod
    {
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();

        /// <summary>
        /// 재고 전송시의 몰별환율 저장. With a numeric rate above 0 saved for the mall, the stock
        /// price row of sPcode gets it as CExchangeRate; without one the row is left as it is.
        /// sProdInc is the product the stock row belongs to (the callers pass the same code twice).
        /// </summary>
        public void SavePrice_Prod(string sCustID, string sMallKind, string sMallID, string sPcode, string sProdInc)
        {
            querymall_saveprice_prod.SavePrice_Tname(sCustID, sMallKind, sMallID, "cgPriceStock", "Pcode", sPcode, "재고 몰별환율 가격저장:Pcode:" + sPcode + ":ProdInc:" + sProdInc);
        }

        /// <summary>
        /// Reads the stock price row of sPcode (cscPriceMain, kind "S"). Every output is "0" when
        /// there is none.
        /// </summary>
        public void GetPrice(string sCustID, string sMallKind, string sMallID, string sPcode, string sProdInc, bool bDataStockMallYes,
            out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate,
            out string sDadd, out string sKrate, out string sKadd, out string sCDrateP, out string sCDrateM, out string sCDrateS,
            out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP,
            out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS,
            out string sCKaddF, out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms,
            out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            pricemain.GetPrice(sMallKind, sMallID, "S", sPcode, sCustID, bDataStockMallYes,
                out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping,
                out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP,
                out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP,
                out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate,
                out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit,
                ref iErrCnt);
        }
    }
}
