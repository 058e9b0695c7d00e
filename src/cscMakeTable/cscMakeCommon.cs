using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Schema helpers of the table builders: table name lists and columns added to or changed on
    /// tables that an older version created.
    /// </summary>
    class cscMakeCommon
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 컬럼 추가 : 없을 때만 추가 (not null default sDefault)
        /// </summary>
        public void AddColMain(string sTname, string sColName, string sColDataType, string sDefault)
        {
            AddColMain_Cust(vari.GetCustID(), sTname, sColName, sColDataType, sDefault);
        }

        /// <summary>
        /// 컬럼 추가 : sDBName 의 데이터베이스에서, 없을 때만 추가
        /// </summary>
        public void AddColMain_Cust(string sDBName, string sTname, string sColName, string sColDataType, string sDefault)
        {
            string sqlString = string.Empty;
            string sDBO = db.GetDBO(sDBName);
            try
            {
                SqlConnection sconn = db.Open(sDBName);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("if not exists(select column_name from information_schema.columns where");
                sb.AppendLine(" table_name = @tname and column_name = @colname)");
                sb.AppendLine(" begin");
                sb.AppendLine(" alter table [" + sDBO + "].[" + sTname + "] add " + sColName + " " + sColDataType +
                    " not null default " + sDefault);
                sb.AppendLine(" end");
                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@colname", sColName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("컬럼 추가:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// 컬럼 크기 조정 : 있을 때만 (not null)
        /// </summary>
        public void AlterColMain(string sTname, string sColName, string sColDataType)
        {
            string sqlString = string.Empty;
            string sCustID = vari.GetCustID();
            string sDBO = db.GetDBO(sCustID);
            try
            {
                SqlConnection sconn = db.Open(sCustID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("if exists(select column_name from information_schema.columns where");
                sb.AppendLine(" table_name = @tname and column_name = @colname)");
                sb.AppendLine(" begin");
                sb.AppendLine(" alter table [" + sDBO + "].[" + sTname + "] alter column " + sColName + " " + sColDataType + " not null");
                sb.AppendLine(" end");
                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@colname", sColName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("컬럼 조정:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// 테이블명 배열 : 이름에 sTname 이 든 사용자 테이블, 이름순. 배열 크기보다 많으면 오류.
        /// </summary>
        public void GetArrayTname(string sDBName, string sTname, ref string[] asTname)
        {
            ArrayList alTname = new ArrayList();
            GetArrayListTname(sDBName, sTname, ref alTname);
            FillArray(alTname, ref asTname, sTname);
        }

        /// <summary>
        /// 테이블명 배열 : NH 데이터베이스(mynhdata)에서
        /// </summary>
        public void GetArrayTnameNH(string sLoginID, string sTname, ref string[] asTname)
        {
            ArrayList alTname = new ArrayList();
            GetArrayListTnameNH(sLoginID, sTname, ref alTname);
            FillArray(alTname, ref asTname, sTname);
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
            bool bExist = false;
            foreach (string sTname1 in asTname)
            {
                if (sTname1 == null || sTname1.Length == 0)
                {
                    break;
                }
                if (sTname.Equals(sTname1))
                {
                    bExist = true;
                    break;
                }
            }
            return bExist;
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

        private void FillArray(ArrayList alTname, ref string[] asTname, string sTname)
        {
            try
            {
                for (int i = 0; i < alTname.Count; i++)
                {
                    asTname[i] = alTname[i].ToString();
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성정보배열:" + sTname, ex, true);
            }
        }
    }
}
