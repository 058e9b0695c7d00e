/*
 * Builds the initial-save batch for a product's row in the per-mall CBT table but does not execute
 * it. The batch inserts a row with empty content fields when the ProdInc is absent; otherwise it
 * refreshes only the image sizes, the image flags and the Modify* fields. GetSaveQuery gathers the
 * table suffix, the login and schema, the image type, the per-mall sizes from the settings class
 * and the image flags, then concatenates them. Free-text values pass through EscapeSql. The caller
 * must run the returned string.
 */
using System;
using System.Data.SqlClient;

using System.Windows.Forms;


using System.Text;


namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Trans_Save_Init
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new WelraLix.cscAdd.cscAddNum();

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();

        cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new WelraLix.cscMyCommon.cscMyCommon_ImgYesByImgSrc();
        cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new WelraLix.cscMyCommon.cscMyCommon_PimgTypeSetting();

        cscLorvaTra.cscLorvaTra_Trans_Save_Init_Setting lorvatra_trans_save_init_setting = new WelraLix.cscLorvaTra.cscLorvaTra_Trans_Save_Init_Setting();

        /// <summary>
        /// Quotes are written directly here rather than as markers, so escaping has to happen at
        /// each concatenation; the sizes, flags and image type are inserted unescaped.
        /// </summary>
        public string GetSaveQuery(string sMallKind, string sMallID, string sProdInc)
        {
            //항목의 ImgSizeP, ImgSizeC, ImgSizeS가 없을경우에..
            //기본값으로 작성한다.

            string sAddNum_PostCBT = addnum.GetAddNumPostCBT();
            string sAddT_CBT = addcommon.GetAddTnameX(sAddNum_PostCBT);

            string sLID = login.GetLoginID();
            string sMDID = login.GetMDID();
            string sDBO = db.GetDBO(sLID);

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sPimgType = "D";
            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

            string sImgSizeP = "500";
            string sImgSizeC = "700";
            string sImgSizeS = "700";

            string sImgSrc = string.Empty;

            // The out parameters replace the 500/700/700 initial values with whatever the per-mall
            // setting returns.
            lorvatra_trans_save_init_setting.GetImgSize(sMallKind, sMallID,
                out sImgSizeP, out sImgSizeC, out sImgSizeS);

            string sImgYesP = "0";
            string sImgYesC = "0";
            string sImgYesS = "0";
            mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                ref sImgYesP, ref sImgYesC, ref sImgYesS);
            //2014-05-07 이미지설정 저장추가

            StringBuilder sb = new StringBuilder();
            // Both the existence check and the update's where clause match on ProdInc alone.
            sb.AppendLine("if not exists (select Tinc from [" + sDBO + "].[cgCBTMain" + sAddT_CBT + sMallKindID + "]");
            sb.AppendLine(" where ProdInc = '" + EscapeSql(sProdInc) + "')");
            sb.AppendLine(" begin ");
            sb.AppendLine(" insert [" + sDBO + "].cgCBTMain" + sAddT_CBT + sMallKindID);
            sb.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
            sb.AppendLine(" Pkind, ImgYesP, ImgYesC, ImgYesS,");
            sb.AppendLine(" ImgSizeP, ImgSizeC, ImgSizeS, WayYes, DevInfo, PimgType,");
            sb.AppendLine(" PnameD, DevInfo1, DevInfo2,");
            sb.AppendLine(" Stock,TransYes, ViewYes, DeleteYes,");
            sb.AppendLine(" TransDate8, TransDate, TransOper,");
            sb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
            sb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
            sb.AppendLine(" values");
            sb.AppendLine(" ('" + EscapeSql(sLID) + "', '" + EscapeSql(sMallKind) + "', '" + EscapeSql(sMallID) + "', '" + EscapeSql(sProdInc) + "',");
            sb.AppendLine(" 'F', '" + sImgYesP + "', '" + sImgYesC + "', '" + sImgYesS + "',");
            // DevInfo receives sImgSrc, which is empty, and PnameD, DevInfo1 and DevInfo2 are
            // inserted as empty strings.
            sb.AppendLine(" '" + sImgSizeP + "', '" + sImgSizeC + "', '" + sImgSizeS + "', 0,'" + sImgSrc + "', '" + sPimgType + "',");
            sb.AppendLine(" '','','',");
            // New rows get Stock '1', TransYes '0', ViewYes '1' and DeleteYes '0'.
            sb.AppendLine(" '1','0','1','0',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + EscapeSql(sMDID) + "',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + EscapeSql(sMDID) + "',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + EscapeSql(sMDID) + "')");
            sb.AppendLine(" end");
            sb.AppendLine(" else");
            sb.AppendLine(" begin");
            sb.AppendLine(" update [" + sDBO + "].cgCBTMain" + sAddT_CBT + sMallKindID);
            // An existing row keeps its content, stock and transfer fields; its flags can only be
            // raised to 1, never lowered.
            sb.AppendLine(" set ImgSizeP='" + sImgSizeP + "',ImgSizeC='" + sImgSizeC + "',ImgSizeS='" + sImgSizeS + "',");
            if (sImgYesP.Equals("1"))
            {
                sb.AppendLine(" ImgYesP = 1,");
            }
            if (sImgYesC.Equals("1"))
            {
                sb.AppendLine(" ImgYesC = 1,");
            }
            if (sImgYesS.Equals("1"))
            {
                sb.AppendLine(" ImgYesS = 1,");
            }
            sb.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper ='" + EscapeSql(sMDID) + "'");
            sb.AppendLine(" where ProdInc = '" + EscapeSql(sProdInc) + "'");
            sb.AppendLine(" end");
            string sQuery = sb.ToString().Trim();
            return sQuery;
        }

        /// <summary>
        /// Doubles each apostrophe so the value stays a single T-SQL literal, and null becomes
        /// empty; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? string.Empty : sValue.Replace("'", "''");
        }
    }
}
