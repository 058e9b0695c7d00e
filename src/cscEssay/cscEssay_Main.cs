/*
 * Looks up the product-name and story text for one product in a per-mall table named cgEssayMain
 * plus the value cscMallID.GetMallKindID returns. The caller's strings are passed by ref and are
 * overwritten only by texts longer than four characters, so they keep their prior values when no
 * row qualifies or the query fails.
 */
namespace WelraLix.cscEssay
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;

    class cscEssay_Main
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB db = new cscDB();

        public void GetEssayMain(string sMallKind, string sMallID, string sProdInc, ref string sEssayPname, ref string sEssayStory)
        {

            string strSql = string.Empty;
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int iCnt = 0;

            try
            {
                System.Data.SqlClient.SqlConnection cnn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                sbSql.AppendLine("select PnameTxt, EssayTxt ");
                // The table name is built by appending sMallKindID to cgEssayMain, so that table
                // must exist for the mall.
                sbSql.AppendLine(" from [" + sDBO + "].cgEssayMain" + sMallKindID);
                sbSql.AppendLine(" where ProdInc = @ProdInc");
                sbSql.AppendLine(" order by Brand");

                strSql = sbSql.ToString().Trim();
                System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand();
                Cmd.Connection = cnn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = strSql;
                Cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr1 = Cmd.ExecuteReader();
                // Rows sharing a ProdInc are read in Brand order, and for each field the last
                // qualifying text wins on its own. For example, stories "ab" then "Long story"
                // leave sEssayStory as "Long story".
                while (dr1.Read())
                {
                    iCnt = iCnt + 1;
                    string sPnameTxt = dr1["PnameTxt"].ToString().Trim();
                    string sEssayTxt = dr1["EssayTxt"].ToString().Trim();
                    // The length is tested after trimming, so a text of four characters or fewer,
                    // such as "abcd", is ignored.
                    if (sPnameTxt.Length > 4)
                    {
                        sEssayPname = sPnameTxt;
                    }
                    if (sEssayTxt.Length > 4)
                    {
                        sEssayStory = sEssayTxt;
                    }
                }
                dr1.Close();

                db.Close(cnn);

            }
            catch (Exception ex)
            {
                msgbox.Error("에세이 정보 가져오기 가져오기:" + strSql, ex, true);
            }


        }

    }
}
