/*
 * Builds indexes for a per-kind table in the "pelrebex" database. MakeIndex takes a table name and
 * creates up to three indexes on mall, product and image columns, each only when
 * cscPelreBexData_MakeTable_Common reports that index name absent. MakeTable accepts a kind code
 * and returns without doing any work.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MakeTable_NHCom
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPelreBexData_MakeTable_Common mynhdata_makeCommon_Main = new cscPelreBexData_MakeTable_Common();
        cscPelreBexData_MakeTable_TableName mynhdata_maketable_tablename = new cscPelreBexData_MakeTable_TableName();

        public void MakeTable(string sPkind)
        {
            
        }

        /// <summary>
        /// Same naming and skip-if-exists rule as in cscPelreBexData_MakeTable_NHAll, but the third
        /// index is on image columns instead of Pkind.
        /// </summary>
        private void MakeIndex(string sTname)
        {
            login.GetLoginID();
            login.GetServiceID();
            login.GetMDID();

            string sIname = string.Empty;
            string sQry = string.Empty;
            // The connection is opened outside the try, so an error while connecting reaches the
            // caller instead of the message box.
            SqlConnection my_dbCon = db.Open("pelrebex");
            string strDbName = db.GetDBO("pelrebex");
            try
            {
                // For a table named T, the names are ix_T_MallKindMallID,
                // ix_T_MallKindMallIDProdInc and ix_T_MallKindMallIDProdIncImgYes, matching the
                // column lists they cover.
                sIname = "ix_" + sTname + "_MallKindMallID";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }

                sIname = "ix_" + sTname + "_MallKindMallIDProdInc";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID,ProdInc)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }

                sIname = "ix_" + sTname + "_MallKindMallIDProdIncImgYes";
                if (mynhdata_makeCommon_Main.ExistIndexCheck(sTname, sIname) == false)
                {
                    // This index requires the target table to have ImgYesP, ImgYesC and ImgYesS
                    // columns. On a table without them the statement throws, and the catch reports
                    // the error.
                    sQry = "create index " + sIname + " on [" + strDbName + "].[" + sTname + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = my_dbCon;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQry;
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The three steps share one try, so a failure leaves the later indexes uncreated
                // until the next call.
                msgbox.Error("인덱스생성오류:Query:" + sQry + ":", ex, true);
            }
            // The close sits after the catch, not inside the try as in
            // cscPelreBexData_MakeTable_NHAll.MakeTable.
            db.Close(my_dbCon);
        }
    }
}
