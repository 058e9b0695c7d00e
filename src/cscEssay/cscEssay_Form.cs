/*
 * Stores and reads one essay-form record per mall kind and mall ID in the login's cgEssayForm
 * table. SaveEssayForm inserts a row or updates name, top and bottom URLs and body.
 * SaveEssayForm_FormUpdate inserts with a generated default name and empty URLs, or changes only
 * the body of an existing row. GetEssayForm returns the row with the highest Finc through out
 * parameters. The savers turn single quotes into ^ and nothing here turns them back, so read text
 * still holds ^. Each method opens its own connection and reports failures by message box.
 */
namespace WelraLix.cscEssay
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;

    class cscEssay_Form
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB db = new cscDB();

        /// <summary>
        /// Every text argument must be non-null, because Replace is called on each before the try
        /// and a null would throw outside the error handler.
        /// </summary>
        public void SaveEssayForm(string sMallKind, string sMallID, string sFormName, string sFormUrlTop, string sFormUrlBottom, string sEssayForm)
        {
            string strSql = string.Empty;
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            // Quotes become ^ even though the values are bound as parameters. For example, O'Neil
            // is stored as O^Neil.
            sFormName = sFormName.Replace("'", "^");
            sFormUrlTop = sFormUrlTop.Replace("'", "^");
            sFormUrlBottom = sFormUrlBottom.Replace("'", "^");

            sEssayForm = sEssayForm.Replace("'", "^");
            try
            {
                System.Data.SqlClient.SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                // The existence check and the update's where clause match only MallKind and
                // MallID. CustID is written on insert but is never part of the match.
                sbSql.AppendLine("if not exists (select Finc from [" + sDBO + "].[cgEssayForm] where MallKind=@MallKind and MallID=@MallID)");
                sbSql.AppendLine(" begin");
                sbSql.AppendLine(" insert [" + sDBO + "].[cgEssayForm]");
                sbSql.AppendLine(" (CustID, MallKind, MallID, FormName, ");
                sbSql.AppendLine(" FormUrlTop, FormUrlBottom, EssayForm,");
                sbSql.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sbSql.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sbSql.AppendLine(" values");
                sbSql.AppendLine(" (@LoginID, @MallKind, @MallID, @FormName,");
                sbSql.AppendLine(" @FormUrlTop, @FormUrlBottom, @EssayForm,");
                // The insert writes empty create and modify operators. Only the update branch
                // records @MDID.
                sbSql.AppendLine(" convert(varchar,getdate(),112), getdate(),  '',");
                sbSql.AppendLine(" convert(varchar,getdate(),112), getdate(),  '')");
                sbSql.AppendLine(" end");
                sbSql.AppendLine(" else");
                sbSql.AppendLine(" begin");
                // The update branch writes FormName, FormUrlTop, FormUrlBottom and EssayForm.
                sbSql.AppendLine(" update [" + sDBO + "].[cgEssayForm]");
                sbSql.AppendLine(" set FormName =@FormName,");
                sbSql.AppendLine(" FormUrlTop =@FormUrlTop, FormUrlBottom =@FormUrlBottom,");
                sbSql.AppendLine(" EssayForm =@EssayForm,");
                sbSql.AppendLine(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@MDID");
                sbSql.AppendLine(" where MallKind=@MallKind and MallID=@MallID");
                sbSql.AppendLine(" end");

                strSql = sbSql.ToString().Trim();
                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@LoginID", sLoginID ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                Cmd.Parameters.AddWithValue("@FormName", sFormName);
                Cmd.Parameters.AddWithValue("@FormUrlTop", sFormUrlTop);
                Cmd.Parameters.AddWithValue("@FormUrlBottom", sFormUrlBottom);
                Cmd.Parameters.AddWithValue("@EssayForm", sEssayForm);
                Cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                // The batch runs through ExecuteReader, so the insert or update takes effect when
                // the command executes.
                Cmd.ExecuteReader();

                db.Close(cnn);

            }
            catch (Exception ex)
            {
                // The error text includes the SQL so the failing statement is visible.
                msgbox.Error("에세이 폼 정보 저장하기:" + strSql, ex, true);
            }


        }

        /// <summary>
        /// Saves only the body for a mall. Name and URLs are filled with defaults, and they reach
        /// the table only when a new row is inserted.
        /// </summary>
        public void SaveEssayForm_FormUpdate(string sMallKind, string sMallID, string sEssayForm)
        {
            string strSql = string.Empty;
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            // Same quote-to-^ rule as SaveEssayForm, so both savers store text in one form.
            sEssayForm = sEssayForm.Replace("'", "^");

            // For example, MallID "abc" and MallKind "US" give "abc_US 기본폼".
            string sFormName = sMallID + "_" + sMallKind + " 기본폼";
            string sFormUrlTop = string.Empty;
            string sFormUrlBottom = string.Empty;

            try
            {
                System.Data.SqlClient.SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                sbSql.AppendLine("if not exists (select Finc from [" + sDBO + "].[cgEssayForm] where MallKind=@MallKind and MallID=@MallID)");
                sbSql.AppendLine(" begin");
                sbSql.AppendLine(" insert [" + sDBO + "].[cgEssayForm]");
                sbSql.AppendLine(" (CustID, MallKind, MallID, FormName, ");
                sbSql.AppendLine(" FormUrlTop, FormUrlBottom, EssayForm,");
                sbSql.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sbSql.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sbSql.AppendLine(" values");
                sbSql.AppendLine(" (@LoginID, @MallKind, @MallID, @FormName,");
                sbSql.AppendLine(" @FormUrlTop, @FormUrlBottom, @EssayForm,");
                sbSql.AppendLine(" convert(varchar,getdate(),112), getdate(),  '',");
                sbSql.AppendLine(" convert(varchar,getdate(),112), getdate(),  '')");
                sbSql.AppendLine(" end");
                sbSql.AppendLine(" else");
                sbSql.AppendLine(" begin");
                sbSql.AppendLine(" update [" + sDBO + "].[cgEssayForm]");
                // On an existing row only the template body and the modify fields change.
                sbSql.AppendLine(" set");
                sbSql.AppendLine(" EssayForm =@EssayForm,");
                sbSql.AppendLine(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@MDID");
                sbSql.AppendLine(" where MallKind=@MallKind and MallID=@MallID");
                sbSql.AppendLine(" end");

                strSql = sbSql.ToString().Trim();
                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@LoginID", sLoginID ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                // FormName and the URLs are bound for both branches, but only the insert branch
                // reads them.
                Cmd.Parameters.AddWithValue("@FormName", sFormName);
                Cmd.Parameters.AddWithValue("@FormUrlTop", sFormUrlTop);
                Cmd.Parameters.AddWithValue("@FormUrlBottom", sFormUrlBottom);
                Cmd.Parameters.AddWithValue("@EssayForm", sEssayForm);
                Cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                Cmd.ExecuteReader();

                db.Close(cnn);

            }
            catch (Exception ex)
            {
                // Uses the same error title as SaveEssayForm, so the SQL shown is what tells the
                // two apart.
                msgbox.Error("에세이 폼 정보 저장하기:" + strSql, ex, true);
            }


        }

        /// <summary>
        /// All four outputs start empty, so callers get empty text when no row exists or the query
        /// fails.
        /// </summary>
        public void GetEssayForm(string sMallKind, string sMallID, out string sFormName, out string sFormUrlTop, out string sFormUrlBottom, out string sEssayForm)
        {

            sFormName = string.Empty;
            sFormUrlTop = string.Empty;
            sFormUrlBottom = string.Empty;
            sEssayForm = string.Empty;

            string strSql = string.Empty;
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int iCnt = 0;

            try
            {
                System.Data.SqlClient.SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                sbSql.AppendLine("select top 1 FormName, FormUrlTop, FormUrlBottom, EssayForm ");
                sbSql.AppendLine(" from [" + sDBO + "].cgEssayForm");
                // Unlike the savers, nothing here filters by CustID. order by Finc desc with top 1
                // returns the row with the highest Finc.
                sbSql.AppendLine(" where MallKind = @MallKind and MallID = @MallID");
                sbSql.AppendLine(" order by Finc desc");

                strSql = sbSql.ToString().Trim();
                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr1 = Cmd.ExecuteReader();
                // Runs at most once. Each field is trimmed before it is returned.
                while (dr1.Read())
                {
                    iCnt = iCnt + 1;
                    sFormName = dr1["FormName"].ToString().Trim();
                    sFormUrlTop = dr1["FormUrlTop"].ToString().Trim();
                    sFormUrlBottom = dr1["FormUrlBottom"].ToString().Trim();
                    sEssayForm = dr1["EssayForm"].ToString().Trim();
                }
                dr1.Close();
                db.Close(cnn);

            }
            catch (Exception ex)
            {
                // Errors are shown by message box and leave the outputs empty.
                msgbox.Error("에세이 폼 정보 가져오기 가져오기:" + strSql, ex, true);
            }
        }


    }
}
