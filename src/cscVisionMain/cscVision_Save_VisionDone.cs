/*
 * Records that a product image has been through the vision step, and saves the marked-up image.
 * SaveVisionDone upserts one row, and SaveDoneListView does the same for each checked list row
 * using the same SQL. The table is cgVisionDone plus the suffix GetMallKindID returns for the mall
 * kind and ID. A row is found by ProdInc, CSInc and ImgKind, and an existing row only has DoneYes
 * and the modify fields changed. SaveVisionDoneFile writes the picture box image beside the source
 * file. Errors are caught and shown in a message box, not thrown.
 */
using WelraLix.cscCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Save_VisionDone
    {
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscSystemInfo systeminfo = new cscCommon.cscSystemInfo();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        //비전완료정보 리스트정보 저장
        public void SaveDoneListView(ListView lvwMain, string sDoneYes)
        {
            string sID = login.GetLoginID();
            string sOper = "treeview";
            string sQuery = string.Empty;
            try
            {
                // One connection serves every checked row with no transaction. An error stops at
                // that row, and rows already written stay saved.
                var sqlConn = db.Open(sID);
                string sDBO = db.GetDBO(sID);

                foreach (ListViewItem item in lvwMain.CheckedItems)
                {
                    // Columns read: 1 mall kind, 2 mall ID, 4 ProdInc, 5 CSInc, 6 image kind.
                    string iMallKind = item.SubItems[1].Text.ToString().Trim();
                    string iMallID = item.SubItems[2].Text.ToString().Trim();
                    string iProdInc = item.SubItems[4].Text.ToString().Trim();
                    string iCSInc = item.SubItems[5].Text.ToString().Trim();
                    string iImgKind = item.SubItems[6].Text.ToString().Trim();

                    // The suffix is computed per row, so rows of different malls in one list go to
                    // different tables.
                    string sSubID = mallid.GetMallKindID(iMallKind, iMallID);
                    StringBuilder stbDone = new StringBuilder();
                    stbDone.AppendLine("if not exists (select Dinc from [" + sDBO + "].cgVisionDone" + sSubID);
                    // The lookup key leaves out MallKind and MallID; those are written only on
                    // insert.
                    stbDone.AppendLine(" where ProdInc = @ProdInc and CSInc = @CSInc and ImgKind = @ImgKind)");
                    stbDone.AppendLine(" begin");
                    stbDone.AppendLine(" insert  [" + sDBO + "].cgVisionDone" + sSubID);
                    stbDone.AppendLine(" (CustID, MallKind, MallID, ProdInc, CSInc, ImgKind,");
                    stbDone.AppendLine(" DoneYes,");
                    stbDone.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                    stbDone.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                    stbDone.AppendLine(" values");
                    stbDone.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @CSInc, @ImgKind,");
                    stbDone.AppendLine(" @DoneYes,");
                    // Style 112 gives an eight-digit yyyymmdd string for the Date8 columns, and
                    // sOper goes into both Oper columns.
                    stbDone.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "',");
                    stbDone.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "')");
                    stbDone.AppendLine(" end");
                    stbDone.AppendLine(" else");
                    stbDone.AppendLine(" begin");
                    stbDone.AppendLine(" update  [" + sDBO + "].cgVisionDone" + sSubID);
                    // An existing row keeps its Create fields and CustID; only DoneYes and the
                    // Modify fields change.
                    stbDone.AppendLine(" set DoneYes = @DoneYes,");
                    stbDone.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + sOper + "'");
                    stbDone.AppendLine(" where ProdInc = @ProdInc and CSInc = @CSInc and ImgKind = @ImgKind");
                    stbDone.AppendLine(" end");
                    sQuery = stbDone.ToString().Trim();

                    var cmdSaveDone = new SqlCommand
                    {
                        Connection = sqlConn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };
                    cmdSaveDone.Parameters.AddWithValue("@CustID", (object)sID ?? DBNull.Value);
                    // List text is passed as is, without the DBNull guard used for sID and
                    // sDoneYes.
                    cmdSaveDone.Parameters.AddWithValue("@MallKind", iMallKind);
                    cmdSaveDone.Parameters.AddWithValue("@MallID", iMallID);
                    cmdSaveDone.Parameters.AddWithValue("@ProdInc", iProdInc);
                    cmdSaveDone.Parameters.AddWithValue("@CSInc", iCSInc);
                    cmdSaveDone.Parameters.AddWithValue("@ImgKind", iImgKind);
                    cmdSaveDone.Parameters.AddWithValue("@DoneYes", (object)sDoneYes ?? DBNull.Value);
                    cmdSaveDone.ExecuteNonQuery();
                }
                // Reached only when every row succeeded. On failure the catch shows the most
                // recently built query.
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("비전완료정보 저장하기:Query:" + sQuery, e, true);
            }
        }

        //비젼완료 파일 저장하기
        public void SaveVisionDoneFile(string sImgPath, PictureBox pbVision, out string sImgPath_Save)
        {
            // Set before saving, so after a failed Save it still holds the intended path. It is
            // empty only when building the path fails.
            sImgPath_Save = "";
            try
            {
                // Only the file name gets the suffix, before its extension; e.g.
                // "a.b\c.png" becomes "a.b\c_vision.png".
                sImgPath_Save = System.IO.Path.ChangeExtension(sImgPath, null) + "_vision" + System.IO.Path.GetExtension(sImgPath);
                // Encoded as JPEG whatever the extension, so a .png name receives JPEG data.
                pbVision.Image.Save(sImgPath_Save, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch (Exception ex1)
            {
                // Failures, including a null image, show an information box with the exception
                // text instead of propagating.
                msgbox.Infomation("비전완료정보 파일 저장하기:오류:" + ex1.ToString(), "결과이미지저장오류");
            }
        }

        //비전완료 DB에 저장하기
        public string SaveVisionDone(string sMallKind, string sMallID, string sProdInc, string sCSInc, string sImgKind, string sDoneYes)
        {
            // Returns sResult, which is never changed, so callers always get an empty string.
            string sID = login.GetLoginID();
            string sOper = "treeview";
            string sQuery = string.Empty;
            string sResult = string.Empty;

            // Computed before the try, so an exception from GetMallKindID reaches the caller
            // instead of the message box.
            string sSubID = mallid.GetMallKindID(sMallKind, sMallID);
            try
            {
                var sqlConn = db.Open(sID);
                string sDBO = db.GetDBO(sID);
                StringBuilder stbDone = new StringBuilder();
                stbDone.AppendLine("if not exists (select Dinc from [" + sDBO + "].cgVisionDone" + sSubID);
                stbDone.AppendLine(" where ProdInc = @ProdInc and CSInc = @CSInc and ImgKind = @ImgKind)");
                stbDone.AppendLine(" begin");
                stbDone.AppendLine(" insert  [" + sDBO + "].cgVisionDone" + sSubID);
                stbDone.AppendLine(" (CustID, MallKind, MallID, ProdInc, CSInc, ImgKind,");
                stbDone.AppendLine(" DoneYes,");
                stbDone.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                stbDone.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                stbDone.AppendLine(" values");
                stbDone.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @CSInc, @ImgKind,");
                stbDone.AppendLine(" @DoneYes,");
                stbDone.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "',");
                stbDone.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sOper + "')");
                stbDone.AppendLine(" end");
                stbDone.AppendLine(" else");
                stbDone.AppendLine(" begin");
                stbDone.AppendLine(" update  [" + sDBO + "].cgVisionDone" + sSubID);
                stbDone.AppendLine(" set DoneYes = @DoneYes,");
                stbDone.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + sOper + "'");
                stbDone.AppendLine(" where ProdInc = @ProdInc and CSInc = @CSInc and ImgKind = @ImgKind");
                stbDone.AppendLine(" end");
                sQuery = stbDone.ToString().Trim();

                var cmdSaveDone = new SqlCommand
                {
                    Connection = sqlConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // Nulls are sent as SQL NULL. Under the default ANSI_NULLS setting a NULL ProdInc,
                // CSInc or ImgKind never equals anything in the lookup, so each such call inserts
                // a new row.
                cmdSaveDone.Parameters.AddWithValue("@CustID", (object)sID ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@MallKind", (object)sMallKind ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@MallID", (object)sMallID ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@CSInc", (object)sCSInc ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@ImgKind", (object)sImgKind ?? DBNull.Value);
                cmdSaveDone.Parameters.AddWithValue("@DoneYes", (object)sDoneYes ?? DBNull.Value);
                cmdSaveDone.ExecuteNonQuery();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("비전완료정보 저장하기:Query:" + sQuery, e, true);
            }
            return sResult;
        }

    }
}
