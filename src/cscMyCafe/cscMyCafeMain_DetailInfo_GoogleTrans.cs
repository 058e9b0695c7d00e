/*
 * Wraps story text for Google's sectional translate widget. GetGoogleTrans first writes the script
 * tags. It then writes either the GTRANS format stored in cgCafeFormat with "[Story]" replaced by
 * the story, or a built-in table whose GtransSection div holds the story. For the widget to
 * attach, a stored format must use the GtransSection and GtransControl class names that the script
 * refers to.
 */
namespace WelraLix.cscMyCafe {

    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    internal class cscMyCafeMain_DetailInfo_GoogleTrans {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();

        /// <summary>
        /// Falls back to the built-in default layout when no GTRANS format is stored.
        /// </summary>
        public string GetGoogleTrans(string sStoryX) {
            this.login.GetLoginID();
            StringBuilder sb = new StringBuilder();
            string str = this.GetGoogleTransFormat();
            this.GetScriptGoogleTrans(ref sb);
            // The format is empty when there is no GTRANS row, when FormatTxt is blank, or when
            // the query failed. Every "[Story]" is replaced, and a format without that marker
            // leaves the story out.
            if (str.Length > 0) {
                str = str.Replace("[Story]", sStoryX);
                sb.Append(str);
            } else {
                this.GetDefaultGoogleTrans(ref sb, sStoryX);
            }
            return sb.ToString().Trim();
        }

        public string GetGoogleTransFormat() {
            string sQry = string.Empty;
            string str2 = string.Empty;
            int num = 0;
            try {
                string loginID = this.login.GetLoginID();
                this.login.GetServiceID();
                SqlConnection sqlConnection = this.db.Open(loginID);
                string sDBO = this.db.GetDBO(loginID);
                StringBuilder builder = new StringBuilder();
                // top 1 limits the result to one row, so the loop below keeps at most one value.
                builder.Append("select top 1 FormatTxt from [" + sDBO + "].cgCafeFormat");
                builder.Append(" where Fkind = 'GTRANS'");
                sQry = builder.ToString().Trim();
                SqlCommand command = new SqlCommand();
                command.Connection = sqlConnection;
                command.CommandType = CommandType.Text;
                command.CommandText = sQry;
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    num++;
                    string str6 = reader["FormatTxt"].ToString().Trim();
                    // A value that is blank after trimming counts as no format, so the default
                    // layout is used.
                    if (str6.Length > 0) {
                        str2 = str6;
                    }
                }
                reader.Close();
                this.db.Close(sqlConnection);
            } catch (Exception ex) {
                this.msgbox.Error("구글번역기 포맷 불러오기:" + sQry, ex, true);
            }
            return str2;
        }

        /// <summary>
        /// Appends a one-cell table to sb whose GtransSection div holds the story, with an empty
        /// GtransControl div before it where the widget places its button.
        /// </summary>
        private void GetDefaultGoogleTrans(ref StringBuilder sb, string sStoryX) {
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
            sb.Append(" <div class='GtransSection' lang='es' style='maring-top:0px; margin-bottom:10px; font-family: Arial,Helvetica,sans-serif,돋움; font-size:12px; line-height:18px; letter-spacing:0.5px; color:#636364;'>");
            sb.AppendLine();
            sb.Append(" <div class='GtransControl' style='maring-top:0px; margin-bottom:10px;'></div>");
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
        /// Appends an inline script that defines googleSectionalElementInit, which creates the
        /// SectionalElement for the two class names, and then the two script loads from the
        /// translate service.
        /// </summary>
        private void GetScriptGoogleTrans(ref StringBuilder sb) {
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
            sb.Append("<script type='text/javascript' src='http://translate.google.com/translate_a/element.js?cb=googleTranslateElementInit'></script>");
            sb.AppendLine();
            // This load names googleSectionalElementInit as its callback, and &amp; in the
            // attribute is read by the browser as "&".
            sb.Append("<script src='http://translate.google.com/translate_a/element.js?cb=googleSectionalElementInit&amp;ug=section&amp;hl=ko'></script>");
            sb.AppendLine();
        }
    }
}
