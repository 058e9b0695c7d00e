/*
 * Decides whether a mall gets the extra [PTADDDATA] block by matching the key mallID_kind; only
 * oldnavy_US returns true, and every other pair returns false.
 */
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtAddDataSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public cscPriceMallTxtAddDataSetting()
        {
        }

        public bool PriceMallTxtAddDataYes(string sMallKind, string sMallID)
        {
            bool bResult = false;

            string sPid = login.GetLoginID();

            switch (sMallID + "_" + sMallKind)
            {
                case "oldnavy_US":
                    bResult = true;
                    break;
            }

            return bResult;
        }
    }
}
