/*
 * Stores the collected HTML for one product in the per-mall cgWebCol table. It inserts a row when
 * none exists for the ProdInc; otherwise it updates HtmlTxt and the modify stamps. The HTML is
 * first cleaned by cscTakeCommon, and single quotes are replaced with "^". The values are bound as
 * parameters, while the schema and table name come from the login and cscMallID. Errors are
 * reported through cscMsgBox with the query text cut to 1000 characters.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;


namespace WelraLix.velmerixWebCol
{
    class velmerixWebCol_Save
    {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void SaveMain(string sMallKind, string sMallID, string sProdInc, string sHtmlTxt)
        {
            // An empty ProdInc saves nothing, because ProdInc is the key that decides between
            // insert and update.
            if (sProdInc.Length < 1) return;
           
            sHtmlTxt = tcommon.ClearCommon(sHtmlTxt, true);
            // Each quote is stored as "^", so readers such as GetWebCol get "^" where the source
            // had "'".
            sHtmlTxt = sHtmlTxt.Replace("'", "^");

            string sQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                SqlConnection myConn_img = db.Open(sLoginID);
                db.Close(myConn_img);

                StringBuilder sbData = new StringBuilder();

                // The existence test and both branches are sent as one batch, so a single
                // ExecuteNonQuery covers both the new-row and the existing-row case.
                sbData.Append("if not exists(select Winc from [" + sDBO + "].[cgWebCol" + sMallKindID + "] where ProdInc = @ProdInc)");
                sbData.AppendLine();
                sbData.Append("begin");
                sbData.AppendLine();
                sbData.Append("insert [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                sbData.AppendLine();
                sbData.Append("(CustID, ServiceID, MallKind, MallID, ProdInc, HtmlTxt,");
                sbData.AppendLine();
                sbData.Append("CreateDate8, CreateDate, CreateOper,");
                sbData.AppendLine();
                sbData.Append("ModifyDate8, ModifyDate, ModifyOper)");
                sbData.AppendLine();
                sbData.Append("values");
                sbData.AppendLine();
                // ServiceID is stored as the literal 'MALL', and CustID takes the login ID bound
                // below.
                sbData.Append("(@CustID, 'MALL', @MallKind, @MallID, @ProdInc, @HtmlTxt,");
                sbData.AppendLine();
                // Style 112 formats the date as yyyymmdd for the eight-character date columns. On
                // insert, the create and modify columns are all filled from getdate(), with
                // operator 'webcol'.
                sbData.Append("convert(varchar,getdate(),112), getdate(), 'webcol',");
                sbData.AppendLine();
                sbData.Append("convert(varchar,getdate(),112), getdate(), 'webcol')");
                sbData.AppendLine();
                sbData.Append("end");
                sbData.AppendLine();
                sbData.Append("else");
                sbData.AppendLine();
                sbData.Append("begin");
                sbData.AppendLine();
                sbData.Append("update [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                sbData.AppendLine();               
                sbData.Append("set HtmlTxt = @HtmlTxt,");
                sbData.AppendLine();         
                sbData.Append("ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper='webcol'");
                sbData.AppendLine();
                // The update touches only HtmlTxt and the modify columns, so an existing row keeps
                // its creation stamps and other fields.
                sbData.Append("where ProdInc = @ProdInc");
                sbData.AppendLine();
                sbData.Append("end");
                sbData.AppendLine();
                
                sQuery = sbData.ToString().Trim();

                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sQuery;
                myComm.Parameters.AddWithValue("@CustID", sLoginID);
                myComm.Parameters.AddWithValue("@MallKind", sMallKind);
                myComm.Parameters.AddWithValue("@MallID", sMallID);
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc);
                myComm.Parameters.AddWithValue("@HtmlTxt", sHtmlTxt);
                myComm.ExecuteNonQuery();

                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string errmsg = sQuery;
                // The message shows at most the first 1000 characters of the query; HtmlTxt is a
                // parameter and so is not part of this text.
                if (sQuery.Length > 1000) errmsg = sQuery.Substring(0, 1000);

                msgbox.Infomation("오류발생 : 저장하기: / Query:" + errmsg + "/오류내용: " + ex.ToString(), "저장오류");
            }
        }
    }

}
