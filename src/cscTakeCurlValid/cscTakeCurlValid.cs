/*
 * Builds a key from the mall ID and mall kind and uses it to pick a per-mall check that is run on
 * the curl string. The result comes from that check, or is true when no case matches the key.
 */
using System.Windows.Forms;
using System.Text;

namespace WelraLix.cscTakeCurlValid
{
    class cscTakeCurlValid
    {
        private cscTakeCurlValid_F tcurlvalid_F = new cscTakeCurlValid_F();

        public bool TakeCurlValid(string sMallKind, string sMallID, string sCurl, out string sMallList)
        {
            bool bChk = true;
            System.Text.StringBuilder bfMallList = new System.Text.StringBuilder();
            sMallList = string.Empty;

            // For example, ID "finishline" and kind "US" give "finishline_US", which is the only
            // key the switch handles.
            string sKind = sMallID + "_" + sMallKind;

            switch (sKind)
            {
                case "finishline_US":
                    bChk = tcurlvalid_F.TakeCurlValid_finishline_US(sMallKind, sMallID, sCurl);
                    bfMallList.Append(sMallKind + ":" + sMallID + "|");

                    break;
            }

            return bChk;
        }
    }
}
