/*
 * Supplies the P, C and S image sizes for a mall, with defaults unless the mall matches a listed
 * key.
 */
using System.Data.SqlClient;

using System.Windows.Forms;




namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Trans_Save_Init_Setting
    {
        public void GetImgSize(string sMallKind, string sMallID,
            out string sImgSizeP, out string sImgSizeC, out string sImgSizeS)
        {
            sImgSizeP = "500";
            sImgSizeC = "700";
            sImgSizeS = "700";

            // The key is MallID, an underscore, then MallKind; "xxmall_US" gets C and S of 330
            // with P still 500, and any other key keeps 500/700/700.
            string sKey = sMallID + "_" + sMallKind;
            switch (sKey)
            {
                case "xxmall_US":
                    sImgSizeC = "330";
                    sImgSizeS = "330";
                    break;
            }
        }
    }
}
