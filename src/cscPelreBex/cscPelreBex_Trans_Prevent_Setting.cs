/*
 * Holds a fixed block list of fourteen NH seller product IDs. TransMainNH builds the ID as "jm_"
 * plus the NH nickname plus the trimmed product number and skips saving and posting when
 * PreventYes matches it. To block another product, add a case with the same format.
 */
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Trans_Prevent_Setting
    {
        public bool PreventYes(string sProdID)
        {
            // NH 마켓 판매금지 목록
            bool bRet = false;

            // A switch on a string compares the whole value exactly and with case. A null ID falls
            // to default, so it returns false without throwing.
            switch (sProdID)
            {
                case "jm_shopalpha_350034364":
                    bRet = true;
                    break;
                case "jm_shopalpha_710010609":
                    bRet = true;
                    break;
                case "jm_shopalpha_710011428":
                    bRet = true;
                    break;
                case "jm_shopalpha_710026383":
                    bRet = true;
                    break;
                case "jm_shopbeta_1670006007":
                    bRet = true;
                    break;
                case "jm_shopbeta_1670082332":
                    bRet = true;
                    break;
                case "jm_shopbeta_1670084757":
                    bRet = true;
                    break;
                case "jm_shopbeta_1790011121":
                    bRet = true;
                    break;
                case "jm_shopbeta_1790011445":
                    bRet = true;
                    break;
                case "jm_shopbeta_1790011488":
                    bRet = true;
                    break;
                case "jm_shopbeta_1790011494":
                    bRet = true;
                    break;
                case "jm_shopbeta_70900889":
                    bRet = true;
                    break;
                case "jm_shopbeta_70900892":
                    bRet = true;
                    break;
                case "jm_shopbeta_70900904":
                    bRet = true;
                    break;
                default:
                    break;
            }

            // True only for the listed IDs; every other ID, including an empty one, gives false.
            return bRet;

        }

    }
}
