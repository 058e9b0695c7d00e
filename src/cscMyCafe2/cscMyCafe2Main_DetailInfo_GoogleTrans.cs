/*
 * Produces Google Translate markup for a product story: the translate script tags, followed by
 * either the stored GTRANS format with "[Story]" replaced or a built-in layout. Each call to
 * GetGoogleTrans first runs GetGoogleTransFormat, which makes one database query. An empty result,
 * whether from no row, an empty FormatTxt or a failed query, selects the built-in layout. That
 * layout uses the GtransSection and GtransControl class names that the emitted init function
 * targets.
 */
using System;
using System.Text;
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DetailInfo_GoogleTrans
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscCommon.cscMallID mallid
           = new WelraLix.cscCommon.cscMallID();
        private WelraLix.cscCommon.cscMsgBox msgbox
           = new WelraLix.cscCommon.cscMsgBox();
        private WelraLix.cscDB.cscDB db
            = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// Returns the script tags plus the GTRANS format with "[Story]" replaced by the story.
        /// When no format exists, it falls back to the built-in default layout.
        /// </summary>
        public string GetGoogleTrans(string sStoryX)
        {
            string sCustID = login.GetLoginID();

            StringBuilder sb = new StringBuilder();
            string sFormat = GetGoogleTransFormat();
            // The script tags are written before the content in both branches.
            GetScriptGoogleTrans(ref sb);
            if(sFormat.Length > 0)
            {
                // Every "[Story]" token is replaced, and a stored format without the token yields
                // markup that omits the story.
                sFormat = sFormat.Replace("[Story]", sStoryX);
                sb.Append(sFormat);
            }
            else
            {
                GetDefaultGoogleTrans(ref sb, sStoryX);
            }
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Reads the trimmed FormatTxt of at most one row (top 1) whose Fkind is 'GTRANS', from the
        /// schema that db.GetDBO returns for the login. Returns an empty string when nothing is
        /// found or the query fails.
        /// </summary>
        public string GetGoogleTransFormat()
        {
            string sSql = string.Empty;
            string rtnResult = string.Empty;
            int iR = 0;
            System.Data.SqlClient.SqlConnection dbCon = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sServiceID2 = sServiceID;
                if (sServiceID.Equals("0")) { sServiceID2 = "100"; }

                dbCon = db.Open(sCustID);

                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQry = new StringBuilder();
                // The schema name is placed inside square brackets in the query text rather than
                // passed as a parameter.
                sbQry.Append("select top 1 FormatTxt from [" + sDBO + "].cgCafeFormat");
                sbQry.Append(" where Fkind = 'GTRANS'");
                sSql = sbQry.ToString().Trim();

                System.Data.SqlClient.SqlCommand dbCmd = new System.Data.SqlClient.SqlCommand();
                dbCmd.Connection = dbCon;
                dbCmd.CommandType = System.Data.CommandType.Text;
                dbCmd.CommandText = sSql;

                dr = dbCmd.ExecuteReader();

                while (dr.Read())
                {
                    iR++;

                    string sRU2 = dr["FormatTxt"].ToString().Trim();

                    if (sRU2.Length > 0)
                    {
                        rtnResult = sRU2;
                    }
                }
                // The reader and the connection are closed in the finally block.
            }
            catch (Exception e)
            {
                // The error is reported through msgbox.Error together with the SQL text. The empty
                // result then makes GetGoogleTrans use the built-in layout.
                msgbox.Error("구글번역기 포맷 불러오기:" + sSql, e, true);
            }
            finally
            {
                // The reader is closed before its connection, on both the success and the failure
                // path.
                if (dr != null) { dr.Close(); }

                if (dbCon != null) { db.Close(dbCon); }
            }

            return rtnResult;
        }

        /// <summary>
        /// The story sits inside the div with class GtransSection, with an empty GtransControl div
        /// before it. These class names must match sectionalNodeClassName and controlNodeClassName
        /// in GetScriptGoogleTrans. The section carries lang='es' as its language attribute.
        /// </summary>
        private void GetDefaultGoogleTrans(ref StringBuilder sb, string sStoryX)
        {
            sb.Append("<table>");
            sb.AppendLine();

            sb.Append("<tbody>");
            sb.AppendLine();
            sb.Append(" <tr>");
            sb.AppendLine();
            sb.Append(" <td>");
            sb.AppendLine();
            sb.Append(" <img src='GoogleLogo.gif' alt='구글번역'>");
            sb.AppendLine();

            sb.Append(" 아래 [번역] 버튼을 클릭해 주세요.<br>");
            sb.AppendLine();

            sb.Append(" <div class='GtransSection' lang='es' "
               + "style='maring-top:0px; margin-bottom:10px; "
               + "font-family: Arial,Helvetica,sans-serif,돋움; font-size:12px; "
               + "line-height:18px; letter-spacing:0.5px; color:#636364;'>");
            sb.AppendLine();
            sb.Append(" <div class='GtransControl' "
               + "style='maring-top:0px; margin-bottom:10px;'></div>");
            sb.AppendLine();
            sb.Append(sStoryX);
            sb.AppendLine();
            sb.Append(" ");
            sb.AppendLine();
            sb.Append(" </div>");
            sb.AppendLine();
            sb.Append(" </td>");
            sb.AppendLine();
            sb.Append(" </tr>");
            sb.AppendLine();
            sb.Append("</tbody>");
            sb.AppendLine();
            sb.Append("</table>");
            sb.AppendLine();
        }

        /// <summary>
        /// Defines googleSectionalElementInit, which creates a SectionalElement over the
        /// GtransSection nodes, and then loads element.js twice. The second URL passes that
        /// function as its cb callback, and the &amp;amp; entities in the attribute decode to plain
        /// &amp; in the URL.
        /// </summary>
        private void GetScriptGoogleTrans(ref StringBuilder sb)
        {
            sb.Append("<script type='text/javascript'>");
            sb.AppendLine();

            sb.Append(" function googleSectionalElementInit() {");
            sb.AppendLine();
            sb.Append("     new google.translate.SectionalElement({");
            sb.AppendLine();
            sb.Append("     sectionalNodeClassName: 'GtransSection',");
            sb.AppendLine();
            sb.Append("             controlNodeClassName: 'GtransControl',");
            sb.AppendLine();
            sb.Append(" background: '#78E7FF'");
            sb.AppendLine();
            sb.Append(" }, 'google_sectional_element');");
            sb.AppendLine();
            sb.Append("}");
            sb.AppendLine();
            sb.Append("</script>");
            sb.AppendLine();

            sb.Append("<script type='text/javascript' "
               + "src='http://translate.google.com/translate_a/element.js?"
               + "cb=googleTranslateElementInit'></script>");
            sb.AppendLine();
            sb.Append("<script src='http://translate.google.com/translate_a/element.js?"
               + "cb=googleSectionalElementInit&amp;ug=section&amp;hl=ko'></script>");
            sb.AppendLine();
        }
    }
}
