/*
 * Decides whether a mall's main image is replaced with the larger image from the color info, by
 * delegating to the Amazon mall check in cscAmazonCommon.
 */
using WelraLix.cscAmazonCommon;
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdImgLink_Setting
    {
        private cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        private cscLogin login = new cscLogin();

        public bool PimgSrcBigYes(string sMallKind, string sMallID)
        {
            bool bRes = false;

            if (amazoncommon.AmazonYes1(sMallKind, sMallID))
            {
                bRes = true;
            }
            return bRes;
        }
    }
}
