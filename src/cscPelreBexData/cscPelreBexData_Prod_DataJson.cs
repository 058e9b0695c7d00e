using System.Windows.Forms;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// Builds the product data for one listing and reports whether it passed checks. As shown,
    /// GetProdMain always returns an empty string with bDataValid true and sValidMsg empty, and
    /// leaves iValidErrCnt unchanged.
    /// </summary>
    class cscPelreBexData_Prod_DataJson
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPelreBex.cscPelreBex_Main_ArrangeLast pelrebex_main_arrangelast = new cscPelreBex.cscPelreBex_Main_ArrangeLast();
        cscPelreBex.cscPelreBex_Main_ProdCateNameCode pelrebex_main_prodcatenamecode = new cscPelreBex.cscPelreBex_Main_ProdCateNameCode();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscPelreBexData_Cust_NHID_Setting mynhdata_cust_nhid_setting = new cscPelreBexData_Cust_NHID_Setting();
        cscPelreBexData_Prod_ProdContents mynhdata_prod_prodcontents = new cscPelreBexData_Prod_ProdContents();
        cscPelreBexData_Prod_ProdOpt mynhdata_prod_prodopt = new cscPelreBexData_Prod_ProdOpt();
        cscPelreBexData_Prod_ProdOptName mynhdata_prod_prodoptname = new cscPelreBexData_Prod_ProdOptName();
        cscPelreBexData_Valid_Main mynhdata_valid_main = new cscPelreBexData_Valid_Main();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// iValidErrCnt is passed by ref so a running error count can carry across calls for many
        /// products.
        /// </summary>
        public string GetProdMain(string sViewKind, string sDisplayKind, string sMallKind, string sMallID, string sProdInc
            , int iIndex, ref int iValidErrCnt, out bool bDataValid, out string sValidMsg)
        {
            bDataValid = true;
            sValidMsg = string.Empty;

            string sProdJson = string.Empty;

            

            return sProdJson;
        }
    }
}
