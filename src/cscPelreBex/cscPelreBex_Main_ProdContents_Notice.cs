/*
 * Adds notice content around or after a product description. GetContentNoticeMain wraps the
 * content in top and bottom notice images chosen from the login ID and mall ID.
 * GetContentWithNotice appends text taken from the first row of the login's configuration table.
 * The cell builder calls the first on its finished content, and the description builder calls the
 * second after converting breaks to <p>.
 */
using System;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using System.Data.SqlClient;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdContents_Notice
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void GetContentNoticeMain(string sMallKind, string sMallID, ref string sFullDesc)
        {
            string sLoginID = login.GetLoginID();

            string sSql = string.Empty;
            string sNoticeTop = "";
            string sNoticeBottom = "";

            bool bYesNotice = false;

            // For these login prefixes, the image pair depends on whether the mall ID starts with
            // one of the two listed prefixes; other logins fall through to the next check.
            if (sLoginID.StartsWith("custfoxtrot") || sLoginID.StartsWith("custgolf10"))
            {
                if (sMallID.StartsWith("aliweb") || sMallID.StartsWith("aliwus"))
                {
                    sNoticeTop = "http://203.0.113.10/TreeNH_custfoxtrot/00Notice/NoticeTop_Aliexpress.jpg";
                    sNoticeBottom = "http://203.0.113.10/TreeNH_custfoxtrot/00Notice/NoticeBottom_Aliexpress.jpg";
                }
                else
                {
                    sNoticeTop = "http://203.0.113.10/TreeNH_custfoxtrot/00Notice/NoticeTop_Common.jpg";
                    sNoticeBottom = "http://203.0.113.10/TreeNH_custfoxtrot/00Notice/NoticeBottom_Common.jpg";
                }

                bYesNotice = true;
            }
            
            if (sLoginID.StartsWith("custecho"))
            {
                sNoticeTop = "http://gi.esmplus.com/custecho01/NHMARKET/BKTOP.jpg";
                sNoticeBottom = "http://gi.esmplus.com/custecho01/NHMARKET/BKBOTTOM.jpg";

                bYesNotice = true;
            }
            
            // Logins matching neither rule get the content back unchanged.
            if (bYesNotice == false)
            {
                return;
            }
            
            System.Text.StringBuilder sbFullDesc = new System.Text.StringBuilder();
            // Each image is added only when its URL is non-empty and does not contain the fixed
            // address text tested here, so either side can be left out on its own.
            if (sNoticeTop.IndexOf("100.100.100.100") < 0 && sNoticeTop.Length > 0)
            {
                sbFullDesc.Append("<br><center><img src='" + sNoticeTop + "'></center><br><br>");
            }

            sbFullDesc.Append(sFullDesc);

            if (sNoticeBottom.IndexOf("100.100.100.100") < 0 && sNoticeBottom.Length > 0)
            {
                sbFullDesc.Append("<br><br><center><img src='" + sNoticeBottom + "'></center><br>");
            }

            // The ref string is replaced only here, after the top image, the original content and
            // the bottom image are joined in that order.
            sFullDesc = sbFullDesc.ToString();
        }

        /// <summary>
        /// Appends nothing unless the first configuration row, ordered by Cinc, contains a [Notice]
        /// section with non-empty text. In that case the marker &lt;--NHNotice--&gt; and that text
        /// follow the content.
        /// </summary>
        public void GetContentWithNotice(string sMallKind, string sMallID, string sProdInc, ref string sProdContents)
        {
            string sSql = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            
            try
            {
                string sLoginID = login.GetLoginID();
                string sWebCompanyKind = login.GetServiceID();
                string sWmall = login.GetMDID();

                SqlConnection cnn = db.Open(sLoginID);
                string sLoginDBName = db.GetDBO(sLoginID);

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.AppendLine("select top 1 ConfigTxt");
                sbSql.AppendLine(" from [" + sLoginDBName + "].cgNHConfig");
                sbSql.AppendLine(" order by Cinc");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSql;
                SqlDataReader Rs = cmd.ExecuteReader();

                // The query returns at most one row, so the loop body runs at most once and break
                // simply skips the append.
                while (Rs.Read())
                {
                    string sConfigTxt = Rs["ConfigTxt"].ToString().Trim();

                    if (sConfigTxt.IndexOf("[Notice]") < 0)
                    {
                        break;
                    }

                    string sNoticeInfo = tcommon.StartEnd(sConfigTxt, "[Notice]", "[/Notice]");

                    if (sNoticeInfo.Length < 1)
                    {
                        break;
                    }

                    System.Text.StringBuilder sbProdContents = new System.Text.StringBuilder();
                    sbProdContents.Append(sProdContents);
                    sbProdContents.Append("<--NHNotice-->");
                    sbProdContents.Append(sNoticeInfo);
                    sProdContents = sbProdContents.ToString();
                }

                Rs.Close();
                db.Close(cnn);
            }
            catch (Exception f)
            {
                // On any failure the error and the query are shown in a message box, and if it
                // happens before the append, the content stays as passed.
                msgbox.Infomation("cgNHConfig 값 검색하기:" + sSql + ":" + f.ToString(), "실행오류");
            }
        }
    }
}
