/*
 * Records the edits made to a product's images in a per-mall table, under the schema of the
 * signed-in account. The one method builds a single SQL batch that first creates the table when it
 * does not exist, then inserts a row or updates the existing one. Every value goes in as a
 * parameter; only the schema and table name are joined into the text. Errors from opening the
 * connection or running the batch are shown in a message box and not passed on to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.garvanexImgMain
{
    /// <summary>
    /// Records the edits made to a product's images (logo, pack count) in the mall's cgImgEdit table.
    /// </summary>
    class garvanexImgMain_ImgEditSave
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Keeps one row per product, image kind and colour (Cinc_Org): a new edit of the same image
        /// replaces the recorded value. The table is made on first use.
        /// </summary>
        public void SaveMain_ImgEditSave(string sMallKind, string sMallID, string sProdInc, string sImgKind,
            string sImgKindDetail, string sValue1_Org, string sCinc_Org)
        {
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            // Each mall gets its own table: the mall kind ID from cscMallID is appended to
            // cgImgEdit.
            string sTname = "cgImgEdit" + mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                // xtype 'U' limits the check to user tables, so the create step is skipped once
                // the table exists and the same batch can run on every save.
                sb.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name = '" + sTname + "')");
                sb.AppendLine("begin");
                sb.AppendLine("create table [" + sDBO + "].[" + sTname + "] (");
                sb.AppendLine("[Einc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL,");
                sb.AppendLine("[MallKind] [varchar](10) NOT NULL, [MallID] [varchar](50) NOT NULL, [ProdInc] [varchar](50) NOT NULL,");
                sb.AppendLine("[ImgKind] [varchar](20) NOT NULL, [ImgKindDetail] [varchar](50) NOT NULL,");
                sb.AppendLine("[Value1_Org] [nvarchar](500) NOT NULL, [Cinc_Org] [varchar](20) NOT NULL,");
                sb.AppendLine("[CreateDate8] [char](8) NOT NULL, [CreateDate] [smalldatetime] NOT NULL, [CreateOper] [varchar](12) NOT NULL,");
                sb.AppendLine("[ModifyDate8] [char](8) NOT NULL, [ModifyDate] [smalldatetime] NOT NULL, [ModifyOper] [varchar](12) NOT NULL)");
                sb.AppendLine("end");
                // The key is ProdInc, ImgKind and Cinc_Org; ImgKindDetail is not part of it.
                // Saving a logo edit twice for the same product and colour leaves one row holding
                // the second value and detail.
                sb.AppendLine("if not exists (select Einc from [" + sDBO + "].[" + sTname + "] where ProdInc = @ProdInc and ImgKind = @ImgKind and Cinc_Org = @Cinc_Org)");
                sb.AppendLine("begin");
                sb.AppendLine("insert [" + sDBO + "].[" + sTname + "] (CustID, MallKind, MallID, ProdInc, ImgKind, ImgKindDetail, Value1_Org, Cinc_Org,");
                sb.AppendLine("CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine("values (@CustID, @MallKind, @MallID, @ProdInc, @ImgKind, @ImgKindDetail, @Value1_Org, @Cinc_Org,");
                sb.AppendLine("convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                sb.AppendLine("end");
                // The update path rewrites only the value, the detail and the modify stamps, so
                // the create stamps keep the first save.
                sb.AppendLine("else");
                sb.AppendLine("begin");
                sb.AppendLine("update [" + sDBO + "].[" + sTname + "] set ImgKindDetail = @ImgKindDetail, Value1_Org = @Value1_Org,");
                sb.AppendLine("ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @Oper");
                sb.AppendLine("where ProdInc = @ProdInc and ImgKind = @ImgKind and Cinc_Org = @Cinc_Org");
                sb.AppendLine("end");
                sqlString = sb.ToString();

                // The connection opens only after the batch text is built, so sqlString is already
                // set when an error message shows it.
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                // Null arguments become empty strings because every column of the table is NOT
                // NULL.
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ImgKind", sImgKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ImgKindDetail", sImgKindDetail ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Value1_Org", sValue1_Org ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Cinc_Org", sCinc_Org ?? string.Empty);
                // The operator stamp is the MD ID, not the login ID.
                sCmd.Parameters.AddWithValue("@Oper", login.GetMDID());
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지편집값 저장:Query:" + sqlString, ex, true);
            }
        }
    }
}
