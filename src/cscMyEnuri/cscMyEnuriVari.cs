/*
 * Reads Enuri configuration from the shared "cosmos" database rather than the login's own
 * database. It provides the list of active malls and whether the current login is an enabled
 * customer. Each method opens and closes its own connection. On an error, a method reports it
 * through msgbox.Error and returns what it had built so far instead of throwing.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMyEnuri
{
    class cscMyEnuriVari
    {
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();

        /// <summary>
        /// Returns every mall whose UseYes is 1, as entries of the form 'MallID/MallKind', each
        /// followed by '|'. Entries are sorted by kind and then by ID, for example
        /// 'm1/A|m2/A|m1/B|'. Because of the trailing '|', Split('|') yields an empty last element
        /// that consumers must skip. No rows, or an error before the first row, gives an empty
        /// string.
        /// </summary>
        public string GetMallList()
        {
            System.Text.StringBuilder sbMallList = new System.Text.StringBuilder();
            string strQuery = string.Empty;

            try
            {
                int iMallCnt = 0;
                System.Data.SqlClient.SqlConnection conn = db.Open("cosmos");
                string sJoinDBName = db.GetDBO("cosmos");
                strQuery = "select MallKind, MallID from ["+sJoinDBName+"].csEnuriMall where UseYes = 1 order by MallKind,MallID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = strQuery;

                System.Data.SqlClient.SqlDataReader sdr = cmd.ExecuteReader();

                while (sdr.Read())
                {
                    iMallCnt++;
                    string sMallKindTmp = sdr["MallKind"].ToString().Trim();
                    // ID comes before the slash and kind after it, the same order that
                    // MallYes-style parsing reads.
                    string sMallItem = sdr["MallID"].ToString().Trim() + "/" + sMallKindTmp;
                   
                    sbMallList.Append(sMallItem);
                    sbMallList.Append("|");
                    
                }
                sdr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("에누리 적용쇼핑몰" + strQuery, ex, true);
            }

            return sbMallList.ToString();
        }

        /// <summary>
        /// Looks up the current login in csEnuriCust and returns true as soon as a row has UseYes
        /// equal to '1'. sDoUrl holds the DoUrl of the last row read. That is the enabled row when
        /// one exists, otherwise the last disabled row, and otherwise an empty string. An error
        /// returns false with whatever sDoUrl had been read so far.
        /// </summary>
        public bool GetCustYes(out string sDoUrl)
        {
            bool bCustYes = false;
            sDoUrl = string.Empty;
            string strQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                System.Data.SqlClient.SqlConnection conn = db.Open("cosmos");
                string sJoinDBName = db.GetDBO("cosmos");
                strQuery = "select UseYes,DoUrl from [" + sJoinDBName + "].csEnuriCust where CustID = @CustID";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = strQuery;
                cmd.Parameters.AddWithValue("@CustID", (object)sLoginID ?? DBNull.Value);

                System.Data.SqlClient.SqlDataReader sdr = cmd.ExecuteReader();

                while (sdr.Read())
                {
                    string sCustUseYes = sdr["UseYes"].ToString().Trim();
                    sDoUrl = sdr["DoUrl"].ToString().Trim();

                    // The comparison uses the trimmed text '1'. Any other value, including an
                    // empty one, lets the loop go on reading further rows.
                    if (sCustUseYes.Equals("1"))
                    {
                        bCustYes = true;
                        break;
                    }
                }
                
                sdr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("에누리 적용고객사" + strQuery, ex, true);
            }

            return bCustYes;
        }

    }
}
