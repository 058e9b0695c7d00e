/*
 * Resolves the per-number rules for the add sites: which strings count as add numbers, how they
 * become table-name pieces, and how categories map between the main site and an add site. Both
 * category lookups go through the private GetMapping, which queries the cg…Mapping table chosen by
 * GetAddTnameX. GetCcodeAdd maps main codes to add codes, and GetCcodeSrcAdd maps add codes back
 * to main codes. The per-mall flag and customer-ID calls are passed unchanged to cscAddSetting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드(추가몰) 번호의 테이블 이름, 회원ID, 몰별 전송여부, 분류 매핑(cgAdd_Mapping)
    /// </summary>
    class cscAddCommon
    {
        /// <summary>
        /// Each instance builds its own helpers. addsetting is used only to forward GetAddYes and
        /// GetCustIDAdd.
        /// </summary>
        cscAddSetting addsetting = new cscAddSetting();
        cscCommon.cscCate cate = new cscCommon.cscCate();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 애드 번호(1~5)이면 true, "0"(본사이트)이나 빈값이면 false
        /// </summary>
        public bool AddNumIsAddYes(string sAddNum)
        {
            // Matching is exact. Values such as " 1", "01", "6", "0", empty or null all fall
            // through to false.
            switch (sAddNum)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 테이블 이름에 붙는 애드 번호: 애드1과 본사이트는 "", 애드2~5는 번호
        /// (cgAddPriceArrange, cgAdd2PriceArrange, cgLinkerCopyAdd, cgLinkerCopyAdd2...)
        /// </summary>
        public string GetAddNumX(string sAddNum)
        {
            // Add 1 shares the table without a number, so "1" yields "". "2" to "5" yield
            // themselves, and "0" or any other value also yields "".
            if (AddNumIsAddYes(sAddNum) && !sAddNum.Equals("1"))
            {
                return sAddNum;
            }
            return string.Empty;
        }

        /// <summary>
        /// 테이블 이름에 붙는 애드 이름: 본사이트는 "", 애드는 "Add" + GetAddNumX
        /// (cgAddMapping, cgAdd2Mapping, cgLinkerFormatAdd, cgCBTMainAdd2_몰...)
        /// </summary>
        public string GetAddTnameX(string sAddNum)
        {
            // Worked: "0" gives "", so GetMapping reads cgMapping. "1" gives "Add" (cgAddMapping)
            // and "3" gives "Add3" (cgAdd3Mapping).
            if (AddNumIsAddYes(sAddNum))
            {
                return "Add" + GetAddNumX(sAddNum);
            }
            return string.Empty;
        }

        /// <summary>
        /// 몰의 본사이트, 애드1~3 전송여부 (cgAddMall)
        /// </summary>
        public void GetAddYes(string sAddIndex, string sMallKind, string sMallID, out bool bAddAxesCheck, out bool bAdd3_Trans, out bool bAdd4_Trans, out bool bAdd5_Trans)
        {
            // The four outs receive, in order, the mall's Add0Yes, Add1Yes, Add2Yes and Add3Yes
            // flags. Add4Yes and Add5Yes are dropped by the four-flag overload.
            addsetting.GetAddYes(sAddIndex, sMallKind, sMallID, out bAddAxesCheck, out bAdd3_Trans, out bAdd4_Trans, out bAdd5_Trans);
        }

        /// <summary>
        /// 본분류(Ccode1~4)에 매핑된 애드분류(Ccode1A~4A). 매핑이 있으면 true.
        /// 매핑이 없으면 sAddCate1 에 본분류 이름(대>중>소>세).
        /// </summary>
        public bool GetCcodeAdd(string sAddNum, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                out string sCcode1Add, out string sCcode2Add, out string sCcode3Add, out string sCcode4Add, out string sAddCate1)
        {
            sCcode1Add = string.Empty;
            sCcode2Add = string.Empty;
            sCcode3Add = string.Empty;
            sCcode4Add = string.Empty;

            sAddCate1 = string.Empty;

            string[] asCcode;
            bool bYes = GetMapping(sAddNum, "Ccode_", "Ccode_A", sCcode1, sCcode2, sCcode3, sCcode4, out asCcode);
            if (bYes)
            {
                sCcode1Add = asCcode[0];
                sCcode2Add = asCcode[1];
                sCcode3Add = asCcode[2];
                sCcode4Add = asCcode[3];
            }
            else
            {
                // 매핑이 없을 때 안내문에 쓰는 본분류 이름
                string sCname1, sCname2, sCname3, sCname4;
                // This branch also runs when sAddNum is not an add number, because GetMapping then
                // returns false without querying. In that case sAddCate1 still gets the joined
                // names.
                cate.GetCname(sCcode1, sCcode2, sCcode3, sCcode4, out sCname1, out sCname2, out sCname3, out sCname4);
                // Example: the names "Bags", "Women", "", "" join to "Bags>Women". sAddCate1 stays
                // empty whenever a mapping was found.
                sAddCate1 = JoinName(sCname1, sCname2, sCname3, sCname4);
            }
            return bYes;
        }

        /// <summary>
        /// 애드분류(Ccode1A~4A)의 본분류(Ccode1~4). 애드가 아니거나 매핑이 없으면 받은 분류 그대로.
        /// </summary>
        public void GetCcodeSrcAdd(string sAddNum, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                   out string sCcode1Src, out string sCcode2Src, out string sCcode3Src, out string sCcode4Src)
        {
            // Defaults to the given codes, so a non-add number, a missing row or a query error
            // returns the input unchanged.
            sCcode1Src = sCcode1;
            sCcode2Src = sCcode2;
            sCcode3Src = sCcode3;
            sCcode4Src = sCcode4;

            string[] asCcode;
            // This runs the reverse direction of GetCcodeAdd: it matches on Ccode1A~4A and returns
            // Ccode1~4. A mapped level stored as "0" comes back empty and replaces the given code.
            if (GetMapping(sAddNum, "Ccode_A", "Ccode_", sCcode1, sCcode2, sCcode3, sCcode4, out asCcode))
            {
                sCcode1Src = asCcode[0];
                sCcode2Src = asCcode[1];
                sCcode3Src = asCcode[2];
                sCcode4Src = asCcode[3];
            }
        }

        /// <summary>
        /// 애드사이트의 회원ID
        /// </summary>
        public string GetCustIDAdd(string sAddNum)
        {
            return addsetting.GetCustIDAdd(sAddNum);
        }

        /// <summary>
        /// cg(애드)Mapping 에서 sFrom 열(Ccode1~4 또는 Ccode1A~4A)이 같은 행의 sTo 열 값.
        /// 빈 단계는 "0"으로 찾고, "0"은 빈값으로 돌려준다. 여러 행이면 마지막 행.
        /// </summary>
        private bool GetMapping(string sAddNum, string sFrom, string sTo, string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string[] asCcode)
        {
            asCcode = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
            // Non-add numbers return false before any connection is opened.
            if (!AddNumIsAddYes(sAddNum))
            {
                return false;
            }

            string[] asFind = new string[] { sCcode1, sCcode2, sCcode3, sCcode4 };
            bool bYes = false;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // Column names come from replacing "_" with the level digit. "Ccode_A" becomes
                // Ccode1A..Ccode4A and "Ccode_" becomes Ccode1..Ccode4.
                sb.Append("select " + sTo.Replace("_", "1") + "," + sTo.Replace("_", "2") + "," + sTo.Replace("_", "3") + "," + sTo.Replace("_", "4"));
                sb.Append(" from [" + sDBO + "].cg" + GetAddTnameX(sAddNum) + "Mapping");
                sb.Append(" where " + sFrom.Replace("_", "1") + " = @Ccode1");
                sb.Append(" and " + sFrom.Replace("_", "2") + " = @Ccode2");
                sb.Append(" and " + sFrom.Replace("_", "3") + " = @Ccode3");
                sb.Append(" and " + sFrom.Replace("_", "4") + " = @Ccode4");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                for (int i = 0; i < 4; i++)
                {
                    // Null or empty levels are searched as "0". So codes ("10", "20", "", null)
                    // match a row stored as 10, 20, 0, 0.
                    string sFind = asFind[i] ?? string.Empty;
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1), sFind.Length < 1 ? "0" : sFind);
                }
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Every returned row overwrites asCcode, so with duplicate rows the last one read
                // wins. One row is enough to set bYes.
                while (rdr.Read())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        string sCcode = rdr[i].ToString().Trim();
                        // "0" in the mapping table means the level is unused, and it is returned
                        // as empty.
                        asCcode[i] = sCcode.Equals("0") ? string.Empty : sCcode;
                    }
                    bYes = true;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // On error the message box is shown and the method still returns bYes. That value
                // is false unless a row had already been read.
                msgbox.Error("애드 매핑분류 가져오기:Query:" + sqlString, ex, true);
            }
            return bYes;
        }

        /// <summary>
        /// Joins the non-empty names with "&gt;" in level order. If every name is empty, the result
        /// is "".
        /// </summary>
        private string JoinName(string sCname1, string sCname2, string sCname3, string sCname4)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string sCname in new string[] { sCname1, sCname2, sCname3, sCname4 })
            {
                if (string.IsNullOrEmpty(sCname)) continue;
                if (sb.Length > 0) sb.Append(">");
                sb.Append(sCname);
            }
            return sb.ToString();
        }
    }
}
