/*
 * Saves the raw product data text for one product into the csNHSum table for the current customer
 * and mall in the mynhdata database. A row is inserted the first time a ProdInc is seen and
 * updated on later saves. SaveNHSum masks quotes in the text, pulls the product name and brand out
 * of it, and builds one if-not-exists insert/else update batch. It runs that batch with parameters
 * for every value. Errors are caught and shown through cscMsgBox instead of propagating.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using WelraLix.cscAdd;
using WelraLix.cscDB;

using WelraLix.cscCommon;
using WelraLix.cpy0Version;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Save_NHSum
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAddNum();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public string SaveNHSum
            (string sPkind, string sMallKind, string sMallID, string sProdInc, string sDataTxt)
        {
            // The add number comes from cscAddNum and is written to AddNum on both insert and
            // update.
            string s_addnum = addnum.GetAddNumPostNH();
            
            string s_ver = version.GetVersion();
            // Single quotes become '▲' in the stored DataTxt, while double quotes are kept there.
            sDataTxt = sDataTxt.Replace("'", "▲");
            // This second copy turns double quotes into '▥' only for extracting fields. A key
            // written as "prod_name" : "Shoe" becomes ▥prod_name▥ : ▥Shoe▥, and the start and end
            // markers surround Shoe.
            string s_dtxt = sDataTxt.Replace("\"", "▥");
            // The marker needs exactly one space on each side of the colon; text with other
            // spacing does not contain this start marker.
            string s_pname = tcommon.StartEnd(s_dtxt, "▥prod_name▥ : ▥", "▥");
            string s_brand = tcommon.StartEnd(s_dtxt, "▥prod_brand▥ : ▥", "▥");

            string s_querysave = string.Empty;
            string s_error = string.Empty;

            try
            {
                string s_mallid = mallid.GetMallKindID(sMallKind, sMallID);

                string s_usid = login.GetLoginID();
                string s_svid = login.GetServiceID();
                string s_mdid = login.GetMDID();
                SqlConnection cn = db.Open("mynhdata");
                string s_dbo = db.GetDBO("mynhdata");
                StringBuilder sb = new StringBuilder();

                // The table name is csNHSum_ followed by the login ID and the mall-kind ID, so
                // each customer and mall pair has its own table, and ProdInc decides between
                // insert and update.
                sb.Append("if not exists (select Sinc from [" + s_dbo + "].csNHSum_" + s_usid + s_mallid + " where ProdInc = @ProdInc)");

                sb.Append(" begin");
                sb.Append(" insert  [" + s_dbo + "].csNHSum_" + s_usid + s_mallid);
                sb.Append(" (CustID, MallKind, MallID, ProdInc, Pname, Brand, AddNum, Pkind, CMVer, ");
                sb.Append(" DataTxt, CopyYes, CopyTxt, DevInfo1, DevInfo2, Stock, TransPolicy, TransYes,");
                sb.Append(" TransDate8, TransDate, TransOper,");
                sb.Append(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.Append(" values");
                sb.Append(" (@CustID, @MallKind, @MallID, @ProdInc, @Pname, @Brand, @AddNum, @Pkind, @CMVer,");
                // New rows get CopyYes 0, empty CopyTxt, DevInfo1 and DevInfo2, Stock 1,
                // TransPolicy 1 and TransYes 0.
                sb.Append(" @DataTxt, 0, '', '', '', 1, 1 ,0,");
                // Style 112 formats the date as yyyymmdd for the Date8 columns, next to the full
                // getdate() value. The same @Oper fills TransOper, CreateOper and ModifyOper.
                sb.Append("convert(varchar,getdate(),112), getdate(), @Oper,");
                sb.Append("convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                sb.Append(" end");

                sb.Append(" else");
                sb.Append(" begin");
                sb.Append(" update  [" + s_dbo + "].csNHSum_" + s_usid + s_mallid);
                // The update rewrites only kind, name, brand, data, add number, version and the
                // modify stamps. CustID, the mall fields, the Create and Trans columns and Stock
                // keep their first values.
                sb.Append(" set Pkind = @Pkind,");
                sb.Append(" Pname = @Pname,");
                sb.Append(" Brand = @Brand,");
                sb.Append(" DataTxt = @DataTxt,");
                sb.Append(" AddNum = @AddNum,");
                sb.Append(" CMVer = @CMVer,");
                sb.Append(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@Oper");
                sb.Append(" where ProdInc = @ProdInc");
                sb.Append(" end");
                s_querysave = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = s_querysave;
                cmd.Parameters.AddWithValue("@CustID", s_usid ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                cmd.Parameters.AddWithValue("@Pname", s_pname ?? string.Empty);
                cmd.Parameters.AddWithValue("@Brand", s_brand ?? string.Empty);
                cmd.Parameters.AddWithValue("@AddNum", s_addnum ?? string.Empty);
                cmd.Parameters.AddWithValue("@Pkind", sPkind ?? string.Empty);
                cmd.Parameters.AddWithValue("@CMVer", s_ver ?? string.Empty);
                cmd.Parameters.AddWithValue("@DataTxt", sDataTxt ?? string.Empty);
                cmd.Parameters.AddWithValue("@Oper", s_mdid ?? string.Empty);
                cmd.ExecuteNonQuery();
                db.Close(cn);
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown to the caller.
                msgbox.Error("NHSum 테이블에 전송 정보 저장하기", ex, true);
            }
            return s_error;
        }
    }
}
