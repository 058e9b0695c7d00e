/*
 * Checks the wait time, in seconds, set for an automatic run against the malls checked in the
 * category list. It returns false with a higher suggested minimum when a mall needs more.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.garvanexAuto
{
    class garvanexAutoTimeValid
    {
        public bool GetTimeValidMall(ListView lvwCate, int iSec, out int iSecSet, out string sMsg)
        {
            iSecSet = iSec;
            bool bPass = true;
            sMsg = string.Empty;

            // A wait below 1 passes at once, with iSecSet equal to iSec and an empty message.
            if (iSec < 1) {
                return true;
            }

            foreach (ListViewItem item in lvwCate.CheckedItems)
            {
                // Columns 2 and 3 of each checked item are read as mall kind and mall ID.
                string sMallKind = item.SubItems[2].Text.ToString().Trim();
                string sMallID = item.SubItems[3].Text.ToString().Trim();

                // The first matching item stops the scan. Example: iSec 15 with a checked "US"
                // mall whose ID contains "amazon" sets iSecSet to 20 and returns false; an ID
                // starting "lottedfs" requires 25.
                if (sMallKind.IndexOf("US") > -1 && (sMallID.IndexOf("amazon") > -1 || sMallID.IndexOf("amzn") > -1) && iSec < 20)
                {
                    iSecSet = 20;
                    bPass = false;
                    sMsg = "아마존의 경우 대기시간을 " + iSecSet.ToString() + "초 이상으로\n세팅하시는 것이 좋습니다.\n(현재세팅:" + iSec.ToString() + "초)";
                    break;
                }
                else if (sMallID.StartsWith("lottedfs") && iSec < 25) {
                    iSecSet = 25;
                    bPass = false;
                    sMsg = "롯데면세점의 경우 대기시간을 " + iSecSet.ToString() + "초 이상으로\n세팅하시는 것이 좋습니다.\n(현재세팅:" + iSec.ToString() + "초)";
                    break;
                }
            }

            return bPass;
        }
    }
}
