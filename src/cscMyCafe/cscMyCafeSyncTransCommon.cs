/*
 * Provides helpers shared by the cafe24 sync and transfer code. Two methods rewrite display text
 * in place through ref parameters: one puts table rows on separate lines, the other numbers option
 * entries. The other two look up a single code in the login's database. Each lookup opens a
 * connection, reads at most one row with a parameterized query against a table under the login's
 * schema, and returns an empty string when nothing matches or when an error is reported through
 * the message box. None of the methods writes to the fields, so the calls can come in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using WelraLix.cscBrandID;
using WelraLix.cscCommon;
using WelraLix.cscDB;

/// <summary>
/// <br>[설명   ] : 마이카페 동기화 및 전송 시 필요한 공통 부분</br>
/// <br>[상세설명] : 동기화 / 전송 시 공통적으로 많이 쓰이는 부분으로,<br />
///                  코드 줄이고, 파일 갯수 줄이기 위해서 만든 class</br>
/// </summary>
namespace WelraLix.cscMyCafe
{
    class cscMyCafeSyncTransCommon
    {
        /// <summary>
        /// Helpers the two lookups use to get the login, open and close that login's database, and
        /// report errors.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscMallID mallid = new cscMallID();
        private cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 상세설명 내 <tr> 없앰
        /// 현재 Pop의 SyncTrans의 상세설명에 <tr> 있으면 없애줌
        /// 하지만, cafe24 상세설명은 <tr> 있어야 가져옴, 그래서 '</tr>|' 로 변경후 다시 '</tr>' & Enter로 변경한 것.
        /// </summary>
        /// <param name="sDetailDesc">기존 상세설명</param>
        public void GetDisplayDetailDesc (ref string sDetailDesc)
        {
            StringBuilder sbDetailDesc = new StringBuilder();
            // Adding '|' after each closing row tag and then splitting on '|' puts every row on
            // its own line. Any '|' already in the text also splits there and is dropped. Example:
            // '<tr>a</tr><tr>b</tr>' becomes '<tr>a</tr>' and '<tr>b</tr>', each followed by a
            // line break. The input must not be null.
            string[] asDetailDesc = sDetailDesc.Replace("</tr>", "</tr>|").Split('|');
            foreach (string stmp in asDetailDesc)
            {
                // The empty piece after the last '</tr>' is skipped, so no blank line is added at
                // the end.
                if (stmp != null && stmp.Length > 0)
                {
                    sbDetailDesc.Append(stmp);
                    sbDetailDesc.AppendLine();
                }
            }

            sDetailDesc = sbDetailDesc.ToString();
        }

        /// <summary>
        /// 마이카페에 노출시키는 선택옵션정보를
        /// 기본옵션1 형식으로 바꿈(readonly하게 만들어서 Pop에서 그 값을 변경하지 못하게 함)
        /// </summary>
        /// <param name="sOptInfo">수정전 선택옵션정보</param>
        public void GetDisplayOptInfo(ref string sOptInfo)
        {
            StringBuilder sbOptInfo = new StringBuilder();
            int iNo = 0;

            // Both '||' and ',' act as separators. Empty pieces are skipped without using up a
            // number. Example: 'Color||Red,Blue' gives 'Color', '1 : Red' and '2 : Blue' on
            // separate lines.
            string[] asSubTmp = sOptInfo.Replace("||",",").Split(new char[] { ',' });
            foreach (string stmp in asSubTmp)
            {
                if (stmp != null && stmp.Length > 0)
                {
                    // The first piece is written without a number, so numbering starts at 1 with
                    // the second piece.
                    if (iNo > 0)
                    {
                        sbOptInfo.Append(iNo.ToString() + " : ");
                    }
                    sbOptInfo.Append(stmp);
                    sbOptInfo.AppendLine();
                    iNo++;
                }
            }
            sOptInfo = sbOptInfo.ToString();
        }

        /// <summary>
        /// 상품코드 가져오기
        /// </summary>
        /// <param name="sMallKind">몰종류번호</param>
        /// <param name="sMallID">몰아이디</param>
        /// <param name="sProdInc">상품코드</param>
        public string GetPrdCode(string sMallKind, string sMallID, string sProdInc)
        {
            string sPrdCode = string.Empty;

            StringBuilder sbQuery = new StringBuilder();
            string sQuery = string.Empty;
            // The mall kind and mall ID together pick which cgCafeMain table is read, under the
            // login's schema.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID); // 몰종류번호+몰아이디
            int i = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                String sDBO = db.GetDBO(sLoginID);

                sbQuery.Append("select top 1 PrdCode from ["+ sDBO + "].cgCafeMain" + sMallKindID + " where ProdInc = @ProdInc");
                sQuery = sbQuery.ToString().Trim();

                SqlCommand myCommand = new SqlCommand
                {
                    Connection = myConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // A null product code is searched as an empty string.
                myCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader myReader = myCommand.ExecuteReader();

                // Because of 'top 1' this loop reads at most one row; when no row matches,
                // sPrdCode stays empty.
                while (myReader.Read())
                {
                    i++;
                    sPrdCode = myReader["PrdCode"].ToString().Trim();
                }

                myReader.Close();
                db.Close(myConn);

            }
            catch (Exception err)
            {
                // Failures are shown through the message box together with the query text, and the
                // method still returns whatever code was read, usually empty.
                msgbox.Error("상품코드 가져오기:" + sQuery, err, true);
            }
            return sPrdCode;
        }

        /// <summary>
        /// 마이카페 BrandCode 가져오기
        /// </summary>
        /// <param name="sMallKind">몰종류번호</param>
        /// <param name="sMallID">몰아이디</param>
        /// <param name="sBrandName">브랜드명칭</param>
        public string GetBrandCode(string sMallKind, string sMallID, string sBrandName)
        {
            string sBrandCode = string.Empty;

            StringBuilder sbQuery = new StringBuilder();
            string sQuery = string.Empty;
            // This runs before the try block, so a null brand name throws to the caller instead of
            // being reported. Apostrophes are looked up as '^'.
            sBrandName = sBrandName.Replace("'", "^"); // Query 문 오류 방지
            int i = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                String sDBO = db.GetDBO(sLoginID);

                sbQuery.Append("select top 1 BrandCode from [" + sDBO + "].cgCafeBrandCode");
                // Rows with an empty brand code are excluded, so an empty result means no usable
                // code was found.
                sbQuery.Append(" where BrandName = @BrandName and BrandCode <>''");
                sQuery = sbQuery.ToString().Trim();

                SqlCommand myCommand = new SqlCommand { Connection = myConn, CommandType = CommandType.Text, CommandText = sQuery };
                myCommand.Parameters.AddWithValue("@BrandName", sBrandName);
                SqlDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    i++;
                    sBrandCode = myReader["BrandCode"].ToString().Trim();
                }

                myReader.Close();
                db.Close(myConn);

            }
            catch (Exception err)
            {
                msgbox.Error("마이카페 브랜드코드:" + sQuery, err, true);
            }
            return sBrandCode;
        }


    }
}
