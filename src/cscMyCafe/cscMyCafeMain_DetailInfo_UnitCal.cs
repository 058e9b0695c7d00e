/*
 * Builds a product's unit calculator text by loading the 'UNITCAL' format from cgCafeFormat and
 * putting the product address into its [Purl] placeholder. GetUnitCal calls GetUnitCalFormat every
 * time, so each call makes one database query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 상세설명 위 단위 환산기
    /// </summary>
    class cscMyCafeMain_DetailInfo_UnitCal
    {
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 단위 환산기 포맷(cgCafeFormat, Fkind 'UNITCAL')의 [Purl] 을 상품주소로 바꾼다. 포맷이 없으면 ""
        /// </summary>
        public string GetUnitCal(string sPurl)
        {
            string sFormat = GetUnitCalFormat();

            // An empty format gives an empty result; this happens when no row is stored, the
            // stored text is blank, or the read fails.
            if (sFormat.Length < 1)
            {
                return string.Empty;
            }

            // Every [Purl] is replaced and the result is trimmed, e.g. the format " x[Purl]y "
            // with address u gives "xuy".
            return sFormat.Replace("[Purl]", sPurl).Trim();
        }

        /// <summary>
        /// 단위 환산기 포맷 불러오기 (여러 줄이면 마지막 값)
        /// </summary>
        private string GetUnitCalFormat()
        {
            string sqlString = string.Empty;
            string sFormat = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // top 1 limits the reader to at most one row; the schema comes from the login, and
                // the kind value is passed as a parameter.
                sqlString = "select top 1 FormatTxt from [" + sDBO + "].cgCafeFormat where Fkind = @Fkind";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Fkind", "UNITCAL");

                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sRead = rdr["FormatTxt"].ToString().Trim();
                    // A blank FormatTxt is ignored, leaving sFormat empty.
                    if (sRead.Length > 0)
                    {
                        sFormat = sRead;
                    }
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // After an error, the method returns whatever was read before the failure, which
                // is usually an empty string.
                msgbox.Error("단위 환산기 포맷 불러오기:Query:" + sqlString, ex, true);
            }

            return sFormat;
        }
    }
}
