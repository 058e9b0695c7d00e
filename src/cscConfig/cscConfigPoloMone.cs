/*
 * Reads an admin-wide URL template and the current login's own template from csPoloMone in the
 * cosmos database, picks the one that applies, publishes it in cscVariPoloMone.gsMoneUrl, and
 * saves the login's template. SetPoloMone calls GetMoneUrl and shows both URLs with a timestamp
 * line. SaveMoneUrlCust checks incoming text for the same 세팅 marker that line contains. Each query
 * opens its own connection and reports errors by message box instead of throwing, leaving empty
 * text.
 */
namespace WelraLix.cscConfig
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscVari;
    using WelraLix.cscTakeCommon;

    class cscConfigPoloMone
    {
        cscDate date = new cscDate();

        cscDB db = new cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscTakeCommon tcommon = new cscTakeCommon();

        /// <summary>
        /// 폴로 화면에 출력하기
        /// </summary>
        /// <param name="richMoneUrl"></param>
        public void SetPoloMone(System.Windows.Forms.RichTextBox richMoneUrlAdmin, System.Windows.Forms.RichTextBox richMoneUrlCust, System.Windows.Forms.Label lblMode)
        {
            string sMoneUrlAdmin = string.Empty;
            string sMoneUrlCust = string.Empty;
            string sMode = string.Empty;
            // 모네 Url 가져오기
            GetMoneUrl(out sMoneUrlAdmin, out sMoneUrlCust, out sMode);
            // sMode is "CUST" or "ADMIN", as chosen by GetMoneUrl.
            lblMode.Text = "적용모드 : " + sMode;

            string sTimeTxt = date.GetNow();
            // Both boxes get the same timestamp after a blank line. Because "세팅시간" contains the 세팅
            // marker, saving this text back sends it through StartEnd in SaveMoneUrlCust.
            richMoneUrlCust.Text = sMoneUrlCust + "\n\n" + "세팅시간:" + sTimeTxt;
            richMoneUrlAdmin.Text = sMoneUrlAdmin + "\n\n" + "세팅시간:" + sTimeTxt;
        }

        /// <summary>
        /// 폴로 Url 가져오기
        /// </summary>
        /// <param name="sMoneUrlAdmin"></param>
        /// <param name="sMoneUrlCust"></param>
        /// <param name="sMode"></param>
        /// <returns></returns>
        public string GetMoneUrl(out string sMoneUrlAdmin, out string sMoneUrlCust, out string sMode)
        {
            //관리자 경로
            sMoneUrlAdmin = this.GetMoneUrlAdmin();
            //고객사 경로
            sMoneUrlCust = this.GetMoneUrlCust();

            // The customer template wins only if it is non-empty and contains the placeholder
            // @pid. For example "…?id=@pid" stays CUST, while "" or a URL without @pid falls back
            // to the admin value with mode ADMIN.
            string sMoneUrlTemp = sMoneUrlCust;
            //고객사에 없으면 관리자로 대체
            sMode = "CUST";
            if (sMoneUrlCust.Length < 1 || sMoneUrlCust.IndexOf("@pid") < 0)
            {
                sMoneUrlTemp = sMoneUrlAdmin;
                sMode = "ADMIN";
            }

            // Every GetMoneUrl call, including the one from SetPoloMone, overwrites this global
            // with the chosen template, which is also the return value.
            cscVariPoloMone.gsMoneUrl = sMoneUrlTemp;

            return sMoneUrlTemp;
        }

        /// <summary>
        /// 폴로 Url 저장하기(고객사)
        /// </summary>
        public string SaveMoneUrlCust(string sMoneUrl)
        {
            // When the marker is found, "(^^*)" is prefixed to the value, which is then passed to
            // StartEnd with "(^^*)" and "세팅" as bounds before saving.
            if (sMoneUrl.IndexOf("세팅") > -1)
            {
                sMoneUrl = tcommon.StartEnd("(^^*)" + sMoneUrl, "(^^*)", "세팅");
            }

            //리턴 메시지
            string strRes = string.Empty;

            //query용
            string strSql = string.Empty;
            try
            {
                //로그인 정보
                string sLoginID = login.GetLoginID();

                // The table is in the fixed cosmos database rather than the login's own, and the
                // row is keyed by the login ID.
                System.Data.SqlClient.SqlConnection cnn = db.Open("cosmos");
                string sDBO = db.GetDBO("cosmos");
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                // Upsert: inserts a row for the login if none exists, otherwise updates its URL
                // and modify fields. Both operator columns get the literal 'mdid', and
                // convert(...,112) writes the date as yyyymmdd.
                sbSql.Append("if not exists(select Pinc from [" + sDBO + "].csPoloMone where CustID=@LoginID)");
                sbSql.Append(" begin");
                sbSql.Append(" insert [" + sDBO + "].csPoloMone");
                sbSql.Append(" (CustID, MoneUrl, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sbSql.Append(" values");
                sbSql.Append(" (@LoginID, @MoneUrl, convert(varchar,getdate(),112), getdate(),'mdid', convert(varchar,getdate(),112), getdate(),'mdid')");
                sbSql.Append(" end");
                sbSql.Append(" else");
                sbSql.Append(" begin");
                sbSql.Append(" update [" + sDBO + "].csPoloMone");
                sbSql.Append(" set MoneUrl = @MoneUrl,");
                sbSql.Append(" ModifyDate8=convert(varchar,getdate(),112),ModifyDate=getdate(),ModifyOper='mdid'");
                sbSql.Append(" where CustID = @LoginID");
                sbSql.Append(" end");
                strSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@LoginID", sLoginID ?? string.Empty);
                Cmd.Parameters.AddWithValue("@MoneUrl", sMoneUrl ?? string.Empty);

                Cmd.ExecuteNonQuery();
                db.Close(cnn);
            }
            catch (Exception ex)
            {
                msgbox.Error("폴로경로(고객사) 저장하기:" + strSql, ex, true);
            }

            return strRes;
        }

        /// <summary>
        /// 폴로 Url 가져오기(관리자)
        /// </summary>
        /// <returns></returns>
        private string GetMoneUrlAdmin()
        {
            //리턴메시지
            string strRes = string.Empty;

            //query용
            string strSql = string.Empty;

            int iCnt = 0;
            try
            {
                System.Data.SqlClient.SqlConnection cnn = db.Open("cosmos");
                string sDBO = db.GetDBO("cosmos");
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // The admin template is stored under CustID '00admin' in the same table as
                // customer rows.
                sbSql.Append("select top 1 MoneUrl from [" + sDBO + "].csPoloMone where CustID='00admin'");
                strSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                System.Data.SqlClient.SqlDataReader dr1 = Cmd.ExecuteReader();
                // Because of top 1 the loop runs at most once. With no row, strRes stays empty,
                // which GetMoneUrl treats as a missing template.
                while (dr1.Read())
                {
                    iCnt = iCnt + 1;
                    strRes = dr1["MoneUrl"].ToString().Trim();
                }
                dr1.Close();
                db.Close(cnn);
            }
            catch (Exception ex)
            {
                msgbox.Error("폴로경로(관리자) 가져오기:" + strSql, ex, true);
            }

            return strRes;
        }


        /// <summary>
        /// 폴로 Url 가져오기(고객사)
        /// </summary>
        /// <returns></returns>
        private string GetMoneUrlCust()
        {
            //리턴메시지
            string strRes = string.Empty;

            //query용
            string strSql = string.Empty;

            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection cnn = db.Open("cosmos");
                string sDBO = db.GetDBO("cosmos");
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                // Same table and column as the admin lookup, keyed by the caller's login ID
                // instead of '00admin'.
                sbSql.Append("select top 1 MoneUrl from [" + sDBO + "].csPoloMone where CustID=@LoginID");

                strSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@LoginID", sLoginID ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr1 = Cmd.ExecuteReader();
                while (dr1.Read())
                {
                    iCnt = iCnt + 1;
                    strRes = dr1["MoneUrl"].ToString().Trim();
                }
                dr1.Close();

                db.Close(cnn);

            }
            catch (Exception ex)
            {
                // After an error the method returns empty, so GetMoneUrl falls back to the admin
                // template.
                msgbox.Error("폴로경로(고객사) 가져오기:" + strSql, ex, true);
            }

            return strRes;
        }

    }
}
