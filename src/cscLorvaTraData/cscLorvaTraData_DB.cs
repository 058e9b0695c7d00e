/*
 * Writes one product record per call into a table in the "cbtdb" database whose name is built from
 * the login ID and the shop kind and ID. The row is inserted when its ProdInc is not yet in the
 * table and updated otherwise. The caller supplies every column as a string, and the login and
 * version helpers add the customer, service, operator and CMVer values. Apostrophes in the
 * free-text fields become '^', and empty AddValue and RateValue get defaults, before the values
 * are bound as parameters. The SQL text comes back through sQueryO only when the command ran
 * without an exception; failures are shown in a message box and not rethrown.
 */
using WelraLix.cpy0Version;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTraData
{
    class cscLorvaTraData_DB
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVersion version = new cscVersion();

        #region =N 상품정보 DB 저장하기 SaveNHDB(sQueryO)
        /// <summary>
        /// Callers can treat a non-empty sQueryO as the sign that the row was saved, since it is
        /// set only after ExecuteNonQuery returns. All values, numbers included, arrive as strings
        /// and are bound as text.
        /// </summary>
        public void SaveNHDB(string sMallKind, string sMallID, string sProdInc, string sPkind,
            string sPname, string sBrand, string sItemCode, string sSku, string sNation, string sMaker,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth,
            string sPurl, string sPimg, string sPimgP, string sPimgD,string sLogoImg,
            string sStock, string sLprice, string sSprice, string sLpriceP, string sSpriceP,
            string sLrprice, string sSrprice, string sAddValue, string sRateValue,
            string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate,string sWeightTxt,
            string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax,
            string sPrate, string sProfit,string sSizeLength, string sSameZimgYes, string sStory,
            string sColorInfo, string sSizeInfo, string sStillInfo,
            string sDevInfo1, string sDevInfo2, out string sQueryO)
        {
            sQueryO = string.Empty;
            string sQuery = string.Empty;
            // The login ID is both a column value and part of the table name, so each customer
            // writes to a separate table.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            // GetMallKindID reduces the shop kind and ID to one suffix, which is appended to the
            // table name after the login ID.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sCMVer = version.GetVersion();

            // Sixteen fields have every apostrophe replaced with '^'. LogoImg and the category,
            // price, rate, fee and flag fields are bound unchanged.
            ArrangeCBTValue(ref sPname);
            ArrangeCBTValue(ref sBrand);
            ArrangeCBTValue(ref sItemCode);
            ArrangeCBTValue(ref sSku);
            ArrangeCBTValue(ref sNation);
            ArrangeCBTValue(ref sMaker);
            ArrangeCBTValue(ref sPurl);
            ArrangeCBTValue(ref sPimg);
            ArrangeCBTValue(ref sPimgP);
            ArrangeCBTValue(ref sPimgD);
            ArrangeCBTValue(ref sStory);
            ArrangeCBTValue(ref sColorInfo);
            ArrangeCBTValue(ref sSizeInfo);
            ArrangeCBTValue(ref sStillInfo);
            ArrangeCBTValue(ref sDevInfo1);
            ArrangeCBTValue(ref sDevInfo2);

            // Empty strings are replaced so these two columns never receive blank text: AddValue
            // "" becomes "0" and RateValue "" becomes "1", while a value such as "1.3" is kept as
            // given.
            if(sAddValue.Length < 1)
            {
                sAddValue = "0";
            }

            if(sRateValue.Length < 1)
            {
                sRateValue = "1";
            }

            // Both the connection and the schema owner come from the "cbtdb" entry, and the owner
            // is wrapped in square brackets in front of each table name.
            SqlConnection Conn = db.Open("cbtdb");
            string sDBO = db.GetDBO("cbtdb");
            try
            {
                StringBuilder SQL = new StringBuilder();
                SqlCommand Cmd = new SqlCommand();
                // The existence check, the insert and the update are sent as one batch in a single
                // ExecuteNonQuery. ProdInc is the only column used to find an existing row.
                SQL.AppendLine("if not exists(select Cinc from [" + sDBO + "].csCBTDB_" + sCustID + sMallKindID + " where ProdInc = @ProdInc)");
                SQL.AppendLine(" begin");
                SQL.AppendLine(" insert [" + sDBO + "].csCBTDB_" + sCustID + sMallKindID);
                SQL.AppendLine(" (CustID, ServiceID, MallKind, MallID, ProdInc,");
                SQL.AppendLine(" Pkind, Pname, Brand, ItemCode, Sku, Nation, Maker,");
                SQL.AppendLine(" Ccode1, Ccode2, Ccode3, Ccode4, Depth, Purl, Pimg, PimgP, PimgD,LogoImg,");
                SQL.AppendLine(" Stock, Lprice, Sprice, LpriceP, SpriceP, Lrprice, Srprice, AddValue,RateValue,");
                SQL.AppendLine(" Lsprice, Ssprice, ExchangeRate, Shipping, Trate, WeightTxt,");
                SQL.AppendLine(" DeliveryFee, Drate, Dadd, Krate, Kadd,");
                SQL.AppendLine(" Crate, CstdD ,CstdK, CstdType, Customs, AddTax,");
                SQL.AppendLine(" Prate, Profit, SizeLength, SameZimgYes, Story,");
                SQL.AppendLine(" ColorInfo, SizeInfo, StillInfo,");
                SQL.AppendLine(" DevInfo1, DevInfo2, MDID, CMVer,");
                SQL.AppendLine(" CreateDate, CreateDate8, CreateOper, ModifyDate, ModifyDate8, ModifyOper)");
                SQL.AppendLine(" values");
                SQL.AppendLine(" (@CustID,@ServiceID,@MallKind,@MallID,@ProdInc,");
                SQL.AppendLine("@Pkind,@Pname,@Brand,@ItemCode,@Sku,@Nation,@Maker,");
                SQL.AppendLine("@Ccode1,@Ccode2,@Ccode3,@Ccode4,@Depth,@Purl,@Pimg,@PimgP,@PimgD,@LogoImg,");
                SQL.AppendLine("@Stock,@Lprice,@Sprice,@LpriceP,@SpriceP,@Lrprice,@Srprice,@AddValue,@RateValue,");
                SQL.AppendLine("@Lsprice,@Ssprice,@ExchangeRate,@Shipping,@Trate,@WeightTxt,");
                SQL.AppendLine("@DeliveryFee,@Drate,@Dadd,@Krate,@Kadd,");
                SQL.AppendLine("@Crate,@CstdD,@CstdK,@CstdType,@Customs,@AddTax,");
                SQL.AppendLine("@Prate,@Profit,@SizeLength,@SameZimgYes,@Story,");
                SQL.AppendLine("@ColorInfo,@SizeInfo,@StillInfo,");
                SQL.AppendLine("@DevInfo1,@DevInfo2,@MDID,@CMVer,");
                // Style 112 of convert gives yyyymmdd text, so the Date8 columns hold only the
                // date while CreateDate and ModifyDate keep the full getdate() value. On insert,
                // MDID fills the MDID, CreateOper and ModifyOper columns.
                SQL.AppendLine(" getdate(), convert(varchar,getdate(),112),@MDID,");
                SQL.AppendLine(" getdate(), convert(varchar,getdate(),112), @MDID)");
                SQL.AppendLine(" end");
                SQL.AppendLine(" else");
                SQL.AppendLine(" begin");
                // The update leaves CustID, ServiceID, MallKind, MallID, Pkind, MDID and the
                // Create columns as first inserted, and stamps only ModifyDate, ModifyDate8 and
                // ModifyOper.
                SQL.AppendLine(" update [" + sDBO + "].csCBTDB_" + sCustID + sMallKindID);
                SQL.AppendLine(" set Pname=@Pname, Brand=@Brand, ItemCode=@ItemCode, Sku=@Sku,");
                SQL.AppendLine("Nation =@Nation, Maker=@Maker,");
                SQL.AppendLine("Ccode1 =@Ccode1, Ccode2=@Ccode2, Ccode3=@Ccode3, Ccode4=@Ccode4,");
                SQL.AppendLine("Depth =@Depth, Purl=@Purl, Pimg=@Pimg, PimgP=@PimgP, PimgD=@PimgD,");
                SQL.AppendLine("LogoImg =@LogoImg, Stock=@Stock, Lprice=@Lprice, Sprice=@Sprice,");
                SQL.AppendLine("LpriceP =@LpriceP, SpriceP=@SpriceP, Lrprice=@Lrprice, Srprice=@Srprice,");
                SQL.AppendLine("AddValue =@AddValue, RateValue=@RateValue, Lsprice=@Lsprice, Ssprice=@Ssprice,");
                SQL.AppendLine("ExchangeRate =@ExchangeRate, Shipping=@Shipping, Trate=@Trate, WeightTxt=@WeightTxt,");
                SQL.AppendLine("DeliveryFee =@DeliveryFee, Drate=@Drate, Dadd=@Dadd, Krate=@Krate, Kadd=@Kadd, ");
                SQL.AppendLine("Crate =@Crate, CstdD=@CstdD, CstdK=@CstdK,");
                SQL.AppendLine("CstdType=@CstdType, Customs=@Customs, AddTax=@AddTax, Prate=@Prate, Profit=@Profit,");
                SQL.AppendLine("SizeLength=@SizeLength,");
                SQL.AppendLine("SameZimgYes =@SameZimgYes, Story=@Story, ColorInfo=@ColorInfo, SizeInfo=@SizeInfo,");
                SQL.AppendLine("StillInfo=@StillInfo, DevInfo1=@DevInfo1, DevInfo2=@DevInfo2,CMVer=@CMVer,");
                SQL.AppendLine("ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(),ModifyOper=@MDID ");
                SQL.AppendLine(" where ProdInc =@ProdInc ");
                SQL.AppendLine(" end");

                // Trim drops the final line break left by AppendLine. The same text is executed,
                // returned in sQueryO and shown in any error message.
                sQuery = SQL.ToString().Trim();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandText = sQuery;
                // Each placeholder is bound once even where the batch uses it more than once, as
                // with @MDID, which appears three times in the insert and once in the update.
                AddParam(Cmd, "@CustID", sCustID);
                AddParam(Cmd, "@ServiceID", sServiceID);
                AddParam(Cmd, "@MallKind", sMallKind);
                AddParam(Cmd, "@MallID", sMallID);
                AddParam(Cmd, "@ProdInc", sProdInc);
                AddParam(Cmd, "@Pkind", sPkind);
                AddParam(Cmd, "@Pname", sPname);
                AddParam(Cmd, "@Brand", sBrand);
                AddParam(Cmd, "@ItemCode", sItemCode);
                AddParam(Cmd, "@Sku", sSku);
                AddParam(Cmd, "@Nation", sNation);
                AddParam(Cmd, "@Maker", sMaker);
                AddParam(Cmd, "@Ccode1", sCcode1);
                AddParam(Cmd, "@Ccode2", sCcode2);
                AddParam(Cmd, "@Ccode3", sCcode3);
                AddParam(Cmd, "@Ccode4", sCcode4);
                AddParam(Cmd, "@Depth", sDepth);
                AddParam(Cmd, "@Purl", sPurl);
                AddParam(Cmd, "@Pimg", sPimg);
                AddParam(Cmd, "@PimgP", sPimgP);
                AddParam(Cmd, "@PimgD", sPimgD);
                AddParam(Cmd, "@LogoImg", sLogoImg);
                AddParam(Cmd, "@Stock", sStock);
                AddParam(Cmd, "@Lprice", sLprice);
                AddParam(Cmd, "@Sprice", sSprice);
                AddParam(Cmd, "@LpriceP", sLpriceP);
                AddParam(Cmd, "@SpriceP", sSpriceP);
                AddParam(Cmd, "@Lrprice", sLrprice);
                AddParam(Cmd, "@Srprice", sSrprice);
                AddParam(Cmd, "@AddValue", sAddValue);
                AddParam(Cmd, "@RateValue", sRateValue);
                AddParam(Cmd, "@Lsprice", sLsprice);
                AddParam(Cmd, "@Ssprice", sSsprice);
                AddParam(Cmd, "@ExchangeRate", sExchangeRate);
                AddParam(Cmd, "@Shipping", sShipping);
                AddParam(Cmd, "@Trate", sTrate);
                AddParam(Cmd, "@WeightTxt", sWeightTxt);
                AddParam(Cmd, "@DeliveryFee", sDeliveryFee);
                AddParam(Cmd, "@Drate", sDrate);
                AddParam(Cmd, "@Dadd", sDadd);
                AddParam(Cmd, "@Krate", sKrate);
                AddParam(Cmd, "@Kadd", sKadd);
                AddParam(Cmd, "@Crate", sCrate);
                AddParam(Cmd, "@CstdD", sCstdD);
                AddParam(Cmd, "@CstdK", sCstdK);
                AddParam(Cmd, "@CstdType", sCstdType);
                AddParam(Cmd, "@Customs", sCustoms);
                AddParam(Cmd, "@AddTax", sAddTax);
                AddParam(Cmd, "@Prate", sPrate);
                AddParam(Cmd, "@Profit", sProfit);
                AddParam(Cmd, "@SizeLength", sSizeLength);
                AddParam(Cmd, "@SameZimgYes", sSameZimgYes);
                AddParam(Cmd, "@Story", sStory);
                AddParam(Cmd, "@ColorInfo", sColorInfo);
                AddParam(Cmd, "@SizeInfo", sSizeInfo);
                AddParam(Cmd, "@StillInfo", sStillInfo);
                AddParam(Cmd, "@DevInfo1", sDevInfo1);
                AddParam(Cmd, "@DevInfo2", sDevInfo2);
                AddParam(Cmd, "@MDID", sMDID);
                AddParam(Cmd, "@CMVer", sCMVer);
                Cmd.ExecuteNonQuery();

                // Reached only when ExecuteNonQuery did not throw; on an exception sQueryO keeps
                // the empty value set at the start.
                sQueryO = sQuery;
            }
            catch (Exception ex)
            {
                // The message carries the exception text and the SQL text, which is still empty if
                // the failure came before the query was built.
                msgbox.Infomation("마이티 저장하기:오류:" + ex.ToString() + ":쿼리:" + sQuery, "실행오류");
            }
            finally
            {
                // The connection is closed whether the command succeeds or throws.
                db.Close(Conn);
            }
        }

        /// <summary>
        /// Passes each value as a string through AddWithValue, so the parameter type is inferred as
        /// nvarchar and any conversion to the column types is left to SQL Server. A null value is
        /// sent as an empty string, not as DBNull.
        /// </summary>
        private void AddParam(SqlCommand Cmd, string sName, string sValue)
        {
            Cmd.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }
        #endregion =N End

        #region =B CBT정보 Replace 처리  ArrangeCBTValue(ref sValue)
        /// <summary>
        /// Works on the caller's variable through ref and replaces every apostrophe, not just the
        /// first. For example, "Kid's Hat" becomes "Kid^s Hat", and text without apostrophes is
        /// unchanged.
        /// </summary>
        public void ArrangeCBTValue(ref string sValue)
        {
            sValue = sValue.Replace("'", "^");
        }

        #endregion =B End


    }
}
