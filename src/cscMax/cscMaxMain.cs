/*
 * Forces a product's stock to "0" when its price or one of its weights reaches a per-mall ceiling
 * stored in the customer's cgMaxMain table. GetStockByMaxMain and GetStockByMaxPrice load the
 * ceilings for a mall kind and ID through GetMaxMain or GetMaxPrice. They parse both the ceilings
 * and the product's values as doubles, and overwrite the caller's stock and message through ref
 * only when a limit is hit. If the mall has no row, or no check fires, the ref values keep
 * whatever the caller passed in. A zero, empty or non-numeric value on either side turns that
 * particular check off.
 */
using System;
using System.Linq;

namespace WelraLix.cscMax
{
    class cscMaxMain
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// 가격 또는 무게에 의한 최대값 체크
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sSprice"></param>
        /// <param name="sDevInfo"></param>
        /// <param name="sStock"></param>
        /// <param name="sStockMsg"></param>
        public void GetStockByMaxMain(string sMallKind, string sMallID, string sSprice, string sDevInfo, ref string sStock, ref string sStockMsg)
        {
            bool bInfoYes = false;
            string sMaxSprice = string.Empty;
            string sMaxWeight = string.Empty;
            string sMaxGwt = string.Empty;
            string sMaxVwt = string.Empty;
            string sMaxCwt = string.Empty;
            string sMgwt = string.Empty;
            string sMvwt = string.Empty;
            string sMcwt = string.Empty;
            string sMctwt = string.Empty;
            
            // Fills the five ceiling strings. bInfoYes stays false when the mall has no row, or
            // when the query failed before a row was read.
            GetMaxMain(sMallKind, sMallID, out bInfoYes, out sMaxSprice, out sMaxWeight, out sMaxGwt, out sMaxVwt, out sMaxCwt);
            if (!bInfoYes) return; //정보가 등록되어 있지 않으면 보내버린다.

            double dSprice = 0;
            double dWt = 0;
            double dGwt = 0;
            double dVwt = 0;
            double dCwt = 0;
            double dMaxSprice = 0;
            double dMaxWt = 0;
            double dMaxGwt = 0;
            double dMaxVwt = 0;
            double dMaxCwt =  0;

            // Text that IsNumeric rejects leaves the value at 0, which fails the later "> 0" guard
            // and turns that check off.
            if (common.IsNumeric(sSprice)) dSprice = double.Parse(sSprice);
            if (common.IsNumeric(sMaxSprice)) dMaxSprice = double.Parse(sMaxSprice);

            // sDevInfo must not be null, because Length is read first. Each tag's value is taken
            // with StartEnd, using the tag and "|" as the markers. W feeds dWt, GT feeds dGwt, VT
            // feeds dVwt and CT feeds dCwt.
            if (sDevInfo.Length > 0 && sDevInfo.IndexOf("W:") > -1) sMgwt = tcommon.StartEnd(sDevInfo, "W:","|");
            if (sDevInfo.Length > 0 && sDevInfo.IndexOf("GT:") > -1) sMvwt = tcommon.StartEnd(sDevInfo, "GT:", "|");
            if (sDevInfo.Length > 0 && sDevInfo.IndexOf("VT:") > -1) sMcwt = tcommon.StartEnd(sDevInfo, "VT:", "|");
            if (sDevInfo.Length > 0 && sDevInfo.IndexOf("CT:") > -1) sMctwt = tcommon.StartEnd(sDevInfo, "CT:", "|");          
            if (common.IsNumeric(sMgwt)) dWt = double.Parse(sMgwt);
            if (common.IsNumeric(sMvwt)) dGwt = double.Parse(sMvwt);
            if (common.IsNumeric(sMcwt)) dVwt = double.Parse(sMcwt);
            if (common.IsNumeric(sMctwt)) dCwt = double.Parse(sMctwt);

            // The four weight ceilings map one to one onto the four product values parsed above,
            // in the same order.
            if (common.IsNumeric(sMaxWeight)) dMaxWt = double.Parse(sMaxWeight);
            if (common.IsNumeric(sMaxGwt)) dMaxGwt = double.Parse(sMaxGwt);
            if (common.IsNumeric(sMaxVwt)) dMaxVwt = double.Parse(sMaxVwt);
            if (common.IsNumeric(sMaxCwt)) dMaxCwt = double.Parse(sMaxCwt);

            //최대값 체크
            if (dSprice > 0 && dMaxSprice > 0 && dSprice >= dMaxSprice)
            {
                // Reached only when both values are positive and the price meets or exceeds the
                // ceiling. A price of 1200 against a ceiling of 1000 sets stock to "0"; 999 leaves
                // it untouched.
                sStock = "0";
                // The message is a tag prefix plus the ceiling as formatted by double.ToString. A
                // ceiling of 1000 gives "최대:SP:1000".
                sStockMsg = "최대:SP:" + dMaxSprice.ToString();
            }
            // The checks are independent and run in the order SP, WT, GT, VT, CT. When several
            // limits are exceeded, stock is "0" and the message names the last one to fire. With
            // both price and CT over their limits, the message ends up as "최대:CT:…".
            if (dWt > 0 && dMaxWt > 0 && dWt >= dMaxWt)
            {
                sStock = "0";
                sStockMsg = "최대:WT:" + dMaxWt.ToString();
            }
            if (dGwt > 0 && dMaxGwt > 0 && dGwt >= dMaxGwt)
            {
                sStock = "0";
                sStockMsg = "최대:GT:" + dMaxGwt.ToString();
            }
            if (dVwt > 0 && dMaxVwt > 0 && dVwt >= dMaxVwt)
            {
                sStock = "0";
                sStockMsg = "최대:VT:" + dMaxVwt.ToString();
            }
            if (dCwt > 0 && dMaxCwt > 0 && dCwt >= dMaxCwt)
            {
                sStock = "0";
                sStockMsg = "최대:CT:" + dMaxCwt.ToString();
            }
        }

        /// <summary>
        /// 판매가에 의한 최대값 체크
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sSrprice"></param>
        /// <param name="sStock"></param>
        /// <param name="sStockMsg"></param>
        public void GetStockByMaxPrice(string sMallKind, string sMallID, string sSrprice, ref string sStock, ref string sStockMsg)
        {
            // Same pattern as GetStockByMaxMain, but only for the Srprice column. A ceiling of
            // 2000000 and an input of 2500000 set stock to "0" and the message to "최대:SR:2000000".
            bool bInfoYes = false;
            string sMaxSrprice = string.Empty;
            GetMaxPrice(sMallKind, sMallID, out bInfoYes, out sMaxSrprice);
            if (!bInfoYes) return; //정보가 등록되어 있지 않으면 보내버린다.


            double dWt = 0;
            double dMaxWt = 0;

            // Despite their names, dWt and dMaxWt hold the sale price and its ceiling here.
            if (common.IsNumeric(sSrprice)) dWt = double.Parse(sSrprice);
            if (common.IsNumeric(sMaxSrprice)) dMaxWt = double.Parse(sMaxSrprice);

            //최대값 체크
            if (dWt > 0 && dMaxWt>0 && dWt >= dMaxWt)
            {
                sStock = "0";
                sStockMsg = "최대:SR:" + dMaxWt.ToString();
            }



        }



        /// <summary>
        /// Reads the Sprice, Weight, Gwt, Vwt and Cwt ceilings for one mall. Every out value starts
        /// empty, so the caller sees empty strings when nothing is found. If several rows match,
        /// each read overwrites the last, so the final row wins.
        /// </summary>
        public void GetMaxMain(string sMallKind, string sMallID,
             out bool bInfoYes, out string sSprice, out string sWeight, out string sGwt, out string sVwt, out string sCwt)
        {
            sSprice = string.Empty;
            sWeight = string.Empty;
            sGwt = string.Empty;
            sVwt = string.Empty;
            sCwt = string.Empty;
            bInfoYes = false;
            string sQry = string.Empty;

            try
            {
                #region 변수

                string sCustID = login.GetLoginID();
                int iRowNo = 0;

                #endregion

                System.Data.SqlClient.SqlConnection cn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                // The schema name from GetDBO is bracketed into the text. The mall kind and ID are
                // bound as parameters, and a null is sent as an empty string.
                sQry = "select Sprice,Weight,Gwt,Vwt,Cwt from [" + sDBO + "].cgMaxMain";
                sQry = sQry + " where MallKind = @MallKind and MallID = @MallID";

                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.Text;
                cm.CommandText = sQry;
                cm.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cm.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr = cm.ExecuteReader();


                while (dr.Read())
                {
                    iRowNo = iRowNo + 1;
                    // A NULL column comes back as DBNull, whose ToString is empty, so that ceiling
                    // stays off in the checks above.
                    sSprice = dr["Sprice"].ToString().Trim();
                    sWeight = dr["Weight"].ToString().Trim();
                    sGwt = dr["Gwt"].ToString().Trim();
                    sVwt = dr["Vwt"].ToString().Trim();
                    sCwt = dr["Cwt"].ToString().Trim();
                    bInfoYes = true; //정보가 있음을 말해준다.
                }
                dr.Close();

                db.Close(cn);

            }
            catch (Exception ex)
            {
                // The error is shown with the query text and not rethrown. The caller goes on with
                // whatever out values had been set by then.
                msgbox.Error("최대값정보보기:Query:" + sQry, ex, true);
            }


        }

        /// <summary>
        /// Same lookup as GetMaxMain on cgMaxMain, but selecting only Srprice. bInfoYes becomes
        /// true as soon as one row is read, even when Srprice is empty.
        /// </summary>
        public void GetMaxPrice(string sMallKind, string sMallID, out bool bInfoYes, out string sSrprice)
        {
            sSrprice = string.Empty;
            bInfoYes = false;
            string sQry = string.Empty;

            try
            {
                #region 변수

                string sCustID = login.GetLoginID();
                int iRowNo = 0;

                #endregion

                System.Data.SqlClient.SqlConnection cn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                sQry = "select Srprice from [" + sDBO + "].cgMaxMain";
                sQry = sQry + " where MallKind = @MallKind and MallID = @MallID";

                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.Text;
                cm.CommandText = sQry;
                cm.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cm.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr = cm.ExecuteReader();


                while (dr.Read())
                {
                    iRowNo = iRowNo + 1;
                    sSrprice = dr["Srprice"].ToString().Trim();
                    bInfoYes = true; //정보가 있음을 말해준다.
                }
                dr.Close();

                db.Close(cn);

            }
            catch (Exception ex)
            {
                msgbox.Error("최대값정보보기:Query:" + sQry, ex, true);
            }


        }





    }
}
