/*
 * Works out a delivery fee for price correction. It first asks the product-weight link for a fee,
 * and only when that fails does it parse the CT weight out of the nation string and look up the
 * cgPriceWeight row whose WeightS–WeightE range contains it for the mall kind. The fee comes back
 * through the ref dDeliFee, and each step appends a trace line to the ref StringBuilder. If no
 * source yields a fee, dDeliFee keeps the caller's value.
 */
using System;
using System.Linq;
using System.Text;

using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace WelraLix.cscPrice
{
    //가격별 배송비
    class cscPriceCorrect_Weight
    {
        #region class

        cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        cscPriceCorrect_ProdWeight pricecorrect_prodweight = new WelraLix.cscPrice.cscPriceCorrect_ProdWeight();
        cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        #endregion class

        /// <summary>
        /// Both lookups write into the same ref parameters, so a fee found by the product-weight
        /// link is never overwritten by the range table.
        /// </summary>
        public void GetPriceDeliFee(string sMallKind,string sNation, string sProdInc, ref double dDeliFee,ref StringBuilder sb)
        { 
            bool bCheck = pricecorrect_prodweight.GetPriceProdDeliFee(sProdInc, ref dDeliFee, ref sb);

            //가격 상품중량연결된 배송비가 설정 안되어있을경우 가격 중량별 관리를 참고하여 배송비 계산
            if (!bCheck)
            {
                // Reached only when GetPriceProdDeliFee returned false.
                GetPriceDeliFee_Main(sMallKind,sNation, ref dDeliFee, ref sb);
            }
        }

        //가격별 중량 체크해서 배송비 추가
        public void GetPriceDeliFee_Main(string sMallKind, string sNation, ref double dDeliFee,ref StringBuilder sb)
        {
            bool bCheck = false;
            string sSQL = string.Empty;

            //국내쇼핑몰은 무게체크 안함
            if(sNation.Length<1)
            {
                // An empty nation string means the mall has no weight analysis, so no query runs
                // and dDeliFee is left unchanged.
                sb.AppendLine("무게 분석 안되는 쇼핑몰");
            }
            else if(sNation.IndexOf("CT:")<0)
            {
                // The CT weight can only be read when the nation string carries a "CT:" marker.
                sb.AppendLine("CT:정보가 없는 쇼핑몰:"+sNation);
            }
            else
            {
                // The CT value is taken from sNation by tcommon.StartEnd using the "CT:" and "|"
                // delimiters, and it must be numeric before it is used as a weight.
                string sCT = tcommon.StartEnd(sNation, "CT:", "|");

                //"무게 분석이 안되는 쇼핑몰입니다."의 경우 숫자값이 아니기에 리턴
                if(!common.IsNumeric(sCT))
                {
                    sb.AppendLine("CT가 숫자값이 아님:"+sNation);
                }
                else
                {
                    // These are declared outside the try so the trace line after it can report the
                    // matched range.
                    string sWeightS = string.Empty;
                    string sWeightE = string.Empty;

                    try
                    {
                        string sLoginID = login.GetLoginID();
                        string sServiceID = login.GetServiceID();
                        string sMDID = login.GetMDID();

                        SqlConnection conn = db.Open(sLoginID);

                        string sDBO = db.GetDBO(sLoginID);
                        StringBuilder m_oStringBuilder = new StringBuilder();
                        // TOP 1 yields at most one row, so the read loop below runs once or not at
                        // all.
                        m_oStringBuilder.AppendLine("select top 1 DeliFee,WeightS,WeightE");
                        m_oStringBuilder.AppendLine(" from [" + sDBO + "].cgPriceWeight");
                        m_oStringBuilder.AppendLine(" where MallKind = @MallKind");
                        // BETWEEN is inclusive at both ends. For example, a CT of 2 matches a row
                        // with WeightS 1 and WeightE 2 as well as one with WeightS 2 and WeightE
                        // 3.
                        m_oStringBuilder.AppendLine(" and @CT between WeightS and WeightE");
                        sSQL = m_oStringBuilder.ToString().Trim();
                        SqlCommand cmd = new SqlCommand();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sSQL;
                        cmd.CommandTimeout = 300000;
                        cmd.Parameters.AddWithValue("@MallKind", (object)sMallKind ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@CT", (object)sCT ?? DBNull.Value);
                        SqlDataReader rs = cmd.ExecuteReader();
                        while (rs.Read())
                        {
                            string sDeliFee = rs["DeliFee"].ToString().Trim();
                            sWeightS =rs["WeightS"].ToString().Trim();
                            sWeightE = rs["WeightE"].ToString().Trim();
                            // A non-numeric DeliFee leaves bCheck false, so the row is reported as
                            // not set even though a range matched.
                            if (common.IsNumeric(sDeliFee))
                            {
                                bCheck =true;
                                dDeliFee = double.Parse(sDeliFee); 
                            }
                        }
                        rs.Close();
                        db.Close(conn);

                    }
                    catch (Exception f)
                    {
                        // Errors are shown in a message box instead of being rethrown, and
                        // execution continues to the trace lines below.
                        msgbox.Infomation("cgPriceWeight 값 검색하기:" + sSQL + ":" + f.ToString(), "실행오류");
                    }

                    // One summary line is appended in either case, giving the fee and range on
                    // success or the CT and nation on failure.
                    if(bCheck)
                    {
                        sb.AppendLine("■■가격관리_중량별관리:"+ dDeliFee .ToString()+ "/국가:" + sMallKind  + "/중량범위:"+sWeightS +"~"+ sWeightE);
                    }
                    else
                    {
                        sb.AppendLine("■■가격관리_중량별관리 설정안됨:CT:" + sCT + "/국가:" + sMallKind + "/Nation:" + sNation);
                    }

                }

            }
        }
    }
}
