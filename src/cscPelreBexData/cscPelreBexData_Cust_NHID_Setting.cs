/*
 * Maps a customer ID to the ID used on the NH side. The match is exact and case-sensitive, and any
 * ID not listed, including null, is returned unchanged. sAddNum does not affect the result.
 */
namespace WelraLix.cscPelreBexData
{
    internal class cscPelreBexData_Cust_NHID_Setting
    {
        public string GetNHID(string sAddNum, string sCustID)
        {
            // Starting from the input means that unlisted IDs fall through the switch and come
            // back as they were given.
            string str = sCustID;
            if (sCustID != null)
            {
                switch (sCustID)
                {
                    case "shopuser01":
                        str = "shopuser01";
                        break;

                    case "shopuser02":
                        str = "nhseller02";
                        break;

                    case "shopuser03":
                        str = "nhseller03";
                        break;

                    case "shopuser04":
                        str = "nhseller04";
                        break;

                    // This ID maps to the same value as shopuser03.
                    case "shopuser05":
                        str = "nhseller03";
                        break;

                    case "shopuser06":
                        str = "nhseller06";
                        break;
                }
            }
            return str;
        }
    }
}
