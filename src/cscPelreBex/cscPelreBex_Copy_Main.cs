/*
 * Flags a product for copy when either of two stock lookups reports "0". The request-side check
 * runs first. The main check then receives the same sStockYes and sResultMsg by ref, so the second
 * test reads whatever they hold after that call. When both report "0", sCopyMsg ends up holding
 * the second call's message.
 */
using WelraLix.cscCopyright;
using WelraLix.cscDB;
using System;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Copy_Main
    {
        cscCopyrightCommon copyrightcommon = new cscCopyrightCommon();
        cscCopyrightMain copyrightmain = new cscCopyrightMain();

        public void GetCopyInfo(string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sStory, string sSku,
            out bool bCopyYes, out string sCopyMsg)
        {
            bCopyYes = false;
            sCopyMsg = string.Empty;

            string sStockYes = string.Empty;
            string sResultMsg = string.Empty;
            // 재고검색하기
            copyrightcommon.GetStockByCopyrightReq(sPname, sBrand, sStory, sSku,
                ref sStockYes, ref sResultMsg);

            if (sStockYes.Equals("0"))
            {
                bCopyYes = true;
                sCopyMsg = sResultMsg;
            }
            
            // 재고검색하기
            string sMainYes = string.Empty;

            copyrightmain.GetStockByCopyrightMain(sMallKind, sMallID, sPname, sBrand, sStory, sSku,
                ref sStockYes, ref sResultMsg, out sMainYes);

            if (sStockYes.Equals("0"))
            {
                bCopyYes = true;
                sCopyMsg = sResultMsg;
            }
        }
    }
}
