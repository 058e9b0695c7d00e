using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscWebCol
{
    /// <summary>
    /// Saves one collected page into the mall's web-collection table (cgWebCol + mall suffix),
    /// one row per product (ProdInc) and option (DevTxt, "" for the product page itself).
    /// </summary>
    class cscWebColSave
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Updates the row of ProdInc and DevTxt (Durl, HtmlTxt, modify stamps) or, when there is
        /// none, inserts it; sColKind ("prod" or "option") is the operator of the stamps. An empty
        /// ProdInc saves nothing. A lost connection comes back as "전송수준오류" without a message
        /// box; any other failure is shown and comes back as "저장오류".
        /// </summary>
        public void SaveMain(string sColKind, string sMallKind, string sMallID, string sProdInc, string sDevTxt, string sDurl, string sHtml, out string sErr)
        {
            sErr = string.Empty;

            if (sProdInc.Length < 1)
            {
                return;
            }

            // The page is kept on one line, with its quotes stored as "^".
            string sHtmlTxt = tcommon.ClearCommon(sHtml, true).Replace("'", "^");

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("update [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                sbSql.Append(" set Durl = @Durl, HtmlTxt = @HtmlTxt,");
                sbSql.Append(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @ColKind");
                sbSql.Append(" where ProdInc = @ProdInc and DevTxt = @DevTxt");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@Durl", sDurl ?? string.Empty);
                sCmd.Parameters.AddWithValue("@HtmlTxt", sHtmlTxt);
                sCmd.Parameters.AddWithValue("@ColKind", sColKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                sCmd.Parameters.AddWithValue("@DevTxt", sDevTxt ?? string.Empty);
                int iRows = sCmd.ExecuteNonQuery();

                if (iRows < 1)
                {
                    sbSql = new StringBuilder();
                    sbSql.Append("insert [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                    sbSql.Append(" (CustID, ServiceID, MallKind, MallID, ProdInc, DevTxt, Durl, HtmlTxt,");
                    sbSql.Append(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    sbSql.Append(" values");
                    sbSql.Append(" (@CustID, 'MALL', @MallKind, @MallID, @ProdInc, @DevTxt, @Durl, @HtmlTxt,");
                    sbSql.Append(" convert(varchar,getdate(),112), getdate(), @ColKind, convert(varchar,getdate(),112), getdate(), @ColKind)");
                    sqlString = sbSql.ToString();

                    sCmd.CommandText = sqlString;
                    sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                    sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                    sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                    sCmd.ExecuteNonQuery();
                }

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                if (ex.ToString().Replace(" ", string.Empty).IndexOf("전송수준") > -1)
                {
                    sErr = "전송수준오류";
                }
                else
                {
                    sErr = "저장오류";
                    msgbox.Error("웹수집 저장하기:Query:" + sqlString, ex, true);
                }
            }
        }
    }
}
