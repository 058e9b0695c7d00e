/*
 * Stores one text value for each product, Cinc and image kind in a table named cgVisionMall
 * followed by the suffix from mallid.GetMallKindID, and reads it back. SaveVisionMall replaces
 * apostrophes with ^ before writing and refuses any text that contains "오류". GetVisionMall ignores
 * stored text that contains "오류:" and turns ^ back into apostrophes, so text written by
 * SaveVisionMall comes back with its apostrophes in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Save_VisionMall
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscSystemInfo systeminfo = new cscSystemInfo();


        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// Null becomes an empty string so that every placeholder is bound.
        /// </summary>
        private static void AddParam(SqlCommand sqlCommand, string sName, string sValue)
        {
            sqlCommand.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        /// <summary>
        /// The results come back through out parameters: bVisionTxtExist is true only when a row
        /// was read, and sVisionTxt then holds its trimmed text. Both are set before the try, so
        /// they have values even when the query throws and msgbox reports it.
        /// </summary>
        public void GetVisionMall(string sMallKind, string sMallID, string sProdInc, string sCinc, string sImgKind, out bool bVisionTxtExist, out string sVisionTxt)
        {
            
            string sQuery = string.Empty;
            int i = 0;
            sVisionTxt = string.Empty;
            bVisionTxtExist = false;
            string malldbid = mallid.GetMallKindID(sMallKind, sMallID);
            try
            {
               
                string cust_id = login.GetLoginID();
                SqlConnection sqlcon = db.Open(cust_id);
                string dbo = db.GetDBO(cust_id);
                StringBuilder stb = new StringBuilder();
                stb.AppendLine("select top 1 VisionTxt from [" + dbo + "].cgVisionMall" + malldbid );
                // The key is ProdInc, Cinc and ImgKind, and a row whose text contains "오류:" counts
                // as absent, so for such a row bVisionTxtExist stays false.
                stb.AppendLine(" where ProdInc = @ProdInc and Cinc = @Cinc  and ImgKind = @ImgKind and VisionTxt not like '%오류:%'");
                sQuery = stb.ToString().Trim();
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlcon,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                AddParam(sqlCommand, "@ProdInc", sProdInc);
                AddParam(sqlCommand, "@Cinc", sCinc);
                AddParam(sqlCommand, "@ImgKind", sImgKind);
                SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    i++;
                    sVisionTxt = sqlReader["VisionTxt"].ToString().Trim();
                    bVisionTxtExist = true;
                    
                }
                sqlReader.Close();
                db.Close(sqlcon);
                // Reverses the substitution made when saving; for example, stored "it^s" comes
                // back as "it's".
                sVisionTxt = sVisionTxt.Replace("^", "'");
            }
            catch (Exception ex)
            {
                msgbox.Error("비전 저장 정보 가져오기:" + sQuery, ex, true);
            }
        }

        /// <summary>
        /// Returns an empty string on success, "오류" when the text is refused, or the exception text
        /// when the write fails.
        /// </summary>
        public string SaveVisionMall(string sMallKind, string sMallID, string sProdInc, string sCinc, string sImgKind, string sVisionTxt)
        {

            //DB Connection ID
            string cust_id = login.GetLoginID();
            //등록ID(Treeview 에서 저장시)
            string reg_oper = "treeview";
            //몰DB ID
            string malldbid = mallid.GetMallKindID(sMallKind, sMallID);
            // The apostrophe swap happens before the check. Any text containing "오류" returns "오류"
            // without opening a connection, and a null text throws here, outside the try.
            sVisionTxt = sVisionTxt.Replace("'", "^");
            if (sVisionTxt.IndexOf("오류") > -1) return "오류";
            //Query문
            string sQuery = string.Empty;
            //DB에러 메세지
            string sErrMsg = string.Empty;

            try
            {
                
                //String Builder로 UpdateQuery 만들기
                SqlConnection sqlcon = db.Open(cust_id);
                string dbo = db.GetDBO(cust_id);
                StringBuilder stb = new StringBuilder();
                // A new row gets DoneYes '0', and the update branch changes only VisionTxt and the
                // Modify* fields, so DoneYes keeps whatever value it already has.
                stb.AppendLine("if not exists (select Minc from [" + dbo + "].cgVisionMall" + malldbid);
                stb.AppendLine(" where ProdInc = @ProdInc and Cinc = @Cinc and ImgKind=@ImgKind)");
                stb.AppendLine(" begin");
                stb.AppendLine(" insert  [" + dbo + "].cgVisionMall" + malldbid);
                stb.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                stb.AppendLine(" ImgKind, Cinc, VisionTxt, DoneYes,");
                stb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                stb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                stb.AppendLine(" values");
                stb.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc,");
                stb.AppendLine(" @ImgKind, @Cinc, @VisionTxt,'0',");
                stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "',");
                stb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + reg_oper + "')");
                stb.AppendLine(" end");
                stb.AppendLine(" else");
                stb.AppendLine(" begin");
                stb.AppendLine(" update  [" + dbo + "].cgVisionMall" + malldbid);
                stb.AppendLine(" set VisionTxt = @VisionTxt,");
                stb.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + reg_oper + "'");
                stb.AppendLine(" where ProdInc = @ProdInc and Cinc = @Cinc and ImgKind=@ImgKind");
                stb.AppendLine(" end");
                sQuery = stb.ToString().Trim();
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlcon,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                AddParam(sqlCommand, "@CustID", cust_id);
                AddParam(sqlCommand, "@MallKind", sMallKind);
                AddParam(sqlCommand, "@MallID", sMallID);
                AddParam(sqlCommand, "@ProdInc", sProdInc);
                AddParam(sqlCommand, "@ImgKind", sImgKind);
                AddParam(sqlCommand, "@Cinc", sCinc);
                AddParam(sqlCommand, "@VisionTxt", sVisionTxt);
                sqlCommand.ExecuteNonQuery();
                db.Close(sqlcon);
            }
            catch (Exception ex)
            {
                // The exception text is both shown and returned, so a caller can test the result
                // for an empty string to see whether the write succeeded.
                sErrMsg = ex.ToString();
                msgbox.Error("비전정보 저장하기:sErrMsg:" + sErrMsg + "/Query:" + sQuery, ex, true);
            }
            return sErrMsg;
        }
    }
}
