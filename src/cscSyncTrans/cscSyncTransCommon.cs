using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// The values a product sync posts besides the product row: the account and nation, weight
    /// info and option count, the final name and brand, the lowest option prices, and the sent
    /// flag written back to the product table.
    /// </summary>
    class cscSyncTransCommon
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #region 전송값 (GetTransValue)

        /// <summary>
        /// The product values that go with a post: sCustIDTrans is the signed-in account,
        /// sNationTrans the nation text (the product row's when none is passed), sDevInfo the weight
        /// tags that the maximum check reads ("W:{weight}|", "CT:{ct}|" from the nation text, and
        /// with bPriceMall "SP:{sale price}|"), sSizeLength the number of the product's options in
        /// cgSizeMain, and sBrand and sPname the passed brand and name, or the product row's
        /// (cgProdMain Brand, PnameD) where none is passed. Without a product row the passed values
        /// stay.
        /// </summary>
        public void GetTransValue(string sMallKind, string sMallID, string sProdInc,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sNation, string sColorInfo, string sSizeInfo,
            string sSprice, string sLprice, string sLrprice, string sSrprice,
            string sBrandOrg, string sPnameOrg, string sWeight, bool bPriceMall,
            out string sCustIDTrans, out string sNationTrans, out string sDevInfo, out string sSizeLength,
            out string sBrand, out string sPname)
        {
            sCustIDTrans = login.GetLoginID();
            sNationTrans = sNation ?? string.Empty;
            sBrand = sBrandOrg ?? string.Empty;
            sPname = sPnameOrg ?? string.Empty;
            sSizeLength = "0";

            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sTname = "_" + (sMallID ?? string.Empty).Replace("-", string.Empty) + "_" + sMallKind;
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 Brand, PnameD, Nation from [" + sDBO + "].cgProdMain" + sTname + " where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    if (sBrand.Trim().Length < 1) { sBrand = rdr["Brand"].ToString().Trim(); }
                    if (sPname.Trim().Length < 1) { sPname = rdr["PnameD"].ToString().Trim(); }
                    if (sNationTrans.Trim().Length < 1) { sNationTrans = rdr["Nation"].ToString().Trim(); }
                }
                rdr.Close();

                sqlString = "select count(*) from [" + sDBO + "].cgSizeMain" + sTname + " where ProdInc = @ProdInc and DeleteYes = 0";
                sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sSizeLength = Convert.ToString(sCmd.ExecuteScalar(), CultureInfo.InvariantCulture);

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송값가져오기:Query:" + sqlString, ex, true);
            }

            StringBuilder sbDevInfo = new StringBuilder();
            sbDevInfo.Append("W:" + (sWeight ?? string.Empty).Trim() + "|");
            if (sNationTrans.IndexOf("CT:", StringComparison.Ordinal) > -1)
            {
                sbDevInfo.Append("CT:" + tcommon.StartEnd(sNationTrans, "CT:", "|").Trim() + "|");
            }
            if (bPriceMall)
            {
                sbDevInfo.Append("SP:" + (sSrprice ?? string.Empty).Trim() + "|");
            }
            sDevInfo = sbDevInfo.ToString();
        }

        /// <summary>
        /// GetTransValue for callers that pass no colour info.
        /// </summary>
        public void GetTransValue(string sMallKind, string sMallID, string sProdInc,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sNation, string sSizeInfo,
            string sSprice, string sLprice, string sLrprice, string sSrprice,
            string sBrandOrg, string sPnameOrg, string sWeight, bool bPriceMall,
            out string sCustIDTrans, out string sNationTrans, out string sDevInfo, out string sSizeLength,
            out string sBrand, out string sPname)
        {
            GetTransValue(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4,
                sNation, string.Empty, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice,
                sBrandOrg, sPnameOrg, sWeight, bPriceMall,
                out sCustIDTrans, out sNationTrans, out sDevInfo, out sSizeLength, out sBrand, out sPname);
        }

        #endregion

        #region 사용자 개인정보 처리 (GetTransValueLastArrange)

        private static readonly Regex rgxEmail = new Regex(@"[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}");
        private static readonly Regex rgxPhone = new Regex(@"(?<!\d)0\d{1,2}[-. ]?\d{3,4}[-. ]?\d{4}(?!\d)");

        /// <summary>
        /// 사용자 개인정보 처리: e-mail addresses and phone numbers (such as 010-1234-5678) are
        /// taken out of the name, brand and story before they are posted.
        /// </summary>
        public void GetTransValueLastArrange(string sMallKind, string sMallID, ref string sPname, ref string sBrand, ref string sStory)
        {
            sPname = ClearPersonal(sPname);
            sBrand = ClearPersonal(sBrand);
            sStory = ClearPersonal(sStory);
        }

        public void GetTransValueLastArrange(string sMallKind, string sMallID, string sProdInc, string sColorInfo, string sSizeInfo,
            ref string sPname, ref string sBrand, ref string sStory)
        {
            GetTransValueLastArrange(sMallKind, sMallID, ref sPname, ref sBrand, ref sStory);
        }

        public void GetTransValueLastArrange(string sMallKind, string sMallID, string sProdInc, string sPurl, string sColorInfo, string sSizeInfo,
            ref string sPname, ref string sProdDescript, ref string sStory)
        {
            GetTransValueLastArrange(sMallKind, sMallID, ref sPname, ref sProdDescript, ref sStory);
        }

        private string ClearPersonal(string sValue)
        {
            if (sValue == null)
            {
                return string.Empty;
            }
            sValue = rgxEmail.Replace(sValue, string.Empty);
            return rgxPhone.Replace(sValue, string.Empty);
        }

        #endregion

        #region 옵션가격 (SizeInfoP)

        /// <summary>
        /// "1" when two or more colours of the colour info
        /// ("color~~Bimg^Simg^Zimg1^...^|CINC{n}***...") share the same first zoom image, else "0".
        /// </summary>
        public string GetSameZimgYes(string sColorInfo)
        {
            if (sColorInfo == null)
            {
                return "0";
            }
            string sFirst = null;
            int iCnt = 0;
            foreach (string sColor in sColorInfo.Split(new string[] { "***" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (sColor.IndexOf("~~", StringComparison.Ordinal) < 0)
                {
                    continue;
                }
                string[] asImg = tcommon.StartEnd(sColor, "~~", "(^^*)").Split('^');
                string sZimg1 = asImg.Length > 2 ? asImg[2].Trim() : string.Empty;
                if (sZimg1.Length < 1)
                {
                    return "0";
                }
                if (sFirst == null)
                {
                    sFirst = sZimg1;
                }
                else if (sFirst != sZimg1)
                {
                    return "0";
                }
                iCnt++;
            }
            return iCnt > 1 ? "1" : "0";
        }

        /// <summary>
        /// The option prices for the price log: one line per option, "colour / size L.. S.. R..".
        /// </summary>
        public string GetSizeInfoForPriceView(string sSizeInfoP)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string[] asOpt in SplitSizeInfoP(sSizeInfoP))
            {
                sb.AppendLine(asOpt[0] + " / " + asOpt[1].Replace("|", " "));
            }
            return sb.ToString();
        }

        /// <summary>
        /// SizeInfoP in the plain layout that Elvarex reads: each option becomes
        /// "size|L{list}|S{sale}|R{retail}", where the retail list price (|LR) takes the place of
        /// |L and the retail sale price (|SR) that of |R when present.
        /// Example: "Red~~M|L10|S9|LR20|SR18^" gives "Red~~M|L20|S9|R18^".
        /// </summary>
        public string GetSizePElvarex(string sSizeInfoP)
        {
            StringBuilder sb = new StringBuilder();
            string sColorB = null;
            foreach (string[] asOpt in SplitSizeInfoP(sSizeInfoP))
            {
                if (asOpt[0] != sColorB)
                {
                    if (sColorB != null) { sb.Append("***"); }
                    sb.Append(asOpt[0] + "~~");
                    sColorB = asOpt[0];
                }
                string[] asField = asOpt[1].Split('|');
                string sL = GetField(asField, "LR") ?? GetField(asField, "L") ?? string.Empty;
                string sS = GetField(asField, "S") ?? string.Empty;
                string sR = GetField(asField, "SR") ?? GetField(asField, "R") ?? string.Empty;
                sb.Append(asField[0] + "|L" + sL + "|S" + sS + "|R" + sR + "^");
            }
            return sb.ToString();
        }

        /// <summary>
        /// The lowest retail price (|R, else |SR) of the options above zero; sSrprice when no
        /// option has one.
        /// </summary>
        public void GetTransValueSrpriceMin(string sSrprice, string sSizeInfoP, out string sSrpriceMin)
        {
            double dMin = GetOptPriceMin(sSizeInfoP);
            sSrpriceMin = dMin > 0 ? dMin.ToString(CultureInfo.InvariantCulture) : sSrprice;
        }

        /// <summary>
        /// GetTransValueSrpriceMin for the linker post, which takes whole won: the lowest option
        /// retail price rounded, or sSrprice without its ".00".
        /// </summary>
        public void GetTransValueSrpriceMin_Linker(string sSrprice, string sSizeInfoP, out string sSpriceTv)
        {
            double dMin = GetOptPriceMin(sSizeInfoP);
            sSpriceTv = dMin > 0 ? Math.Round(dMin, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture)
                                 : (sSrprice ?? string.Empty).Replace(".00", string.Empty);
        }

        /// <summary>
        /// The lowest option price for the add channel: the add channel's price (sSrpriceAdd) is
        /// above or below the mall's price (sSrprice) by some amount, and the lowest option price
        /// (sSrpriceMin) moves by the same amount, so 10000 / 12000 / 9000 gives 11000. A result
        /// below zero or a price that is not a number keeps sSrpriceMin.
        /// </summary>
        public void GetTransValueSapriceMin(string sSrprice, string sSrpriceAdd, string sSrpriceMin, out string sSapriceMin)
        {
            sSapriceMin = sSrpriceMin;
            double dBase, dAdd, dMin;
            if (!TryPrice(sSrprice, out dBase) || !TryPrice(sSrpriceAdd, out dAdd) || !TryPrice(sSrpriceMin, out dMin))
            {
                return;
            }
            double dResult = dMin + (dAdd - dBase);
            if (dResult >= 0)
            {
                sSapriceMin = dResult.ToString(CultureInfo.InvariantCulture);
            }
        }

        private double GetOptPriceMin(string sSizeInfoP)
        {
            double dMin = 0;
            foreach (string[] asOpt in SplitSizeInfoP(sSizeInfoP))
            {
                string[] asField = asOpt[1].Split('|');
                double dPrice;
                if (TryPrice(GetField(asField, "R") ?? GetField(asField, "SR"), out dPrice) && dPrice > 0)
                {
                    if (dMin == 0 || dPrice < dMin) { dMin = dPrice; }
                }
            }
            return dMin;
        }

        /// <summary>
        /// The options of SizeInfoP ("color~~opt^opt^***color~~opt^"): colour and option text.
        /// </summary>
        private System.Collections.Generic.List<string[]> SplitSizeInfoP(string sSizeInfoP)
        {
            var alOpt = new System.Collections.Generic.List<string[]>();
            if (sSizeInfoP == null)
            {
                return alOpt;
            }
            foreach (string sGroup in sSizeInfoP.Split(new string[] { "***" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = sGroup.IndexOf("~~", StringComparison.Ordinal);
                string sColor = i > -1 ? sGroup.Substring(0, i) : string.Empty;
                string sOpts = i > -1 ? sGroup.Substring(i + 2) : sGroup;
                foreach (string sOpt in sOpts.Split('^'))
                {
                    if (sOpt.Trim().Length > 0)
                    {
                        alOpt.Add(new string[] { sColor, sOpt });
                    }
                }
            }
            return alOpt;
        }

        /// <summary>
        /// The value of the field named sName (a name and then the value, as "LR12000"); the size
        /// text in front is not a field. Null when the option has no such field.
        /// </summary>
        private string GetField(string[] asField, string sName)
        {
            for (int i = 1; i < asField.Length; i++)
            {
                string sField = asField[i];
                if (sField.StartsWith(sName, StringComparison.Ordinal)
                    && (sField.Length == sName.Length || !char.IsLetter(sField[sName.Length])))
                {
                    return sField.Substring(sName.Length);
                }
            }
            return null;
        }

        private bool TryPrice(string sPrice, out double dPrice)
        {
            return double.TryParse((sPrice ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dPrice);
        }

        #endregion

        #region 전송완료 (UpdateTransYes_To_ProdMain)

        /// <summary>
        /// Writes the send result ("1" sent, "0" failed, "2" to send again) into TransYes of the
        /// product in cgProdMain_{mall}_{kind}, with the date. csfMain_DataHtml passes the mall
        /// kind (its 국가 column) as strMallID and the mall ID (its 쇼핑몰 column) as strMallShop.
        /// A result that is not a number is not written.
        /// </summary>
        public void UpdateTransYes_To_ProdMain(string strMallID, string strMallShop, string strProdCd, string strResult)
        {
            double dResult;
            if (!TryPrice(strResult, out dResult))
            {
                return;
            }
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sTname = "_" + (strMallShop ?? string.Empty).Replace("-", string.Empty) + "_" + strMallID;
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                sqlString = "update [" + sDBO + "].cgProdMain" + sTname
                          + " set TransYes = @TransYes, TransDate8 = convert(varchar, getdate(), 112), TransDate = getdate()"
                          + " where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@TransYes", (int)dResult);
                sCmd.Parameters.AddWithValue("@ProdInc", strProdCd ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송완료처리:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        /// <summary>
        /// The encoding of a WebClient reply: the charset its Content-Type declares, or the client's
        /// own encoding when it declares none or one that is not known.
        /// </summary>
        public static Encoding ReplyEncoding(WebClient wcli)
        {
            string sType = wcli.ResponseHeaders?["Content-Type"] ?? string.Empty;
            int iPos = sType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
            if (iPos > -1)
            {
                string sCharset = sType.Substring(iPos + 8).Split(';')[0].Trim().Trim('"');
                try
                {
                    return Encoding.GetEncoding(sCharset);
                }
                catch (ArgumentException)
                {
                }
            }
            return wcli.Encoding;
        }
    }
}
