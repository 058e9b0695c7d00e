/*
 * Applies a per-open-mall fee to the large and small result prices passed by reference, using the
 * newest AddValue/RateValue row for the given open-mall name. A series of gates decides whether
 * the fee applies at all. When it does not, the prices are left as they are and the outputs keep
 * the neutral add 0 and rate 1. The table name is built from the add-mall number through
 * addcommon, so each add-mall reads its own fee table.
 */
namespace WelraLix.cscPrice
{
    using System;
    using WelraLix.cscCommon;
    using WelraLix.cscSetting;
    using WelraLix.cscTakeCommon;
    using WelraLix.cscAdd;
    using WelraLix.cscDB;
    using WelraLix.cscMiniShop;
    using System.Data.SqlClient;
    using System.Text;
    using WelraLix.cscData;
    using WelraLix.cscSyncTrans;

    internal class cscPriceCorrect_OpenFee
    {
        #region Global

        private cscMsgBox msgbox = new cscMsgBox();
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private cscField field = new cscField();

        private cscSettingQuery settingquery = new cscSettingQuery();
        private cscSettingPrice settingprice = new cscSettingPrice();

        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        private cscAddNum addnum = new cscAddNum();
        private cscAddCommon addcommon = new cscAddCommon();

        private cscSettingAddSite settingaddsite = new cscSettingAddSite();

        private cscMiniShopMain minishopmain = new cscMiniShopMain();
        private cscMiniShopSetting minishopsetting = new cscMiniShopSetting();
        private cscPriceResultMall_Setting priceresultmall_setting = new cscPriceResultMall_Setting();

        private cscSettingPlusPack settingpluspack = new cscSettingPlusPack();

        private cscData.cscDataSetting datasetting = new cscData.cscDataSetting();

        private cscSyncTransSetting synctranssetting = new cscSyncTransSetting();

        #endregion

        /// <summary>
        /// 오픈몰별 더할 값을 가져온다.
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sOpenName"></param>
        public void GetOpenFeeArrange(string sAddNum, string sPkind, string sMallKind, string sMallID, string sOpenName, ref string sLrprice, ref string sSrprice, out string sAddValue, out string sRateValue, out bool bOpenFeeYes)
        {
            bOpenFeeYes = false;
            string sAddNumX = addcommon.GetAddNumX(sAddNum);
            string sAddTNameX = addcommon.GetAddTnameX(sAddNum);

            bool myLinker = addnum.AddYesPostLinker();

            // An empty small price is normalised to "0" before any gate, so the caller sees "0"
            // even when no fee is applied.
            if (sSrprice.Length < 1)
            {
                sSrprice = "0";
            }

            // These defaults are the identity for the formula below: (price + 0) * 1 = price.
            sAddValue = "0";
            sRateValue = "1";

            //수집의 전송방법 구하기
            string sTransKind = synctranssetting.TransKind();

            // Only price kind "S" gets an open-mall fee; every other kind returns with bOpenFeeYes
            // false.
            if (!sPkind.Equals("S"))
            {
                return;
            }

            //추가몰의 전송설정이 아닌 경우 pass
            if (!myLinker && !sTransKind.Equals("PostLinker"))
            {
                return;
            }

            //추가몰의 번호가 "0"이 아닌 경우만 계산하기(PostLinker 제외)
            if (sAddNum.Equals("0") && !sTransKind.Equals("PostLinker"))
            {
                return;
            }

            //계산한다.
            bOpenFeeYes = true;

            string sNameTXT = "Linker";
            try
            {
                int cnt = 0;
                string sSQL = string.Empty;
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("select top 1 AddValue,RateValue");
                sbSQL.Append(" from [" + sDBO + "].cg" + sNameTXT + "OpenFee" + sAddTNameX);
                sbSQL.Append(" where OpenName = @OpenName");
                // Ordering by Finc descending with top 1 picks the newest fee row for that
                // open-mall name. With no row, the prices stay unchanged.
                sbSQL.Append(" order by Finc desc");
                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                myComm.Parameters.AddWithValue("@OpenName", sOpenName ?? string.Empty);
                SqlDataReader myData = myComm.ExecuteReader();
                while (myData.Read())
                {
                    cnt++;
                    sAddValue = myData["AddValue"].ToString();
                    sRateValue = myData["RateValue"].ToString();

                    //실제 계산하기(곱하기)
                    double dAddValue = double.Parse(sAddValue);
                    double dRateValue = double.Parse(sRateValue);

                    double dNewLrprice = 0;
                    double dNewSrprice = 0;

                    double dLrprice = double.Parse(sLrprice);
                    double dSrprice = double.Parse(sSrprice);

                    // The fee is added first and then the rate is applied: Lrprice 10000, AddValue
                    // 2000 and RateValue 1.5 give (10000 + 2000) * 1.5 = 18000.
                    dNewLrprice = (dLrprice + dAddValue) * dRateValue;
                    dNewSrprice = (dSrprice + dAddValue) * dRateValue;

                    sLrprice = dNewLrprice.ToString();
                    sSrprice = dNewSrprice.ToString();
                }
                myData.Close();
                db.Close(myConn);
            }
            catch (Exception e)
            {
                msgbox.Error("목록보기", e, true);
            }
        }
    }
}
