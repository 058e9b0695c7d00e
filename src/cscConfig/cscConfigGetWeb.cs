/*
 * Fills a ListView with mall kind and mall ID rows read from the login's cgQueryMall table,
 * filtered by kind and an optional ID keyword. Each row is numbered from a counter the caller
 * passes by reference. cscGetWebSetting.GetWebYes then decides the fourth column and whether the
 * row is tinted LightCyan.
 */
namespace WelraLix.cscConfig
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing;

    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscGetWeb;


    class cscConfigGetWeb
    {
        cscDB db = new cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscGetWebSetting getwebsetting = new cscGetWebSetting();

        /// <summary>
        /// iCnt is passed by ref, so numbering continues from the caller's value and the caller
        /// sees the final count. Items are appended; the list is not cleared here.
        /// </summary>
        public void DisplayMain(string sMallKind, TextBox txtKeyword, ListView lvwMain, ref int iCnt)
        {
            string strSql = string.Empty;

            try
            {
                //2012-05-23 get master id
                string sLoginID = login.GetLoginID();

                string sKeyword = txtKeyword.Text.ToString().Trim();
                System.Data.SqlClient.SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.Append(" select MallKind, MallID from [" + sDBO + "].cgQueryMall");
                
                // Passing 'all' makes the condition compare MallKind with itself, so every row
                // with a non-null kind matches. Any other value keeps only rows of that kind.
                sbSql.Append(" where Mallkind = case when @MallKind='all' then MallKind else @MallKind end ");

                // The keyword clause is added only when the trimmed keyword is non-empty. Its
                // leading "and" relies on the trailing space of the where line.
                if (sKeyword.Length > 0)
                {
                    sbSql.Append("and MallID like '%' + @Keyword + '%'");
                }

                sbSql.Append(" order by MallKind, MallID");

                strSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Cmd.Parameters.AddWithValue("@Keyword", sKeyword);

                System.Data.SqlClient.SqlDataReader dr1 = Cmd.ExecuteReader();

                while (dr1.Read())
                {
                    iCnt = iCnt + 1;
                    string sMallKindT = dr1["MallKind"].ToString();
                    string sMallIDT = dr1["MallID"].ToString();
                    ListViewItem lvw1 = lvwMain.Items.Add(iCnt.ToString());
                    lvw1.SubItems.Add(sMallKindT);
                    lvw1.SubItems.Add(sMallIDT);

                    string sYesWebGet = "X";
                    string sSubPath = string.Empty;

                    // Only the boolean result is used, and the third argument is empty. The
                    // sub-path returned through out is discarded.
                    if(this.getwebsetting.GetWebYes(sMallKindT, sMallIDT, string.Empty, out sSubPath))
                    {
                        sYesWebGet = "●";
                        lvw1.BackColor = Color.LightCyan;
                    }
                    lvw1.SubItems.Add(sYesWebGet);
                }
                dr1.Close();
                db.Close(cnn);
            }
            catch (Exception ex)
            {
                // The error text includes the SQL so the failing statement is visible.
                msgbox.Error("국가별 쇼핑몰 목록보기" + strSql, ex, true);
            }
        }
    }
}
