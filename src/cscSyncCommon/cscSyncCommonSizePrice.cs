namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// The price part of one option entry of SizeInfoP.
    /// </summary>
    class cscSyncCommonSizePrice
    {
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();

        /// <summary>
        /// The entry the caller built ("size|L{list}|S{sale}|R{retail}") is rebuilt when the
        /// account posts the retail prices per option: layout "A" gives
        /// "size|L{list}|S{sale}|LR{retail list}|SR{retail sale}", layout "B"
        /// "size|L{list}|S{sale}|R{retail sale}|LR{retail list}". Other layouts keep the entry.
        /// </summary>
        public void GetSizeTxtP(string sMallKind, string sMallID, string sSizeTxt, string sLp, string sSp,
                                string sLpriceP, string sSpriceP, ref string sSizeTxtP)
        {
            string sLrprice_sizeinfo = string.Empty;
            if (!settingprice.SizeLrpriceYes(out sLrprice_sizeinfo))
            {
                return;
            }
            switch (sLrprice_sizeinfo)
            {
                case "A":
                    sSizeTxtP = sSizeTxt + "|L" + sLp + "|S" + sSp + "|LR" + sLpriceP + "|SR" + sSpriceP;
                    break;
                case "B":
                    sSizeTxtP = sSizeTxt + "|L" + sLp + "|S" + sSp + "|R" + sSpriceP + "|LR" + sLpriceP;
                    break;
            }
        }
    }
}
