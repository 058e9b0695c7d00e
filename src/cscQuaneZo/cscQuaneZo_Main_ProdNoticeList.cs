/*
 * Builds a product's notice list and stores it. GetLG_ProdNoticeList gets the product's four
 * category codes from cscCate. GetProdNoticeList maps those codes for the promotion number and
 * fetches the notice entries, and AddProdNoticeJson turns each non-empty entry into a Title/Value
 * object, writing ^ in place of double quotes until the whole array is built.
 * UpdateProdNotice_PostLG then writes the code, title and list to the product's database row.
 * Failures in building or saving are reported through cscMsgBox rather than thrown.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProdNoticeList
    {
        #region "New LG"
        public void GetLG_ProdNoticeList(string sAddNum, string sMallKind, string sMallID, string sProdInc, 
                                         string sBrand,
                                         out string sNoticeCode, out string sNoticeTitle, out string sProdNoticeList)
        {
            sNoticeCode = "";
            sNoticeTitle = "";
            sProdNoticeList = "";

            string sCcode1 = String.Empty;
            string sCcode2 = String.Empty;
            string sCcode3 = String.Empty;
            string sCcode4 = String.Empty;

            cate.GetCcodeByProdInc(sMallKind, sMallID, sProdInc,
                                  out sCcode1, out sCcode2, out sCcode3, out sCcode4);

            // Fills all three outputs; when no entries are found the list comes back empty.
            GetProdNoticeList(sAddNum,sBrand, sCcode1, sCcode2, sCcode3, sCcode4, out sNoticeCode, out sNoticeTitle, out sProdNoticeList);

            // The update runs on every call, even when the list is empty, and its returned string
            // is not used.
            UpdateProdNotice_PostLG(sAddNum, sMallKind, sMallID, sProdInc, sNoticeCode, sNoticeTitle, sProdNoticeList);
        }

        /// <summary>
        /// Returns sErrMsg, which no path in this method changes from empty; errors go to the
        /// message box instead.
        /// </summary>
        string UpdateProdNotice_PostLG(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sNoticeCode, string sNoticeTitle, string sProdNoticeList)
        {
            string sAddTname = addCommon.GetAddTnameX(sAddNum);

            // Quotes in the stored list become ^. The ^ placeholders were already turned into
            // double quotes before this point.
            sProdNoticeList = sProdNoticeList.Replace("'", "^");

            // NotificationType is stored with the same value as ProdNoticeCode.
            string sNotificationType = sNoticeCode;

            string sQuery = String.Empty;
            string sErrMsg = String.Empty;

            try
            {
                string a_MallID = mallid.GetMallKindID(sMallKind, sMallID);
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                System.Data.SqlClient.SqlConnection sqlConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Schema, promotion table suffix and mall-kind ID are spliced into the table name,
                // because a table name cannot be a SQL parameter; all values go through
                // parameters.
                sb.AppendLine(" update  [" + sDBO + "].cgLGMain" + sAddTname + a_MallID);
                sb.AppendLine(" set NotificationType = @NotificationType,");
                sb.AppendLine(" ProdNoticeCode = @ProdNoticeCode,");
                sb.AppendLine(" ProdNoticeTitle = @ProdNoticeTitle,");
                sb.AppendLine(" ProdNoticeList = @ProdNoticeList,");
                // Style 112 stores the date as yyyymmdd text, and ModifyOper records the MD ID of
                // the login.
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@ModifyOper");
                // Every row in that table with this ProdInc is updated.
                sb.AppendLine(" where ProdInc = @ProdInc");

                sQuery = sb.ToString().Trim();
                System.Data.SqlClient.SqlCommand nCommand = new System.Data.SqlClient.SqlCommand();
                nCommand.Connection = sqlConn;
                nCommand.CommandType = System.Data.CommandType.Text;
                nCommand.CommandText = sQuery;
                // ?? turns a null into empty text, because AddWithValue with a null value leaves
                // the parameter unset and the command fails.
                nCommand.Parameters.AddWithValue("@NotificationType", sNotificationType ?? String.Empty);
                nCommand.Parameters.AddWithValue("@ProdNoticeCode", sNoticeCode ?? String.Empty);
                nCommand.Parameters.AddWithValue("@ProdNoticeTitle", sNoticeTitle ?? String.Empty);
                nCommand.Parameters.AddWithValue("@ProdNoticeList", sProdNoticeList ?? String.Empty);
                nCommand.Parameters.AddWithValue("@ModifyOper", sMDID ?? String.Empty);
                nCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? String.Empty);
                nCommand.ExecuteNonQuery();

                db.Close(sqlConn);
            }
            catch (Exception f)
            {
                msgbox.Error("브랜드필터링 저장하기:Query:" + sQuery, f, true);
            }
            return sErrMsg;
        }
        #endregion

        #region "LG"
        #region "GetProdNoticeList"
        /// <summary>
        /// Maps the four category codes for the promotion number, asks cscArrayList_ProdNotice for
        /// the entries along with their code and title, and joins the entries into one JSON array
        /// string.
        /// </summary>
        public void GetProdNoticeList(string sAddNum, string sBrand, 
                                      string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S,
                                      out string sNoticeCode, out string sNoticeTitle, out string sProdNoticeList)
        {
            #region 변수
            sNoticeCode = String.Empty;
            sNoticeTitle = String.Empty;

            sProdNoticeList = String.Empty;
            #endregion
            try
            {
                System.Collections.ArrayList aArrayList = new System.Collections.ArrayList();
                bool bResult = false;

                #region 대분류
                String sCcode1 = String.Empty;
                String sCcode2 = String.Empty;
                String sCcode3 = String.Empty;
                String sCcode4 = String.Empty;
                String sCcode5 = String.Empty;

                // GetCcodeAdd returns five codes, and only the first four are passed on.
                addCommon.GetCcodeAdd(sAddNum, sCcode1S, sCcode2S, sCcode3S, sCcode4S,
                                      out sCcode1, out sCcode2, out sCcode3, out sCcode4, out sCcode5);
                #endregion

                arrayList_ProdNotice.GetArrayList_ProdNotice(sAddNum,
                    sCcode1, sCcode2, sCcode3, sCcode4,
                    out sNoticeCode, out sNoticeTitle,
                    ref aArrayList, out bResult);
                

                // Without a result the list stays empty, while code and title keep whatever the
                // lookup set.
                if (!bResult)
                {
                    return;
                }

                // Example: entries "A", "" and "B" move the counter to 1, keep it at 1, then move
                // it to 2, so only B gets a leading comma.
                int iCntD = 0;

                #region sProdNoticeList
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("[");

                // The counter goes up before each call for non-empty entries only and is used to add
                // commas between items, so empty entries that are skipped do not count.
                foreach (string r in aArrayList)
                {
                    if (r.Length > 0) iCntD++;
                    AddProdNoticeJson(r, ref iCntD, ref sb);
                }

                sb.Append("]");

                sProdNoticeList = sb.ToString();

                if (sProdNoticeList.Length < 1)
                {
                    sProdNoticeList = "^^";
                }

                // Every ^ becomes a double quote, including any ^ that came in with the entries.
                // An entry "Cotton" with no colon ends up as {"Title":"항목","Value":"Cotton"}.
                sProdNoticeList = sProdNoticeList.Replace("^", "\"");

                // With an empty brand, the [Brand] token stays in the text.
                if (sBrand.Length > 0)
                {
                    sProdNoticeList = sProdNoticeList.Replace("[Brand]", sBrand);
                }

                #endregion
            }
            catch (Exception f)
            {
                msgbox.Error("분류별 품목고시 상세보기", f, true);
            }
        }

        /// <summary>
        /// Appends one entry to sb as an object, using ^ for every double quote; the caller swaps
        /// these afterwards.
        /// </summary>
        public void AddProdNoticeJson(String sNotice, ref int iCntD, ref System.Text.StringBuilder sb)
        {
            if (sNotice.Length < 1)
            {
                return;
            }            

            string sTitle = String.Empty;
            string sValue = String.Empty;
            string sProdNoticeData = String.Empty;

            // With a colon, the title is what StartEnd takes between the marker "(^^*)" and the
            // colon, and the value is what it takes between the colon and that marker. Without a
            // colon, the whole entry becomes the value under the fixed title 항목.
            if (sNotice.IndexOf(":") > -1)
            {
                sTitle = tcommon.StartEnd(sNotice, "(^^*)", ":");
                sValue = tcommon.StartEnd(sNotice, ":", "(^^*)");
                sProdNoticeData = "{^Title^:^" + sTitle + "^,^Value^:^" + sValue + "^}";
            }
            else
            {
                sProdNoticeData = "{^Title^:^항목^,^Value^:^" + sNotice + "^}";
            }

            // A comma is added only from the second counted entry on. Empty entries are not
            // counted, so the first written object gets no leading comma.
            if (iCntD > 1)
            {
                sb.Append(",");
            }
            sb.Append(sProdNoticeData);            
        }
        #endregion
        #endregion

        #region Class Closing
        WelraLix.cscAdd.cscAddCommon addCommon = new WelraLix.cscAdd.cscAddCommon();
        WelraLix.cscArrayList.cscArrayList_ProdNotice arrayList_ProdNotice = new WelraLix.cscArrayList.cscArrayList_ProdNotice();
        WelraLix.cscCommon.cscCate cate = new WelraLix.cscCommon.cscCate();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        #endregion
    }
}
