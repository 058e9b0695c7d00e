/*
 * Loads and saves the NH mall configuration text. This is one string holding four tagged sections:
 * CopyPname, CopyBrand, CopyStory and Notice. DisplayConfigTxt reads the row with the smallest
 * Cinc and splits it into four rich text boxes. SaveNoticeConfig joins the boxes back into the
 * same tagged form and first copies one existing row as a backup marked 'backup'. It then updates
 * the smallest-Cinc row, or inserts a first row when the table is empty. Both methods use the
 * customer's own database and report failures with the query text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using WelraLix.cscAdd;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Manage_Config
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscListView listview = new cscListView();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void DisplayConfigTxt(RichTextBox richCopyRightPname, RichTextBox richCopyRightBrand, RichTextBox richCopyRightStory, RichTextBox richNotice)
        {
            string sQuery = string.Empty;
            StringBuilder stbQuery = new StringBuilder();

            try
            {
                string sCustID = login.GetLoginID();
                string sIDCard = login.GetServiceID();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // Ordering by Cinc and taking the first row reads the same row that
                // SaveNoticeConfig updates through min(Cinc).
                stbQuery.Append("select top 1 ConfigTxt from [" + sDBO + "].cgNHConfig");
                stbQuery.Append(" order by Cinc");

                sQuery = stbQuery.ToString();

                SqlDataReader dr = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery }.ExecuteReader();
                // The query returns at most one row, so this body runs at most once; on an empty
                // table the four boxes keep their current text.
                while (dr.Read())
                {
                    string sConfigTxt = dr["ConfigTxt"].ToString().Trim();

                    // StartEnd is given the same tag pairs that SaveNoticeConfig writes around
                    // each section, so text saved as "[Notice]hi[/Notice]" is looked up with
                    // "[Notice]" and "[/Notice]".
                    string sCopyPname = tcommon.StartEnd(sConfigTxt, "[CopyPname]", "[/CopyPname]");
                    string sCopyBrand = tcommon.StartEnd(sConfigTxt, "[CopyBrand]", "[/CopyBrand]");
                    string sCopyStory = tcommon.StartEnd(sConfigTxt, "[CopyStory]", "[/CopyStory]");
                    string sNotice = tcommon.StartEnd(sConfigTxt, "[Notice]", "[/Notice]");

                    richCopyRightPname.Text = sCopyPname;
                    richCopyRightBrand.Text = sCopyBrand;
                    richCopyRightStory.Text = sCopyStory;
                    richNotice.Text = sNotice;
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Infomation("NH몰 환경설정 제한어/공지사항관리 불러오기:" + sQuery + ":" + e.ToString(), "실행오류");
            }
        }

        public void SaveNoticeConfig(RichTextBox richCopyrightPname, RichTextBox richCopyrightBrand, RichTextBox richCopyRightStory, RichTextBox richNotice)
        {
            string sQuery = string.Empty;
            StringBuilder stbQuery = new StringBuilder();

            try
            {
                string sCustID = login.GetLoginID();
                string sIDCard = login.GetServiceID();
                string sMDID = login.GetMDID();

                // Text is trimmed before wrapping, so leading and trailing blanks typed in the
                // boxes are not saved.
                string sCopyPname = richCopyrightPname.Text.ToString().Trim();
                string sCopyBrand = richCopyrightBrand.Text.ToString().Trim();
                string sCopyStory = richCopyRightStory.Text.ToString().Trim();
                string sNotice = richNotice.Text.ToString().Trim();

                sCopyPname = "[CopyPname]" + sCopyPname + "[/CopyPname]";
                sCopyBrand = "[CopyBrand]" + sCopyBrand + "[/CopyBrand]";
                sCopyStory = "[CopyStory]" + sCopyStory + "[/CopyStory]";
                sNotice = "[Notice]" + sNotice + "[/Notice]";

                // Pname "a", an empty Brand, Story "b" and Notice "n" give
                // "[CopyPname]a[/CopyPname][CopyBrand][/CopyBrand][CopyStory]b[/CopyStory][Notice]n[/Notice]";
                // empty sections keep their tags.
                string sConfigTxt = sCopyPname + sCopyBrand + sCopyStory + sNotice;

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                stbQuery.AppendLine("insert [" + sDBO + "].cgNHConfig");
                stbQuery.AppendLine(" (CustID, ConfigTxt, BackupYes,");
                stbQuery.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                stbQuery.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");

                // Copies one existing row, keeping its CustID, ConfigTxt and BackupYes but
                // stamping the current date and operator 'backup'. With no rows nothing is copied.
                // Without an order by, the server chooses which row top 1 takes.
                stbQuery.AppendLine(" select top 1 CustID, ConfigTxt, BackupYes,");
                stbQuery.AppendLine(" CreateDate8=convert(varchar,getdate(),112), CreateDate=getdate(), CreateOper='backup',");
                stbQuery.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper='backup'");
                stbQuery.AppendLine(" from [" + sDBO + "].cgNHConfig");

                sQuery = stbQuery.ToString();

                // The backup runs before the update so that the text about to be replaced is kept.
                // Once any row exists, every save adds one more row this way.
                new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery }.ExecuteNonQuery();
                stbQuery = new StringBuilder();

                // With no row yet, this inserts the first row with BackupYes 1. Otherwise it
                // overwrites ConfigTxt of the smallest-Cinc row and stamps the modify fields with
                // @MDID. Both branches travel in one batch with the existence check.
                stbQuery.AppendLine("if not exists(select top 1 Cinc from [" + sDBO + "].cgNHConfig)");
                stbQuery.AppendLine(" begin ");
                stbQuery.AppendLine(" insert  [" + sDBO + "].cgNHConfig");
                stbQuery.AppendLine(" (CustID, ConfigTxt, BackupYes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper) ");
                stbQuery.AppendLine(" values ");
                stbQuery.AppendLine(" (@CustID,@ConfigTxt,1,convert(varchar,getdate(),112), getdate(), @MDID,convert(varchar,getdate(),112), getdate(), @MDID ) ");
                stbQuery.AppendLine(" end ");
                stbQuery.AppendLine(" else ");
                stbQuery.AppendLine(" begin ");
                stbQuery.AppendLine(" update [" + sDBO + "].cgNHConfig set ConfigTxt = @ConfigTxt, ModifyDate8= convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID ");
                stbQuery.AppendLine(" where Cinc in (select Cinc = min(Cinc) from [" + sDBO + "].cgNHConfig)");
                stbQuery.AppendLine("  end ");

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                // Null login values are sent as empty strings, because AddWithValue with a null
                // value leaves the parameter without a value and the command fails.
                cmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                cmd.Parameters.AddWithValue("@ConfigTxt", sConfigTxt);
                cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Infomation("NH몰 환경설정 제한어/공지사항관리 저장하기:" + sQuery + ":" + e.ToString(), "실행오류");
            }
        }
    }
}
