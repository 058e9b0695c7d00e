/*
 * Builds the name of a day-stamped table by joining "csNHCom", the given kind, an underscore and
 * today's local date as eight yyyyMMdd digits.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MakeTable_TableName
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();

        public string GetTableName(string sPkind)
        {
            string sDate8 = DateTime.Today.ToString("yyyyMMdd");
            // Kind "P" gives "csNHComP_" followed by the eight date digits.
            string sTableName = "csNHCom" + sPkind + "_" + sDate8;
            return sTableName;
        }
    }
}
