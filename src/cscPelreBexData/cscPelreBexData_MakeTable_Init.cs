/*
 * Gives the table-setup step for a kind code access, through its fields, to the csNHAll and NHCom
 * table builders and to several shared helpers.
 */
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MakeTable_Init
    {
        cscAddNum addnum = new cscAddNum();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscSyncTransSetting synctranssetting = new cscSyncTransSetting();
        cscPelreBexData_MakeTable_NHAll mynhdata_maketable_nhall = new cscPelreBexData_MakeTable_NHAll();
        cscPelreBexData_MakeTable_NHCom mynhdata_maketable_nhcom = new cscPelreBexData_MakeTable_NHCom();

        /// <summary>
        /// The body is empty, so a call has no effect for any sPkind.
        /// </summary>
        public void MakeTableInit(string sPkind)
        {
        }
    }
}
