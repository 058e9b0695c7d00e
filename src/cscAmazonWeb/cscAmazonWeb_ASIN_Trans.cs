using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscAmazonWeb
{
    /// <summary>
    /// The colour, size and image rows that are sent for an Amazon product with ASIN options:
    /// those of the product and of its option products (cgProdMain.PnameP "▶:ProdInc:...").
    /// </summary>
    class cscAmazonWeb_ASIN_Trans
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// A query of cgColorMain for the product and its options; empty (the callers keep their
        /// own query) for a product without options.
        /// </summary>
        public void GetColorInfoQuery(string sMallKind, string sMallID, string sProdInc, string sPnameD, out string sColorQuery)
        {
            sColorQuery = GetQuery(sMallKind, sMallID, sProdInc, sPnameD, "cgColorMain", "ProdInc, Cinc");
        }

        /// <summary>
        /// A query of cgSizeMain for the product and its options, each row with its own prices;
        /// empty for a product without options.
        /// </summary>
        public void GetSizeInfoQuery(string sMallKind, string sMallID, string sProdInc, string sPname, out string sSizeQuery)
        {
            sSizeQuery = GetQuery(sMallKind, sMallID, sProdInc, sPname, "cgSizeMain", "ColorTxt, Sinc");
        }

        /// <summary>
        /// A query of cgStillMain for the product and its options; empty for a product without
        /// options.
        /// </summary>
        public void GetStillInfoQuery(string sMallKind, string sMallID, string sProdInc, string sPnameD, out string strStillInfoForASIN)
        {
            strStillInfoForASIN = GetQuery(sMallKind, sMallID, sProdInc, sPnameD, "cgStillMain", "ProdInc, Sinc");
        }

        /// <summary>
        /// "select * from [dbo].TABLE_ID_KIND where ProdInc in (product, options) and DeleteYes = 0
        /// order by ORDER" for an Amazon mall product (not itself an option) that has options.
        /// The ProdIncs are numbers read from the table and written into the query, so it needs
        /// no parameter of the callers.
        /// </summary>
        private string GetQuery(string sMallKind, string sMallID, string sProdInc, string sPname, string sTable, string sOrder)
        {
            if (!amazoncommon.AmazonYes1(sMallKind, sMallID) || !common.IsNumeric(sProdInc) || (sPname ?? string.Empty).StartsWith("▶:"))
            {
                return string.Empty;
            }

            List<string> lsProdInc = new List<string>();
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sqlString = "select ProdInc from [" + sDBO + "].cgProdMain" + sMallKindID + " where PnameP like @PnameP";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@PnameP", "▶:" + sProdInc.Trim() + ":%");
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sOption = rdr["ProdInc"].ToString().Trim();
                    if (common.IsNumeric(sOption))
                    {
                        lsProdInc.Add(sOption);
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("아마존 ASIN옵션 가져오기:Query:" + sqlString, ex, true);
            }

            if (lsProdInc.Count < 1)
            {
                return string.Empty;
            }
            lsProdInc.Insert(0, sProdInc.Trim());
            return "select * from [" + sDBO + "]." + sTable + sMallKindID
                + " where ProdInc in (" + string.Join(",", lsProdInc.ToArray()) + ") and DeleteYes = 0 order by " + sOrder;
        }
    }
}
