/*
 * Holds the shared save entry point for product data keyed by add number, product kind and mall.
 * SaveNHCom takes the full set of product fields, resolves the add-number table text, the
 * mall-kind ID and the table name for sPkind, and hands back sQuerySave as an empty string.
 * ArrangeData turns the '▲' placeholder into '^'.
 */
using System;
using WelraLix.cscDB;

using WelraLix.cscCommon;
using WelraLix.cscAdd;
using WelraLix.cscMyCommon;
using System.Data.SqlClient;
using WelraLix.cscPelreBexData;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_SaveCom
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon.cscMyCommon_ImgYesByImgSrc();
        cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon.cscMyCommon_PimgTypeSetting();
        cscPelreBexData_MakeTable_TableName mynhdata_maketable_tablename = new cscPelreBexData_MakeTable_TableName();

        public void SaveNHCom
            (string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sDevInfo,
            string sProdCode, string sProdName, string sProdNameOrg, string sProdUrl, string sProdBrand,
            string sPBrand, string sProdPriceType, string sProdWeight, string sProdPrice, string sProdPriceOrg, string sSupplyPriceOrg,
            string sProdSupplyPrice, string sProdSupplyPriceOrg, string sProdImgLink, string sProductID, string sProdCategory, string sProdContents,
            string sProdOptName, string sProdOpt, string sSendProdCode, string sDevInfo1, string sDevInfo2, string sProdLinkageCate,
            string sProdCateName1, string sProdCateName2, string sProdCateName3, string sProdCateName4, string sProdCateCode1, string sProdCateCode2,
            string sProdCateCode3, string sProdCateCode4, string sProdCondition, string sProdOrigin, string sProdDealrID, string sProdLinkageID,
            string sProdOptType, string sSiteTransPrice, string sStock, out string sQuerySave)
        {
            // These three lookups depend only on sAddNum, on sMallKind with sMallID, and on sPkind
            // respectively.
            string s_addnumtxt = addcommon.GetAddTnameX(sAddNum);
            string s_mallid = mallid.GetMallKindID(sMallKind, sMallID);
            string s_tname = mynhdata_maketable_tablename.GetTableName(sPkind);
            // An out parameter must be assigned before the method returns; here it is left empty.
            sQuerySave = string.Empty;
        }
        /// <summary>
        /// Maps '▲' to '^'. SaveNHSum stores single quotes as '▲', so text passed through here
        /// carries '^' where a quote was, not the quote itself.
        /// </summary>
        public void ArrangeData(ref string sValue)
        {
            sValue = sValue.Replace("▲", "^");
        }
    }
}
