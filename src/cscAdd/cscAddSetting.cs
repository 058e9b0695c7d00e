/*
 * Answers whether add sites are in use and how a mall is flagged for each one. An add number
 * counts as in use when cscAddSettingCust returns a non-empty product-send URL for it, and
 * AddAllYes applies that test to numbers 1 to 5. Per-mall flags come from one cgAddMall row. The
 * customer ID for an add site is derived from the login ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드(추가몰) 사용여부 설정과 몰별 애드전송 여부(cgAddMall)
    /// </summary>
    class cscAddSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscAddSettingCust addsettingcust = new cscAddSettingCust();

        /// <summary>
        /// 몰별 애드전송 설정(cgAddMall) 사용: 애드 1~5 중 하나라도 사용하면 예
        /// </summary>
        public bool AddAllYes()
        {
            // Stops at the first number in use. This check reads configuration, not the database.
            for (int i = 1; i <= 5; i++)
            {
                if (AddYes(i.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 링커 애드몰 전체 사용 (기본: 아니오)
        /// </summary>
        public bool AddAllYesPostLinker()
        {
            return false;
        }

        /// <summary>
        /// 애드 번호별 가격조정(cgAdd_PriceArrange) 사용 (기본: 아니오)
        /// </summary>
        public bool AddPriceArrangeYes(string sAddNum)
        {
            return false;
        }

        /// <summary>
        /// 애드 번호 사용: 그 번호의 상품전송 주소(App.config AddTransUrlProd+애드번호)가 있으면 예
        /// </summary>
        public bool AddYes(string sAddNum)
        {
            // Any non-empty URL counts, whatever it contains.
            return addsettingcust.TransUrlProd(sAddNum).Length > 0;
        }

        /// <summary>
        /// 몰의 본사이트(Add0Yes), 애드1~3(Add1Yes~Add3Yes) 전송여부
        /// </summary>
        public void GetAddYes(string sAddNum, string sMallKind, string sMallID, out bool bAdd0, out bool bAdd1Yes, out bool bAdd2, out bool bAdd3)
        {
            bool bAdd4, bAdd5;
            // Add4Yes and Add5Yes are read here too, but discarded.
            GetAddYes(sAddNum, sMallKind, sMallID, out bAdd0, out bAdd1Yes, out bAdd2, out bAdd3, out bAdd4, out bAdd5);
        }

        /// <summary>
        /// 몰의 본사이트(Add0Yes), 애드1~5(Add1Yes~Add5Yes) 전송여부.
        /// 몰이 cgAddMall 에 없으면 본사이트만 전송한다.
        /// </summary>
        public void GetAddYes(string sAdd, string sMallKind, string sMallID, out bool bAdd, out bool bAdd21, out bool bAdd22, out bool bAdd23, out bool bAdd24, out bool bAdd25)
        {
            // These defaults apply when the mall has no cgAddMall row or the query fails: send to
            // the main site only.
            bool[] abYes = new bool[] { true, false, false, false, false, false };
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.Append("select top 1 Add0Yes,Add1Yes,Add2Yes,Add3Yes,Add4Yes,Add5Yes");
                sb.Append(" from [" + sDBO + "].cgAddMall");
                sb.Append(" where MallKind = @MallKind and MallID = @MallID");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    for (int i = 0; i < abYes.Length; i++)
                    {
                        // Column names Add0Yes to Add5Yes line up with the array index. A flag is
                        // set for "1" or any casing of "True", which covers a bit column read
                        // through ToString. Any other value, including an empty one, clears it.
                        string sYes = rdr["Add" + i + "Yes"].ToString().Trim();
                        abYes[i] = sYes.Equals("1") || sYes.Equals("True", StringComparison.OrdinalIgnoreCase);
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // After the message, the outs still get the defaults or any values read before the
                // error.
                msgbox.Error("몰별 애드전송 여부 가져오기:Query:" + sqlString, ex, true);
            }
            bAdd = abYes[0];
            bAdd21 = abYes[1];
            bAdd22 = abYes[2];
            bAdd23 = abYes[3];
            bAdd24 = abYes[4];
            bAdd25 = abYes[5];
        }

        /// <summary>
        /// 애드사이트의 회원ID: 애드 1~5 는 로그인ID + "add" + 번호, 그 밖에는 로그인ID
        /// </summary>
        public string GetCustIDAdd(string sAddNum)
        {
            string sLoginID = login.GetLoginID();
            switch (sAddNum)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    // Example: login ID "shop" with "3" gives "shopadd3". "0", null or any other
                    // string gives the login ID unchanged.
                    return sLoginID + "add" + sAddNum;
            }
            return sLoginID;
        }
    }
}
