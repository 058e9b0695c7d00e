using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMySolteDexMain.cscTransResult
{
    /// <summary>
    /// Writes the outcome of a product send back: the shop's numbers and state into the mall's
    /// cgCafe2Main table (sDB: its connection string), the item codes into cgCafe2OptionCode, and
    /// the state of the queue entry into the star table.
    /// </summary>
    class cscTransResultProd
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();

        /// <summary>
        /// On a successful reply, stores the shop's product number and code on the row whose
        /// ProdInc is the reply's product_code_own; any other reply changes nothing.
        /// </summary>
        public void UpateCafe2MainPrdCodeNo(string sPkind, string sTransResult, string sMallKind, string sMallID, string sDBO, string sDB)
        {
            string sProdInc = transcommon.GetValue(sTransResult, "product_code_own");
            string sPrdNo = transcommon.GetValue(sTransResult, "product_no");
            if (!transcommon.SuccessYes(sTransResult) || sProdInc.Length < 1 || sPrdNo.Length < 1)
            {
                return;
            }
            string sqlString = "update [" + sDBO + "].[cgCafe2Main" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                             + " set PrdNo = @PrdNo, PrdCode = @PrdCode where ProdInc = @ProdInc";
            Execute(sDB, sqlString, "상품번호 저장",
                "@PrdNo", sPrdNo, "@PrdCode", transcommon.GetValue(sTransResult, "product_code"), "@ProdInc", sProdInc);
        }

        /// <summary>
        /// On a successful reply, keeps the code of each item (option) by its name in
        /// cgCafe2OptionCode; an item already there gets the new code.
        /// </summary>
        public void UpateCafe2MainItemCode(string sPkind, string sTransResult, string sCustID, string sMallKind, string sMallID, string sProdInc, string sDBO, string sDB)
        {
            if (!transcommon.SuccessYes(sTransResult))
            {
                return;
            }
            List<string> lsName = transcommon.GetValues(sTransResult, "item_name");
            List<string> lsCode = transcommon.GetValues(sTransResult, "item_code");
            string sTname = "[" + sDBO + "].[cgCafe2OptionCode" + mallid.GetMallKindID(sMallKind, sMallID) + "]";
            for (int i = 0; i < lsName.Count && i < lsCode.Count; i++)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("if not exists (select Oinc from " + sTname + " where ProdInc = @ProdInc and OptName = @OptName)");
                sb.AppendLine("begin");
                sb.AppendLine("insert " + sTname + " (CustID, MallKind, MallID, ProdInc, OptName, OptCode,");
                sb.AppendLine("CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine("values (@CustID, @MallKind, @MallID, @ProdInc, @OptName, @OptCode,");
                sb.AppendLine("convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                sb.AppendLine("end");
                sb.AppendLine("else");
                sb.AppendLine("begin");
                sb.AppendLine("update " + sTname + " set OptCode = @OptCode, ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @Oper");
                sb.AppendLine("where ProdInc = @ProdInc and OptName = @OptName");
                sb.AppendLine("end");
                Execute(sDB, sb.ToString(), "품목코드 저장",
                    "@CustID", sCustID, "@MallKind", sMallKind, "@MallID", sMallID, "@ProdInc", sProdInc,
                    "@OptName", lsName[i], "@OptCode", lsCode[i], "@Oper", login.GetMDID());
            }
        }

        /// <summary>
        /// Stores the transfer state (1 sent, 2 send error, 3 exam error, 4 product number error) and
        /// the reply on the product's row.
        /// </summary>
        public void UpateCafe2MainTransYes(string sPkind, string sProdInc, string sTransYes, string sTransResult, string sMallKind, string sMallID, string sDBO, string sDB)
        {
            string sqlString = "update [" + sDBO + "].[cgCafe2Main" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                             + " set TransYes = @TransYes, TransResult = @TransResult,"
                             + " ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate() where ProdInc = @ProdInc";
            Execute(sDB, sqlString, "전송결과 저장",
                "@TransYes", sTransYes, "@TransResult", sTransResult, "@ProdInc", sProdInc);
        }

        /// <summary>
        /// Stores the transfer state on the customer's queue entry Sinc (csStarCafe2Main for kind F,
        /// csStarCafe2Stock for kind S).
        /// </summary>
        public void UpateTransYes(string sPkind, string sSinc, string sTransYes)
        {
            string sTname = sPkind == "S" ? "csStarCafe2Stock" : "csStarCafe2Main";
            string sqlString = "update [" + db.GetDBO("amcafe2") + "]." + sTname + " set TransYes = @TransYes where CustID = @CustID and Sinc = @Sinc";
            Execute(db.GetConString("amcafe2"), sqlString, "스타전송 상태 저장",
                "@TransYes", sTransYes, "@CustID", login.GetLoginID(), "@Sinc", sSinc);
        }

        /// <summary>
        /// Runs one statement on the connection sDB with the parameters given as name, value pairs.
        /// </summary>
        private void Execute(string sDB, string sqlString, string sWhat, params string[] asParam)
        {
            try
            {
                SqlConnection sconn = new SqlConnection(sDB);
                sconn.Open();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                for (int i = 0; i + 1 < asParam.Length; i += 2)
                {
                    sCmd.Parameters.AddWithValue(asParam[i], asParam[i + 1] ?? string.Empty);
                }
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sWhat + ":Query:" + sqlString, ex, true);
            }
        }
    }
}
