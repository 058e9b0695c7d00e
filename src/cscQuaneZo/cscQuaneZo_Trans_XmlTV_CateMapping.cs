/*
 * Sends the category mapping for one product through the create helper. When the look-up found the
 * product and its number is numeric, the result defaults to a fixed notice with bTransOK true. The
 * create helper then runs only while today's date string sorts before a fixed cutoff string.
 * Otherwise the create helper always runs.
 */
#region USE

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;


#endregion

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_XmlTV_CateMapping
    {
        #region CLASS

        cscCommon.cscCommon commom = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cscAddSetting addsetting = new cscAddSetting();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();

        cscQuaneZo_Trans_XmlTV_CateMapping_Create quaneZo_Trans_XmlTV_CateMapping_Create = new cscQuaneZo_Trans_XmlTV_CateMapping_Create();
        cscQuaneZo_Trans_XmlTV_CateMapping_Update quaneZo_Trans_XmlTV_CateMapping_Update = new cscQuaneZo_Trans_XmlTV_CateMapping_Update();

        #endregion

        /// <summary>
        /// Returns the response text; the request URL comes back separately through sTransProdUrl.
        /// </summary>
        public string TransPostProd_CateMapping(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            double dOpenAddValue, double dOpenRateValue, bool bProductNoExist, bool bAddTransYes, out string sTransProdUrl, out bool bTransOK)
        {
            string sTransProdUrl2 = string.Empty;
            if (bProductNoExist==true && sProductNo.Length > 1 && commom.IsNumeric(sProductNo) == true)
            {
                //-->분류수정URL API제공안됨
                sTransProdUrl = "분류수정 URL은 API 제공 안됨";
                bTransOK = true;
                sTransProdUrl2 = "분류정보는 초기 등록시에만 매핑할 수 있습니다.";

                string sDate1 = DateTime.Today.ToString("yyyyMMdd");
                string sDate2 = "99990131";
                // For digit-only strings of equal length, CompareTo orders them as dates.
                if (sDate1.CompareTo(sDate2) < 0)
                {
                    sTransProdUrl2 = quaneZo_Trans_XmlTV_CateMapping_Create.TransPostProd_CateMapping_Create(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sProductNo, sCcode1, sCcode2, sCcode3, sCcode4, dOpenAddValue, dOpenRateValue, bAddTransYes, out sTransProdUrl, out bTransOK);
                }
            }
            else
            {
                sTransProdUrl2 = quaneZo_Trans_XmlTV_CateMapping_Create.TransPostProd_CateMapping_Create(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc, sProductNo, sCcode1, sCcode2, sCcode3, sCcode4, dOpenAddValue, dOpenRateValue, bAddTransYes, out sTransProdUrl, out bTransOK);
            }

            return sTransProdUrl2;
        }


    }
}
