/*
 * Reads shared settings from the "cosmos" database rather than the logged-in customer's: the list
 * of enabled malls, and whether the current customer is switched on. Each method opens and closes
 * its own connection. Errors are passed to msgbox.Error, and the method returns whatever it had
 * built or set before the failure.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMyCoocha
{
    class cscMyCoochaVari
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Returns enabled malls as ID/kind pairs, sorted by kind and then ID, each followed by
        /// "|". Rows (KR, abc) and (US, xyz) give "abc/KR|xyz/US|". The result is empty when no
        /// mall has UseYes = 1.
        /// </summary>
        public string GetMallList()
        {
            StringBuilder sb = new StringBuilder();
            string sPersonalID = string.Empty;
            try
            {

                #region 변수

                int iRowNo = 0;
                string sMallKind = string.Empty;
                string sMallID = string.Empty;

                #endregion

                System.Data.SqlClient.SqlConnection cn = db.Open("cosmos");
                string sDBO = db.GetDBO("cosmos");
                // sPersonalID holds the query text, and that same text is included in the error
                // message.
                sPersonalID = "select MallKind, MallID from [" + sDBO + "].csCoochaMall where UseYes = 1 order by MallKind,MallID";

                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.Text;
                cm.CommandText = sPersonalID;
                System.Data.SqlClient.SqlDataReader dr = cm.ExecuteReader();

                while (dr.Read())
                {
                    iRowNo = iRowNo + 1;
                    sMallKind = dr["MallKind"].ToString().Trim();
                    // The ID goes first and the kind second, the reverse of the select and sort
                    // order.
                    sMallID = dr["MallID"].ToString().Trim() + "/" + sMallKind;
                    
                    sb.Append(sMallID);
                    sb.Append("|");
                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쿠차 적용쇼핑몰" + sPersonalID, ex, true);
            }

            // If an error occurs partway through, the pairs appended before it are still returned.
            return sb.ToString();
        }



        /// <summary>
        /// True when any csCoochaCust row for the login ID has UseYes reading as "1". No row, any
        /// other value, or a query error leaves it false.
        /// </summary>
        public bool GetCustYes()
        {
            bool bRtn = false;
            string sPersonalID = string.Empty;

            try
            {
                string sCustID = login.GetLoginID(); //로그인 ID
                System.Data.SqlClient.SqlConnection cn = db.Open("cosmos");
                string sDBO = db.GetDBO("cosmos");
                sPersonalID = "select UseYes from [" + sDBO + "].csCoochaCust where CustID = @CustID";

                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.Text;
                cm.CommandText = sPersonalID;
                cm.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr = cm.ExecuteReader();

                while (dr.Read())
                {
                    // Compared as trimmed text, so the column's string form must be exactly "1". A
                    // later row with another value does not reset an earlier true.
                    if (dr["UseYes"].ToString().Trim() == "1")
                    {
                        bRtn = true;
                    }
                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쿠차 적용쇼핑몰" + sPersonalID, ex, true);
            }

            return bRtn;
        }

    }
}
