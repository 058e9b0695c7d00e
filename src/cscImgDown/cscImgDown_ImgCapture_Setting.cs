/*
 * Returns true only for mall ID "autodoc" with kind "DE", or for mall ID "asos" when the login ID
 * from cscLogin starts with "tuser"; any other pairing returns false.
 */
using WelraLix.cscCommon;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscImgDown
{
    class cscImgDown_ImgCapture_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool ImgTreeDownYes(string sMallKind, string sMallID)
        {
            bool bImgTreeDownYes = false;
            string sUserID = login.GetLoginID();

            String strMallSellerID = sMallID + "_" + sMallKind;
            if (strMallSellerID == "autodoc_DE") bImgTreeDownYes = true;

            if (sUserID.StartsWith("tuser") && sMallID.Equals("asos")) bImgTreeDownYes = true;

            return bImgTreeDownYes;
        }
    }
}
