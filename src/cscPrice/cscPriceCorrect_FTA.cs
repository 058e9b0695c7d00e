using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// ▷미국 FTA로 인해서 몇 브랜드는 관세가 부여되지 않는 경우를 판단한다
    /// FTA 적용 품목은 관세가 부과되지 않고 부가세만 적용된다.
    /// </summary>
    class cscPriceCorrect_FTA
    {
        cscPriceCorrect_FTA_Cust_Setting pricecorrect_fta_cust_setting = new cscPriceCorrect_FTA_Cust_Setting();
        cscPriceCorrect_FTA_Mall_Setting pricecorrect_fta_mall_setting = new cscPriceCorrect_FTA_Mall_Setting();

        /// <summary>
        /// ▶FTA몰인지 판단해주는 로직
        /// </summary>
        public bool FTAMainYes(string sMallKind, string sMallID, string sProdInc)
        {
            //[1차] 고객에 따른 FTA적용여부 확인
            bool bState_Cust = pricecorrect_fta_cust_setting.FTAYes(sMallKind, sMallID);
            if (bState_Cust == false)
            {
                return false;
            }

            //[2차] 몰 및 품번단위의 FTA적용여부 확인
            bool bState_Product = FTAMallProdYes(sMallKind, sMallID, sProdInc);
            if (bState_Product == false)
            {
                return false;
            }

            return true;
        }


        public bool FTAMallProdYes(string sMallKind, string sMallID, string sProdInc)
        {
            bool bReturn = false;

            // The key is mall ID, an underscore and the mall kind; any other pair is never FTA.
            switch (sMallID + "_" + sMallKind)
            {
                case "mytheresaapi_US":
                    bReturn = pricecorrect_fta_mall_setting.FTAMallProdYes_mytheresaapi_US(sMallKind, sMallID, sProdInc);
                    break;
            }

            return bReturn;
        }

    }
}
