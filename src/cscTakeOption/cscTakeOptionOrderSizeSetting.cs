/*
 * Decides two per-mall ordering options from a mall ID and a mall kind: the highest number of
 * order sizes allowed, and whether order sizes are used at all. Both methods join the two values
 * as ID + "_" + kind and switch on that key. The second method also accepts several mall ID
 * prefixes, whatever the kind. The methods share no state and can be called in any order.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscTakeOption
{
    /// OrderSize
    class cscTakeOptionOrderSizeSetting
    {
        /// <summary>
        /// orderSize_max
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="iSizeNumMax"></param>
        public void OrderSizeNumMax(string sMallKind, string sMallID,
            out int iSizeNumMax)
        {
            // Any key not listed below keeps this default of 30. Assigning it first means the out
            // parameter is set on every path.
            iSizeNumMax = 30;

            // For sMallID "xxxxmall" and sMallKind "US" the key is "xxxxmall_US", which is the
            // only key that raises the limit, to 1000.
            string sMallIDU = sMallID + "_" + sMallKind;

            switch (sMallIDU)
            {
                case "xxxxmall_US":
                    iSizeNumMax = 1000;
                    break;
            }
        }

        /// <summary>
        /// orderSize yes
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        public bool OrderSizeYes(string sMallKind, string sMallID)
        {
            bool bOrderSizeYN = false;

            // This is an exact, case-sensitive match on the joined key, so "levi" with kind "US"
            // matches but "levi" with kind "UK" does not.
            switch (sMallID + "_" + sMallKind)
            {
                case "altitudesports_US":
                case "jcrew_factory_US":
                case "lacoste_US":
                case "levi_US":
                case "lovemyshoes_US":
                case "michaelkors_US":
                case "modes_api_IT":
                case "mytheresaapi_US":
                case "shopbop1_api_US":
                case "shopstyle_US":
                case "soccer_US":
                case "tommy_UK":
                case "toryburch_US":
                    bOrderSizeYN = true;
                    break;
            }

            // These prefix tests look at the mall ID alone and run after the switch, so they can
            // only set the flag, never clear it; an ID such as "fanatics_x" returns true with any
            // kind. A null sMallID throws here.
            if (sMallID.StartsWith("acnestudios"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("backcountry"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("conversekr"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("dnafootwear"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("fanatics"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("fitflop"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("mytheresaapi"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("styleisnow_api"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("lululemon"))
            {
                bOrderSizeYN = true;
            }
            else if (sMallID.StartsWith("zadigetvoltaire"))
            {
                bOrderSizeYN = true;
            }


            return bOrderSizeYN;
        }

    }
}
