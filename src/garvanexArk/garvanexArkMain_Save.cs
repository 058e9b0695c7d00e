/*
 * Writes scraped option rows to the per-mall web-collection table of the logged-in center's
 * database. SaveMain resolves the login and mall-kind IDs and opens a connection for the center.
 * It then runs one parameterized batch that inserts a row keyed on ProdInc and DevTxt or, if one
 * exists, updates its URL, HTML and modify stamp. Some errors are returned as a code through
 * sErrCode; the rest are shown in a message box. SaveArkMain has an empty body.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace WelraLix.garvanexArk
{
    class garvanexArkMain_Save
    {

        #region "공용객체선언"

        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        garvanexArkMain_DataSE arkmain_datase = new garvanexArkMain_DataSE();
        garvanexArkMain_ProdCode arkmain_prodcode = new garvanexArkMain_ProdCode();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        #endregion

        #region "DB Save - 소싱리스트"


        /// <summary>
        /// An empty sProdInc saves nothing and returns with an empty sErrCode. sSaveKind is stored
        /// as the create and modify operator, e.g. "option" from the carters scraper.
        /// </summary>
        public void SaveMain(string sSaveKind, string sMallKind, string sMallID, string sProdInc,
                                string sDevTxt, string sDurl, string sHtmlTxt, out string sErrCode)
        {
            sErrCode = string.Empty;

            if (sProdInc.Length < 1)
            {
                return;
            }

            sHtmlTxt = tcommon.ClearCommon(sHtmlTxt, true);
            // Single quotes in the HTML text become '^' before storage.
            sHtmlTxt = sHtmlTxt.Replace("'", "^"); 
            string sSql = string.Empty;

            try
            {
                string sCenterID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // The table name is "cgWebCol" followed by this mall-kind ID, inside the schema
                // that GetDBO returns for the center, so each mall kind writes to its own table.
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection dbConn = db.Open(sCenterID);
                string sDBO = db.GetDBO(sCenterID);


                // This second connection is opened but never used; it is closed straight away.
                SqlConnection dbConn2 = db.Open(sCenterID);
                db.Close(dbConn2);

                #region "tbProdCol파일 저장"

                StringBuilder sbQuery = new StringBuilder();
                // The exists check and the insert or update run as one batch keyed on ProdInc and
                // DevTxt, so saving the same colour and size again updates the row instead of
                // adding another.
                sbQuery.Append("if not exists(select Winc from [" + sDBO + "].[cgWebCol" + sMallKindID + "] where ProdInc = @ProdInc and DevTxt=@DevTxt)");
                sbQuery.AppendLine();
                sbQuery.Append("begin");
                sbQuery.AppendLine();
                sbQuery.Append("insert [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                sbQuery.AppendLine();
                sbQuery.Append("(CustID, ServiceID, MallKind, MallID, ProdInc, DevTxt, Durl, HtmlTxt,");
                sbQuery.AppendLine();
                sbQuery.Append("CreateDate8, CreateDate, CreateOper,");
                sbQuery.AppendLine();
                sbQuery.Append("ModifyDate8, ModifyDate, ModifyOper)");
                sbQuery.AppendLine();
                sbQuery.Append("values");
                sbQuery.AppendLine();
                // ServiceID is stored as the literal 'MALL', and CustID is the login ID.
                sbQuery.Append("(@CustID, 'MALL', @MallKind, @MallID, @ProdInc, @DevTxt, @Durl, @HtmlTxt,");
                sbQuery.AppendLine();
                // Style 112 formats the date as yyyymmdd for the Date8 columns; on insert, the
                // create and modify stamps are the same.
                sbQuery.Append("convert(varchar,getdate(),112), getdate(), @SaveKind,");
                sbQuery.AppendLine();
                sbQuery.Append("convert(varchar,getdate(),112), getdate(), @SaveKind)");
                sbQuery.AppendLine();
                sbQuery.Append("end");
                sbQuery.AppendLine();
                sbQuery.Append("else");
                sbQuery.AppendLine();
                sbQuery.Append("begin");
                sbQuery.AppendLine();
                sbQuery.Append("update [" + sDBO + "].[cgWebCol" + sMallKindID + "]");
                sbQuery.AppendLine();
                // An update leaves CustID, MallKind, MallID and the create columns unchanged.
                sbQuery.Append("set Durl=@Durl, HtmlTxt = @HtmlTxt,");
                sbQuery.AppendLine();
                sbQuery.Append("ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@SaveKind");
                sbQuery.AppendLine();
                sbQuery.Append("where ProdInc = @ProdInc and DevTxt=@DevTxt");
                sbQuery.AppendLine();
                sbQuery.Append("end");
                sbQuery.AppendLine();

                sSql = sbQuery.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sSql;
                // Null arguments are stored as empty strings; sProdInc has no fallback because it
                // was already checked above.
                sqlComm.Parameters.AddWithValue("@CustID", sCenterID ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc);
                sqlComm.Parameters.AddWithValue("@DevTxt", sDevTxt ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@Durl", sDurl ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@HtmlTxt", sHtmlTxt ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@SaveKind", sSaveKind ?? string.Empty);
                sqlComm.ExecuteNonQuery();

                db.Close(dbConn);

                #endregion

            }
            catch (Exception ex)
            {
                string sMsg = ex.ToString();
                string sQuery = sSql;
                // Only the first 1000 characters of the query go into the error message.
                if (sSql.Length > 1000)
                {
                    sQuery = sSql.Substring(0, 1000);
                }

                // When the exception text, with spaces removed, contains "전송수준", the code "전송수준오류"
                // is returned with no dialog. Any other error opens a message box and leaves
                // sErrCode empty.
                if (sMsg.Replace(" ", string.Empty).IndexOf("전송수준") > -1)
                {
                    sErrCode = "전송수준오류";
                }
                else
                {
                    msgbox.Infomation("오류발생 : 저장하기: / Query:" + sQuery + "/오류내용: " + ex.ToString(), "저장오류");
                }
            }
        }


        public void SaveArkMain(string sMallKind, string sMallID, string sProdInc, string sPurlP,string sHtmlTxt)
        {
        }



        #endregion


    }
}
