using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

namespace WelraLix.cscWebCol
{
    /// <summary>
    /// The web-collection columns DevTxt (the option) and Durl (its page) read off a collected
    /// product page.
    /// </summary>
    class cscWebCol
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscWebColSave webcolsave = new cscWebColSave();

        /// <summary>
        /// Each option of the page whose value is a page address (&lt;option value="…/item?c=red"&gt;Red&lt;/option&gt;)
        /// is saved as an "option" row of the product: DevTxt the option text, Durl the address
        /// made whole against the product's own address (PurlD of cgProdMain). Options without
        /// text or without an address are left out. sErr is the last save's error.
        /// </summary>
        public void SaveDevTxtDurl(string sMallKind, string sMallID, string sProdInc, string sHtml, out string sErr)
        {
            sErr = string.Empty;

            Uri uriProd = null;
            Uri.TryCreate(GetPurl(sMallKind, sMallID, sProdInc), UriKind.Absolute, out uriProd);

            string sPattern = "<option\\b[^>]*?\\bvalue\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))[^>]*>(.*?)</option>";
            foreach (Match m in Regex.Matches(sHtml ?? string.Empty, sPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string sValue = WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value).Trim();
                string sDevTxt = WebUtility.HtmlDecode(Regex.Replace(m.Groups[4].Value, "<[^>]*>", string.Empty)).Trim();

                Uri uriOpt = null;
                if (uriProd != null)
                {
                    Uri.TryCreate(uriProd, sValue, out uriOpt);
                }
                else
                {
                    Uri.TryCreate(sValue, UriKind.Absolute, out uriOpt);
                }

                if (sDevTxt.Length < 1 || sValue.Length < 1 || uriOpt == null || uriOpt.Scheme.StartsWith("http") == false)
                {
                    continue;
                }
                // An option value such as "12" or "red" names no page of its own.
                if (sValue.IndexOf("/") < 0 && sValue.IndexOf("?") < 0)
                {
                    continue;
                }

                string sErrSave = string.Empty;
                webcolsave.SaveMain("option", sMallKind, sMallID, sProdInc, sDevTxt, uriOpt.AbsoluteUri, string.Empty, out sErrSave);
                if (sErrSave.Length > 0)
                {
                    sErr = sErrSave;
                }
            }
        }

        /// <summary>
        /// The product's own address (PurlD of cgProdMain + mall suffix); "" when there is none.
        /// </summary>
        private string GetPurl(string sMallKind, string sMallID, string sProdInc)
        {
            string sPurl = string.Empty;
            if (sProdInc.Length < 1)
            {
                return sPurl;
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select PurlD from [" + sDBO + "].cgProdMain" + sMallKindID + " where ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sPurl = rdr["PurlD"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("웹수집 상품경로 가져오기:Query:" + sqlString, ex, true);
            }

            return sPurl;
        }
    }
}
