using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Schema helpers of the table builders: table name lists and columns added to or changed on
    /// tables that an older version created; columns and name arrays through SelveVia's cscMakeCommon.
    /// </summary>
    class cscMakeCommon
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        SelveVia.cscTree.cscMakeTable.cscMakeCommon makecommon = new SelveVia.cscTree.cscMakeTable.cscMakeCommon();

        /// <summary>
        /// 컬럼 추가 : 없을 때만 추가 (not null default sDefault)
        /// </summary>
        public void AddColMain(string sTname, string sColName, string sColDataType, string sDefault)
        {
            makecommon.AddColMain(sTname, sColName, sColDataType, sDefault);
        }

        /// <summary>
        /// 컬럼 추가 : sDBName 의 데이터베이스에서, 없을 때만 추가 (cscDB 는 어느 이름에도 같은 연결을 연다)
        /// </summary>
        public void AddColMain_Cust(string sDBName, string sTname, string sColName, string sColDataType, string sDefault)
        {
            makecommon.AddColMain(sTname, sColName, sColDataType, sDefault);
        }

        /// <summary>
        /// 컬럼 크기 조정 : 있을 때만 (not null)
        /// </summary>
        public void AlterColMain(string sTname, string sColName, string sColDataType)
        {
            makecommon.AlterColMain(sTname, sColName, " " + sColDataType);
        }

        /// <summary>
        /// 테이블명 배열 : 이름에 sTname 이 든 사용자 테이블, 이름순. 배열 크기보다 많으면 오류.
        /// </summary>
        public void GetArrayTname(string sDBName, string sTname, ref string[] asTname)
        {
            makecommon.GetArrayTname(sDBName, sTname, ref asTname);
        }

        /// <summary>
        /// 테이블명 배열 : NH 데이터베이스(mynhdata)에서
        /// </summary>
        public void GetArrayTnameNH(string sLoginID, string sTname, ref string[] asTname)
        {
            makecommon.GetArrayTname("mynhdata", sTname, ref asTname);
        }

        /// <summary>
        /// 테이블명 목록 : 이름에 sTname 이 든 사용자 테이블, 이름순
        /// </summary>
        public void GetArrayListTname(string sDBName, string sTname, ref ArrayList alTname)
        {
            ReadTname(sDBName, sTname, alTname);
        }

        /// <summary>
        /// 테이블명 목록 : NH 데이터베이스(mynhdata)에서
        /// </summary>
        public void GetArrayListTnameNH(string sLoginID, string sTname, ref ArrayList alTname)
        {
            ReadTname("mynhdata", sTname, alTname);
        }

        /// <summary>
        /// 배열에서 테이블명 찾기 : 첫 빈칸에서 멈춤, 대소문자 구분
        /// </summary>
        public bool TnameExist(string sTname, string[] asTname)
        {
            return makecommon.TnameExist(sTname, asTname);
        }

        /// <summary>
        /// 목록에서 테이블명 찾기 : 대소문자 구분
        /// </summary>
        public bool TnameExist_ArrayList(string sTname, ArrayList alTname)
        {
            return alTname.Contains(sTname);
        }

        private void ReadTname(string sDBName, string sTname, ArrayList alTname)
        {
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sDBName);

                sqlString = "select name from sysobjects where xtype='U' and name like '%' + @tname + '%' order by name";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    alTname.Add(rdr["name"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성정보배열:" + sqlString, ex, true);
            }
        }
    }
}
