/*
 * Decides whether a mall takes the ark path. It returns true when the mall ID and kind join to
 * "shoes_US", or when the mall ID begins with "eastbay". Otherwise it returns false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.garvanexArk
{
    class garvanexArkMainSetting
    {
        public bool ArkMallYes (string sMallKind, string sMallID) {
            bool bHit = false;
            // The ID comes first in the key, so mall ID "shoes" with kind "US" matches the case
            // below.
            string sGoArk = sMallID + "_" + sMallKind;

            switch (sGoArk)
            {
                case "shoes_US":
                    bHit = true;
                    break;
            }

            if (sMallID.StartsWith("eastbay")) {
                bHit = true;
            }

            return bHit;        
        }

    }

}
