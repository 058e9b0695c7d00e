using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// 재고 목록 만들기 공통
    /// </summary>
    class cscSyncStockList
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 재고 결과(cgProdStock 몰)에 그 상품코드(Pcode)가 있으면 true. 받은 연결을 쓰고 닫지 않는다
        /// </summary>
        public bool ExistResult(SqlConnection sConn, string sMallKind, string sMallID, string sAssortID)
        {
            string sqlString = string.Empty;
            bool bExist = false;

            try
            {
                string sDBO = db.GetDBO(login.GetLoginID());
                sqlString = "select count(*) from [" + sDBO + "].cgProdStock" + mallid.GetMallKindID(sMallKind, sMallID) + " where Pcode = @Pcode";

                SqlCommand sCmd = new SqlCommand(sqlString, sConn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Pcode", sAssortID ?? string.Empty);

                bExist = Convert.ToInt32(sCmd.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                msgbox.Error("재고 결과 확인:Query:" + sqlString, ex, true);
            }

            return bExist;
        }

        /// <summary>
        /// 몰아이디 ("(설명)" 뺀 것). 비었으면 상품주소의 호스트 이름 (www. 와 끝의 도메인을 뺀 것, 예 "https://www.abc.com/x" → "abc")
        /// </summary>
        public string GetMallID(string sMallKind, string sMallIDx, string sPurl)
        {
            string sMallID = sMallIDx ?? string.Empty;
            mallid.GetMallIDOnly(ref sMallID);

            Uri uPurl;
            if (sMallID.Length < 1 && Uri.TryCreate(sPurl ?? string.Empty, UriKind.Absolute, out uPurl))
            {
                string sHost = uPurl.Host.ToLower();
                if (sHost.StartsWith("www."))
                {
                    sHost = sHost.Substring(4);
                }
                int iDot = sHost.IndexOf(".");
                sMallID = iDot > 0 ? sHost.Substring(0, iDot) : sHost;
            }

            return sMallID;
        }

        /// <summary>
        /// 상품주소. 한 글자 이하(잘못 들어온 값)는 ""
        /// </summary>
        public string GetPurl(string sMallKind, string sMallIDx, string sPurl)
        {
            string sUrl = (sPurl ?? string.Empty).Trim();
            return sUrl.Length > 1 ? sUrl : string.Empty;
        }
    }
}
