using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Existence checks of the table builders: a table in the list read at start, an index on a
    /// table.
    /// </summary>
    class cscMakeCommon_Main
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 테이블 존재 여부 : 시작할 때 읽은 목록(galsMakeTable)에 있으면 true. 대소문자 무시.
        /// </summary>
        public bool TableExistYes(string sTname)
        {
            bool bYes = false;
            foreach (string _tname in cscVari.cscVariMakeTable.galsMakeTable)
            {
                if (_tname == null || _tname.Length == 0)
                {
                    break;
                }
                if (_tname.Trim().ToLower().Equals(sTname.Trim().ToLower()))
                {
                    bYes = true;
                    break;
                }
            }
            return bYes;
        }

        /// <summary>
        /// 해당 테이블에 인덱스 존재 여부
        /// </summary>
        public bool ExistIndexCheck(string sTnameFull, string sIndexName)
        {
            return new cscMakeCommon_Main_Cust().ExistIndexCheck_Cust(vari.GetCustID(), sTnameFull, sIndexName);
        }
    }
}
