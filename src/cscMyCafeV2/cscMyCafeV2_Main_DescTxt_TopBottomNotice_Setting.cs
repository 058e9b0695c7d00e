/*
 * Appends optional notice HTML above a product description, writing into a caller-supplied
 * StringBuilder. For logins starting with "seller04", GetDescTopNotice builds an image URL from
 * several parts: the configured base URL, a tree-image folder, a normalized mall key and the
 * product number. It then appends a centered img tag. For other logins the builder is left
 * unchanged, and GetDescBottomNotice appends nothing.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMyCafeV2
{
    class cscMyCafeV2_Main_DescTxt_TopBottomNotice_Setting
    {
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscMyCafeV2_Main_DescTxtSetting myCafeV2_Main_DescTxtSetting = new cscMyCafeV2_Main_DescTxtSetting();
        private cscVari.cscVari vari = new cscVari.cscVari();
        public void GetDescTopNotice(string sMallKind, string sMallID, string sProdInc, string sBrand, string sPname, string sSku, ref System.Text.StringBuilder sb)
        {
            string sLoginID = login.GetLoginID();
            string sNotice = string.Empty;
            if (sLoginID.StartsWith("seller04"))
            {
                string sMyCafeSetImgUrl = vari.GetMyCafeSetImgUrl();
                // Hyphens are removed and the result is lowercased. For example, mall ID "ab-c"
                // with kind "X" gives "abcx".
                string sMallIDIsnotKind = sMallID.Replace("-", "") + sMallKind;
                sMallIDIsnotKind = sMallIDIsnotKind.ToLower();

                bool bTreeImgFolderClearYes = myCafeV2_Main_DescTxtSetting.TreeImgFolderClearYes();

                string sTreeImgFolder = "TreeImg" + sLoginID;
                // The folder is cleared when the setting requires it. GetTreeImg_Cust can then
                // still replace it by ref, so its value is final only after that call.
                if (bTreeImgFolderClearYes)
                {
                    sTreeImgFolder = string.Empty;
                }
                myCafeV2_Main_DescTxtSetting.GetTreeImg_Cust(ref sTreeImgFolder);

                // For example, ProdInc "123" ends the URL with "/123/123_0_p.jpg".
                string sTreeImg = sMyCafeSetImgUrl + sTreeImgFolder + "/" + sMallIDIsnotKind + "/" + sProdInc + "/" + sProdInc + "_" + "0" + "_" + "p" + ".jpg";

                sNotice = "<div style='align:center'><img src='" + sTreeImg + "'></div>";
                sb.Append(sNotice);
            }
        }
        public void GetDescBottomNotice(string sMallKind, string sMallID, string sProdInc, string sBrand, string sPname, string sSku, ref System.Text.StringBuilder sb)
        {
            string sLoginID = login.GetLoginID();

        }
    }
}
