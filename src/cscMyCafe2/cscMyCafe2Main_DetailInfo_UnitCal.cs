/*
 * Builds a unit-converter block for the product description. GetUnitCal reads the stored UNITCAL
 * format from the customer's cgCafeFormat table. Only when a format exists does it output the
 * conversion script followed by that format, with "[Purl]" replaced by the product URL; otherwise
 * it outputs nothing. The script's four functions convert inches to and from centimetres and
 * pounds to and from kilograms, writing into inputs with ids inch, cm, pound and kg.
 */
using System;
using System.Text;
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DetailInfo_UnitCal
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
        /// An empty result, as when no format is stored or the query fails, is still appended by
        /// GetDetailInfo, followed by a line break.
        /// </summary>
        public string GetUnitCal(string sPurl)
        {
            string sCustID = login.GetLoginID();
            
            StringBuilder sb = new StringBuilder();
            string sFormat = GetUnitCalFormat();
            if(sFormat.Length > 0)
            {
                GetScriptUnitCal(ref sb);
                // Every "[Purl]" is replaced with the URL as given, without encoding.
                sFormat = sFormat.Replace("[Purl]", sPurl);
                sb.Append(sFormat);
            }
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Runs the same query shape as the Google Translate format, but for Fkind 'UNITCAL'.
        /// Returns the trimmed text of at most one row, or an empty string when there is none or
        /// after an exception is reported through msgbox.Error.
        /// </summary>
        public string GetUnitCalFormat()
        {
            string sSql = string.Empty;
            string rtnResult = string.Empty;
            int iR = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sServiceID2 = sServiceID;
                if (sServiceID.Equals("0")) { sServiceID2 = "100"; }

                // A connection is opened per call for the login, and the schema from db.GetDBO is
                // put in brackets into the query text.
                System.Data.SqlClient.SqlConnection dbCon = db.Open(sCustID);

                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQry = new StringBuilder();
                sbQry.Append("select top 1 FormatTxt from [" + sDBO + "].cgCafeFormat");
                sbQry.Append(" where Fkind = 'UNITCAL'");
                sSql = sbQry.ToString().Trim();

                System.Data.SqlClient.SqlCommand dbCmd = new System.Data.SqlClient.SqlCommand();
                dbCmd.Connection = dbCon;
                dbCmd.CommandType = System.Data.CommandType.Text;
                dbCmd.CommandText = sSql;

                System.Data.SqlClient.SqlDataReader dr = dbCmd.ExecuteReader();

                while (dr.Read())
                {
                    iR++;

                    string sRU2 = dr["FormatTxt"].ToString().Trim();

                    if (sRU2.Length > 0)
                    {
                        rtnResult = sRU2;
                    }
                }
                dr.Close();

                db.Close(dbCon);
            }
            catch (Exception e)
            {
                msgbox.Error("단위 환산기 포맷 불러오기:" + sSql, e, true);
            }

            return rtnResult;
        }
        /// <summary>
        /// Builds a fixed table with four text inputs whose ids (inch, cm, pound, kg) and onKeyUp
        /// handlers (InchCm, CmInch, PoundKg, KgPound) pair with the functions in GetScriptUnitCal.
        /// Renaming an id or a handler on one side breaks the converter.
        /// </summary>
        private void GetDefaultUnitCal(ref StringBuilder sb)
        {
            sb.Append("<!--UnitCalTable--><center>");
            sb.Append("<table cellpadding=1 cellspacing=1 width=900px border=0"
               + " style='table-layout:fixed;font-size:9pt' align=center>");
            sb.AppendLine();
            sb.Append(" <tbody>");
            sb.AppendLine();
            sb.Append(" <tr><td width=35%></td><td colspan=5><strong>단위 환산기</strong></td><td width=35%></td></tr>");
            sb.AppendLine();
            sb.Append(" <tr><td></td><td colspan=5>치수를 입력하시면 단위가 자동으로 환산 됩니다.</td><td></td></tr>");
            sb.AppendLine();

            sb.Append(" <tr align=center>");
            sb.AppendLine();
            sb.Append(" <td></td>");
            sb.AppendLine();
            sb.Append(" <td><input id='inch' class='mcUnitCalInput' onKeyUp='InchCm(this.value)'"
               + " type='text' value='' size=6/></td>");
            sb.AppendLine();
            sb.Append(" <td nowrap>인치(<strong>inch</strong>) </td><td>&nbsp;=&nbsp;</td>");
            sb.AppendLine();
            sb.Append(" <td><input id='cm' class='mcUnitCalInput' onKeyUp='CmInch(this.value)'"
               + " type='text' value='' size=6/></td>");
            sb.AppendLine();
            sb.Append(" <td nowrap>센티미터(<strong>cm</strong>)</td> <td></td></tr>");
            sb.AppendLine();

            sb.Append(" <tr align=center>");
            sb.AppendLine();
            sb.Append(" <td></td>");
            sb.AppendLine();
            sb.Append(" <td><input id='pound' class='mcUnitCalInput' onKeyUp='PoundKg(this.value)'"
               + " type='text' value='' size=6/></td>");
            sb.AppendLine();
            sb.Append(" <td nowrap>파운드(<strong>lb</strong>) </td><td>&nbsp;=&nbsp;</td>");
            sb.AppendLine();
            sb.Append(" <td><input id='kg' class='mcUnitCalInput' onKeyUp='KgPound(this.value)'"
               + " type='text' value='' size=6/></td>");
            sb.AppendLine();
            sb.Append(" <td nowrap>킬로그램(<strong>kg</strong>)</td><td></td>");
            sb.AppendLine();
            sb.Append(" </tr>");
            sb.AppendLine();
            sb.Append(" </tbody>");
            sb.AppendLine();
            sb.Append(" </table><br><br>");
            sb.AppendLine();
        }

        /// <summary>
        /// Emits four JavaScript functions, and each writes the converted value, rounded with
        /// toFixed(2), into the opposite input. An empty input is falsy in the outer if, so the
        /// other field is left unchanged. Non-numeric text parses to NaN and shows "NaN".
        /// </summary>
        private void GetScriptUnitCal(ref StringBuilder sb)
        {
            sb.Append("<script type='text/javascript'>");
            sb.AppendLine();

            sb.Append(" function CmInch(num) {");
            sb.AppendLine();
            sb.Append("     var num = num;");
            sb.AppendLine();
            sb.Append("     if (num) {");
            sb.AppendLine();
            sb.Append("     if(num != ''){");
            sb.AppendLine();
            // Centimetres to inches divides by 2.54, so 10 cm gives 3.937..., shown as "3.94".
            sb.Append("     var inch = parseFloat(num)/2.54;");
            sb.AppendLine();
            sb.Append("     document.getElementById('inch').value = inch.toFixed(2); sb.AppendLine();");
            sb.AppendLine();
            sb.Append("     }else{");
            sb.AppendLine();
            sb.Append("         document.getElementById('inch').value = 0;");
            sb.AppendLine();
            sb.Append("         }");
            sb.AppendLine();
            sb.Append("     }");
            sb.AppendLine();
            sb.Append(" }");
            sb.AppendLine();
            sb.AppendLine();

            sb.Append(" function InchCm(num) {");
            sb.AppendLine();
            sb.Append("     var num = num;");
            sb.AppendLine();
            sb.Append("     if (num) {");
            sb.AppendLine();
            sb.Append("     if (num != ''){");
            sb.AppendLine();
            // Inches to centimetres multiplies by 2.54, so 10 inches gives "25.40".
            sb.Append("     var cm = parseFloat(num)*2.54;");
            sb.AppendLine();
            sb.Append("     document.getElementById('cm').value = cm.toFixed(2); sb.AppendLine();");
            sb.AppendLine();
            sb.Append("     }else{");
            sb.AppendLine();
            sb.Append("         document.getElementById('cm').value = 0;");
            sb.AppendLine();
            sb.Append("         }");
            sb.AppendLine();
            sb.Append("     }");
            sb.AppendLine();
            sb.Append(" }");
            sb.AppendLine();
            sb.Append(" ");
            sb.AppendLine();//kg - pound 에 대한 환산
            sb.Append(" function PoundKg(num) {");
            sb.AppendLine();
            sb.Append("     var num = num;");
            sb.AppendLine();
            sb.Append("     if (num) {");
            sb.AppendLine();
            sb.Append("     if (num != ''){");
            sb.AppendLine();
            // Pounds to kilograms divides by 2.204623, so 10 lb gives 4.5359..., shown as "4.54".
            sb.Append("     var kg = parseFloat(num)/2.204623;");
            sb.AppendLine();
            sb.Append("     document.getElementById('kg').value = kg.toFixed(2); sb.AppendLine();");
            sb.AppendLine();
            sb.Append("     }else{");
            sb.AppendLine();
            sb.Append("         document.getElementById('kg').value = 0;");
            sb.AppendLine();
            sb.Append("         }");
            sb.AppendLine();
            sb.Append("     }");
            sb.AppendLine();
            sb.Append(" }");
            sb.AppendLine();
            sb.AppendLine();

            sb.Append(" function KgPound(num) {");
            sb.AppendLine();
            sb.Append("     var num = num;");
            sb.AppendLine();
            sb.Append("     if (num) {");
            sb.AppendLine();
            sb.Append("     if (num != ''){");
            sb.AppendLine();
            // Kilograms to pounds multiplies by 2.204623, so 2 kg gives 4.409246, shown as "4.41".
            sb.Append("     var pound = parseFloat(num)*2.204623;");
            sb.AppendLine();
            sb.Append("     document.getElementById('pound').value = pound.toFixed(2); sb.AppendLine();");
            sb.AppendLine();
            sb.Append("     }else{");
            sb.AppendLine();
            sb.Append("         document.getElementById('pound').value = 0;");
            sb.AppendLine();
            sb.Append("         }");
            sb.AppendLine();
            sb.Append("     }");
            sb.AppendLine();
            sb.Append(" }");
            sb.AppendLine();
            sb.Append(" </script>");
            sb.AppendLine();
        }
    }
}
