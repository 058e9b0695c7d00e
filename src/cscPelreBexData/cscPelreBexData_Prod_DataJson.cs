/*
 * Reads one product's row from a per-mall product table, turns it into a single JSON-style object
 * text, and runs the NH data checks on the same values. GetProdMain opens the login's database and
 * selects the row by ProdInc. It hands the contents, option list and option names to three
 * helpers, which return either ready key/value fragments or their input unchanged. The row's
 * fields and those fragments are appended in a fixed key order. After the reader and connection
 * are closed, the validator gets the image link, the raw option text and the cleaned contents, and
 * it updates the caller's running error count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// Builds the product data for one listing (one line of the NH mall file) from the product's
    /// row of the mall's cgNHMain and reports whether it passed checks.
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
        /// Returns the object text, or an empty string when no row matches or an exception is
        /// thrown before the text is built. bDataValid and sValidMsg come from the validator.
        /// iValidErrCnt is passed by ref from call to call, so the count keeps growing over a
        /// batch. iIndex only reaches the contents marker, as its "no." counter.
        /// </summary>
        public string GetProdMain(string sViewKind, string sDisplayKind, string sMallKind, string sMallID, string sProdInc
            , int iIndex, ref int iValidErrCnt, out bool bDataValid, out string sValidMsg)
        {
            bDataValid = true;
            sValidMsg = string.Empty;

            string sProdJson = string.Empty;

            string sLoginID = login.GetLoginID();
            // The table name is "cgNHMain" followed by the GetAddTnameX suffix and the mall kind
            // ID, so it changes with the mall. A pair that names no existing table makes the query
            // throw into the catch.
            string sTname = "cgNHMain" + addcommon.GetAddTnameX(addnum.GetAddNumPostNH()) + mallid.GetMallKindID(sMallKind, sMallID);
            string sQuery = string.Empty;
            string sProdImgLink = string.Empty;
            string sProdOpt = string.Empty;
            string sProdContents = string.Empty;

            try
            {
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sQuery = "select * from [" + sDBO + "]." + sTname + " where ProdInc = @ProdInc";
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = sQuery;
                // AddWithValue cannot send a C# null as a value, so a null ProdInc is sent as an
                // empty string and matches rows whose ProdInc is empty.
                comm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = comm.ExecuteReader();
                // Only the first row read is used. Any further rows with the same ProdInc are
                // ignored.
                if (rdr.Read())
                {
                    sProdImgLink = rdr["ProdImgLink"].ToString().Trim();
                    // 몰별생성 keeps the options as "color|size/diff" items in ProdOptItemName.
                    sProdOpt = rdr["ProdOptItemName"].ToString().Trim();
                    // Contents are passed untrimmed. The helper cleans them and appends a marker
                    // that carries the login, mall, product and iIndex.
                    sProdContents = mynhdata_prod_prodcontents.GetProdContents(rdr["ProdContents"].ToString(), sLoginID, sMallKind, sMallID, sProdInc, iIndex.ToString());

                    // A helper hands back its text unchanged when it is not of its form; it is
                    // then written as a value of its own.
                    string sProdOptJson = mynhdata_prod_prodopt.GetProdOpt(sProdOpt);
                    if (sProdOptJson.Equals(sProdOpt))
                    {
                        sProdOptJson = @"""prod_opt"":""" + sProdOpt + @"""";
                    }
                    string sProdOptName = rdr["ProdOptName"].ToString().Trim();
                    string sProdOptNameJson = mynhdata_prod_prodoptname.GetProdOptName(sProdOptName);
                    if (sProdOptNameJson.Equals(sProdOptName))
                    {
                        sProdOptNameJson = @"""prod_opt_name"":""" + sProdOptName + @"""";
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append("{");
                    sb.Append(@"""cust_id"":""" + sLoginID + @""",");
                    sb.Append(@"""mall_id"":""" + sMallID + "_" + sMallKind + @""",");
                    sb.Append(@"""prod_inc"":""" + sProdInc + @""",");
                    sb.Append(@"""prod_id"":""" + rdr["ProdID"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_code"":""" + rdr["ProdCode"].ToString().Trim() + @""",");
                    sb.Append(@"""seller_prod_code"":""" + rdr["SendProdCode"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_name"":""" + rdr["ProdName"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_brand"":""" + rdr["ProdBrand"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_condition"":""" + rdr["ProdCondition"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_origin"":""" + rdr["ProdOrigin"].ToString().Trim() + @""",");
                    sb.Append(@"""prod_weight"":""" + rdr["ProdWeight"].ToString().Trim() + @""",");
                    sb.Append(@"""cate_code"":""" + rdr["ProdLinkageCate"].ToString().Trim() + @""",");
                    // The four category levels are joined with '>' even when some are empty:
                    // "Shoes", "Men", "", "" becomes "Shoes>Men>>".
                    sb.Append(@"""cate_name"":""" + rdr["ProdCateName1"].ToString().Trim() + ">" + rdr["ProdCateName2"].ToString().Trim()
                        + ">" + rdr["ProdCateName3"].ToString().Trim() + ">" + rdr["ProdCateName4"].ToString().Trim() + @""",");
                    // Prices go out unquoted, as whole numbers. A decimal value is rounded to the
                    // nearest integer with halves going to even, so 12.5 gives 12. A DBNull price
                    // makes Convert.ToInt64 throw, which ends in the catch with an empty result.
                    sb.Append(@"""prod_price"":" + Convert.ToInt64(rdr["ProdPrice"]).ToString() + ",");
                    sb.Append(@"""prod_supply_price"":" + Convert.ToInt64(rdr["ProdSupplyPrice"]).ToString() + ",");
                    sb.Append(@"""prod_img"":""" + sProdImgLink + @""",");
                    sb.Append(@"""prod_img_others"":""" + rdr["ProdImgOthers"].ToString().Trim() + @""",");
                    // The option-name fragment comes before the option fragment. Each fragment
                    // already holds its own key or keys, so only the comma is added here.
                    sb.Append(sProdOptNameJson + ",");
                    sb.Append(sProdOptJson + ",");
                    // The last field takes no trailing comma, so the closing brace follows
                    // directly.
                    sb.Append(@"""prod_contents"":""" + sProdContents + @"""");
                    sb.Append("}");
                    sProdJson = sb.ToString();
                }
                rdr.Close();
                db.Close(conn);

                // A product without its row fails as one with empty options and contents.
                bDataValid = mynhdata_valid_main.NHDataValidYes(sMallKind, sMallID, sProdInc, sProdImgLink, sProdOpt, sProdContents, ref iValidErrCnt, out sValidMsg);
            }
            catch (Exception ex)
            {
                // An exception can come before the validator runs. In that case sValidMsg stays
                // empty and iValidErrCnt is not raised for this product, and the error dialog
                // shows the query text.
                bDataValid = false;
                msgbox.Error("NH 상품 데이터 만들기:Query:" + sQuery, ex, true);
            }

            return sProdJson;
        }
    }
}
