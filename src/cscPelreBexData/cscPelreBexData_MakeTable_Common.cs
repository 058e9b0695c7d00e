using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// NH 테이블 만들기의 공통: 인덱스가 이미 있는지 확인
    /// </summary>
    class cscPelreBexData_MakeTable_Common
    {
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// True when table sTname already has an index named sIname (sysindexes of the "pelrebex"
        /// database, where the NH tables are made); false when it has none or the look-up fails.
        /// </summary>
        public bool ExistIndexCheck(string sTname, string sIname)
        {
            bool bExist = false;
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open("pelrebex");
                StringBuilder sb = new StringBuilder();
                sb.Append("select i.name from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.Append(" where o.xtype = 'U' and o.name = @Tname and i.name = @Iname");
                sqlString = sb.ToString();
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@Tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Iname", sIname ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    bExist = true;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스 확인:Query:" + sqlString, ex, true);
            }
            return bExist;
        }
    }
}
