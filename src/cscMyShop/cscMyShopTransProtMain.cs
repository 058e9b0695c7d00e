/*
 * Applies per-product protection values stored for a shop transfer, overwriting the computed
 * fields passed by ref. GetProtMain picks the add slot whose category kind is PostLinker and turns
 * it into a table-name part. It then reads every row for the product from the matching
 * cgLinkerProt table. Numeric columns replace values only when positive, and text columns only
 * when at least two characters long after trimming. sProtMsg reports whether any rows were found
 * and whether anything was applied.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace WelraLix.cscMyShop
{
    class cscMyShopTransProtMain
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCate addsettingcate = new cscAddSettingCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// 전송설정 보호정보를 적용한다.
        /// </summary>
        public void GetProtMain(string sMallKind, string sMallID, string sProdInc, ref string sProductName, ref string sSaleStatus, ref string sMaker, ref string sMaker_Dt, ref string sOrign, ref string sMakerPrice, ref string sSalePrice, ref string sSupplyPrice, ref string sMakerPriceP, ref string sSalePriceP, ref string sSupplyPriceP, ref string sDeliveryChargeType, ref string sDeliveryCharge, ref string sTaxYn, ref string sDetailDesc, ref string sNewDescTop, ref string sNewDescCenter, ref string sNewDescBottom, ref string sDescTypeTag, ref string sQuantity, ref string sSaleArea, ref string sPartnerIdTmp, ref string sSex, ref string sKeyword, ref string sModel, ref string sModelNo, ref string sBrand, ref string sAuthNo, ref string sExpiryDate, out string sProtMsg)
        {
            // Slots are tried in the order 1, 2, 3, and the first one that is enabled with kind
            // "PostLinker" wins. If none qualifies, sAddNum1 stays empty and GetAddTnameX receives
            // an empty slot.
            string sAddNum1 = string.Empty;
            if (addsetting.AddYes("1") && addsettingcate.CateKind("1").Equals("PostLinker"))
            {
                sAddNum1 = "1";
            }
            else if (addsetting.AddYes("2") && addsettingcate.CateKind("2").Equals("PostLinker"))
            {
                sAddNum1 = "2";
            }
            else if (addsetting.AddYes("3") && addsettingcate.CateKind("3").Equals("PostLinker"))
            {
                sAddNum1 = "3";
            }

            // sFieldDel becomes part of the table name, placed between cgLinkerProt and the mall
            // suffix.
            string sFieldDel = addcommon.GetAddTnameX(sAddNum1);

            bool bResult = false;
            StringBuilder sb1 = new StringBuilder();
            string sTemp = string.Empty;
            sProtMsg = string.Empty;
            // Reader and connection are declared outside the try so the finally block can close
            // whichever was opened, even after a failure.
            System.Data.SqlClient.SqlConnection oConn = null;
            SqlDataReader record = null;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                // Same mall suffix as elsewhere: dashes are dropped from the mall ID and the kind
                // is appended, so "12-34" and "B" give "_1234_B".
                string sMallIDSearch = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
                int iSaveCnt = 0;
                oConn = db.Open(sLoginID);
                string strDb = db.GetDBO(sLoginID);
                StringBuilder sbk = new StringBuilder();
                sbk.Append("select ProductName, SaleStatus, Maker, Maker_Dt, Orign,");
                sbk.Append("MakerPrice, SalePrice, SupplyPrice, MakerPriceP, SalePriceP, SupplyPriceP,Quantity,");
                sbk.Append("DeliveryChargeType, DeliveryCharge, TaxYn, DetailDesc, NewDescTop, NewDescCenter, NewDescBottom, DescTypeTag,SaleArea, PartnerIdTmp, Sex, Keyword, Model, ModelNo, Brand, AuthNo, ExpiryDate");
                // Only the product ID is a parameter; schema and table-name parts are concatenated
                // because SQL parameters cannot name tables.
                sbk.Append(" from [" + strDb + "].cgLinkerProt" + sFieldDel + sMallIDSearch + " where ProdInc = @ProdInc");

                sTemp = sbk.ToString().Trim();
                SqlCommand cmd3 = new SqlCommand();
                cmd3.Connection = oConn;
                cmd3.CommandType = System.Data.CommandType.Text;
                cmd3.CommandText = sTemp;
                cmd3.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // The query runs inside the try, so a missing table for this slot or mall raises
                // an error that is reported below rather than thrown to the caller.
                record = cmd3.ExecuteReader();

                // Every matching row is applied in turn, so with several rows a later row
                // overrides earlier ones for any field it supplies. iSaveCnt counts rows for the
                // final message.
                while (record.Read())
                {
                    iSaveCnt = iSaveCnt + 1;
                    string sProtProductName = record["ProductName"].ToString().Trim();
                    string sProtSaleStatus = record["SaleStatus"].ToString().Trim();
                    string sProtMaker = record["Maker"].ToString().Trim();
                    string sProtMaker_Dt = record["Maker_Dt"].ToString().Trim();
                    string sProtOrign = record["Orign"].ToString().Trim();
                    string sProtMakerPrice = record["MakerPrice"].ToString().Trim();
                    string sProtSalePrice = record["SalePrice"].ToString().Trim();
                    string sProtSupplyPrice = record["SupplyPrice"].ToString().Trim();
                    string sProtMakerPriceP = record["MakerPriceP"].ToString().Trim();
                    string sProtSalePriceP = record["SalePriceP"].ToString().Trim();
                    string sProtSupplyPriceP = record["SupplyPriceP"].ToString().Trim();
                    string sProtDeliveryChargeType = record["DeliveryChargeType"].ToString().Trim();
                    string sProtDeliveryCharge = record["DeliveryCharge"].ToString().Trim();
                    string sProtTaxYn = record["TaxYn"].ToString().Trim();
                    string sProtDetailDesc = record["DetailDesc"].ToString().Trim();
                    string sProtNewDescTop = record["NewDescTop"].ToString().Trim();
                    string sProtNewDescCenter = record["NewDescCenter"].ToString().Trim();
                    string sProtNewDescBottom = record["NewDescBottom"].ToString().Trim();
                    string sProtDescTypeTag = record["DescTypeTag"].ToString().Trim();
                    string sProtQuantity = record["Quantity"].ToString().Trim();
                    string sProtSaleArea = record["SaleArea"].ToString().Trim();
                    string sProtPartnerIdTmp = record["PartnerIdTmp"].ToString().Trim();
                    string sProtSex = record["Sex"].ToString().Trim();
                    string sProtKeyword = record["Keyword"].ToString().Trim();
                    string sProtModel = record["Model"].ToString().Trim();
                    string sProtModelNo = record["ModelNo"].ToString().Trim();
                    string sProtBrand = record["Brand"].ToString().Trim();
                    string sProtAuthNo = record["AuthNo"].ToString().Trim();
                    string sProtExpiryDate = record["ExpiryDate"].ToString().Trim();



                    // A numeric column counts only when IsNumeric accepts it; otherwise the value
                    // is 0, which leaves the caller's field unchanged.
                    double dMakerPrice = 0;
                    if (common.IsNumeric(sProtMakerPrice))
                    {
                        dMakerPrice = double.Parse(sProtMakerPrice);
                    }
                    double dSalePrice = 0;
                    if (common.IsNumeric(sProtSalePrice))
                    {
                        dSalePrice = double.Parse(sProtSalePrice);
                    }
                    double dSupplyPrice = 0;
                    if (common.IsNumeric(sProtSupplyPrice))
                    {
                        dSupplyPrice = double.Parse(sProtSupplyPrice);
                    }

                    double dMakerPriceP = 0;
                    if (common.IsNumeric(sProtMakerPriceP))
                    {
                        dMakerPriceP = double.Parse(sProtMakerPriceP);
                    }

                    double dSalePriceP = 0;
                    if (common.IsNumeric(sProtSalePriceP))
                    {
                        dSalePriceP = double.Parse(sProtSalePriceP);
                    }

                    double dSupplyPriceP = 0;
                    if (common.IsNumeric(sProtSupplyPriceP))
                    {
                        dSupplyPriceP = double.Parse(sProtSupplyPriceP);
                    }

                    double dQuantity = 0;
                    if (common.IsNumeric(sProtQuantity))
                    {
                        dQuantity = double.Parse(sProtQuantity);
                    }

                    // A protected price replaces the computed one only when it is positive, and it
                    // is rewritten through double.ToString. So a stored "12000.00" becomes
                    // "12000", and zero or negative values are ignored.
                    if (dMakerPrice > 0)
                    {
                        sMakerPrice = dMakerPrice.ToString();
                        sb1.Append("MakerPrice,");
                        bResult = true;
                    }

                    if (dSalePrice > 0)
                    {
                        sSalePrice = dSalePrice.ToString();
                        sb1.Append("SalePrice,");
                        bResult = true;
                    }

                    if (dSupplyPrice > 0)
                    {
                        sSupplyPrice = dSupplyPrice.ToString();
                        sb1.Append("SupplyPrice,");
                        bResult = true;
                    }

                    if (dMakerPriceP > 0)
                    {
                        sMakerPriceP = dMakerPriceP.ToString();
                        sb1.Append("MakerPriceP,");
                        bResult = true;
                    }

                    if (dSalePriceP > 0)
                    {
                        sSalePriceP = dSalePriceP.ToString();
                        sb1.Append("SalePriceP,");
                        bResult = true;
                    }

                    if (dSupplyPriceP > 0)
                    {
                        sSupplyPriceP = dSupplyPriceP.ToString();
                        sb1.Append("SupplyPriceP,");
                        bResult = true;
                    }

                    // Quantity follows the same rule, so a stored 0 cannot replace the quantity
                    // the caller passed in.
                    if (dQuantity > 0)
                    {
                        sQuantity = dQuantity.ToString();
                        sb1.Append("Quantity,");
                        bResult = true;
                    }

                    // Text columns need at least two characters after trimming, so a one-character
                    // value such as "Y" or "1" is ignored and the computed value stays.
                    if (sProtProductName.Trim().Length > 1)
                    {
                        sProductName = sProtProductName;
                        sb1.Append("ProductName,");
                        bResult = true;
                    }

                    if (sProtSaleStatus.Trim().Length > 1)
                    {
                        sSaleStatus = sProtSaleStatus;
                        sb1.Append("SaleStatus,");
                        bResult = true;
                    }

                    if (sProtMaker.Trim().Length > 1)
                    {
                        sMaker = sProtMaker;
                        sb1.Append("Maker,");
                        bResult = true;
                    }

                    if (sProtMaker_Dt.Trim().Length > 1)
                    {
                        sMaker_Dt = sProtMaker_Dt;
                        sb1.Append("Maker_Dt,");
                        bResult = true;
                    }

                    if (sProtOrign.Trim().Length > 1)
                    {
                        sOrign = sProtOrign;
                        sb1.Append("Orign,");
                        bResult = true;
                    }

                    if (sProtDeliveryChargeType.Trim().Length > 1)
                    {
                        sDeliveryChargeType = sProtDeliveryChargeType;
                        sb1.Append("DeliveryChargeType,");
                        bResult = true;
                    }

                    if (sProtDeliveryCharge.Trim().Length > 1)
                    {
                        sDeliveryCharge = sProtDeliveryCharge;
                        sb1.Append("DeliveryCharge,");
                        bResult = true;
                    }

                    // Codes follow the same length rule, so a stored tax or status code takes
                    // effect only with two or more characters.
                    if (sProtTaxYn.Trim().Length > 1)
                    {
                        sTaxYn = sProtTaxYn;
                        sb1.Append("TaxYn,");
                        bResult = true;
                    }

                    if (sProtDetailDesc.Trim().Length > 1)
                    {
                        // DetailDesc and NewDescTop are separate fields. In QueryProd the top
                        // description slot is filled from sDetailDesc1, the second copy of the
                        // description.
                        sDetailDesc = sProtDetailDesc;
                        sb1.Append("DetailDesc,");
                        bResult = true;
                    }

                    if (sProtNewDescTop.Trim().Length > 1)
                    {
                        sNewDescTop = sProtNewDescTop;
                        sb1.Append("NewDescTop,");
                        bResult = true;
                    }

                    if (sProtNewDescCenter.Trim().Length > 1)
                    {
                        sNewDescCenter = sProtNewDescCenter;
                        sb1.Append("NewDescCenter,");
                        bResult = true;
                    }

                    if (sProtNewDescBottom.Trim().Length > 1)
                    {
                        sNewDescBottom = sProtNewDescBottom;
                        sb1.Append("NewDescBottom,");
                        bResult = true;
                    }

                    if (sProtDescTypeTag.Trim().Length > 1)
                    {
                        sDescTypeTag = sProtDescTypeTag;
                        sb1.Append("DescTypeTag,");
                        bResult = true;
                    }

                    if (sProtSaleArea.Trim().Length > 1)
                    {
                        sSaleArea = sProtSaleArea;
                        sb1.Append("SaleArea,");
                        bResult = true;
                    }

                    if (sProtPartnerIdTmp.Trim().Length > 1)
                    {
                        sPartnerIdTmp = sProtPartnerIdTmp;
                        sb1.Append("PartnerIdTmp,");
                        bResult = true;
                    }

                    if (sProtSex.Trim().Length > 1)
                    {
                        sSex = sProtSex;
                        sb1.Append("Sex,");
                        bResult = true;
                    }

                    if (sProtKeyword.Trim().Length > 1)
                    {
                        sKeyword = sProtKeyword;
                        sb1.Append("Keyword,");
                        bResult = true;
                    }

                    if (sProtModel.Trim().Length > 1)
                    {
                        sModel = sProtModel;
                        sb1.Append("Model,");
                        bResult = true;
                    }

                    if (sProtModelNo.Trim().Length > 1)
                    {
                        sModelNo = sProtModelNo;
                        sb1.Append("ModelNo,");
                        bResult = true;
                    }

                    if (sProtBrand.Trim().Length > 1)
                    {
                        // This value lands in the caller's sManufacturer, since that is the
                        // variable QueryProd passes for the brand.
                        sBrand = sProtBrand;
                        sb1.Append("Brand,");
                        bResult = true;
                    }

                    if (sProtAuthNo.Trim().Length > 1)
                    {
                        sAuthNo = sProtAuthNo;
                        sb1.Append("AuthNo,");
                        bResult = true;
                    }

                    if (sProtExpiryDate.Trim().Length > 1)
                    {
                        sExpiryDate = sProtExpiryDate;
                        sb1.Append("ExpiryDate,");
                        bResult = true;
                    }
                }

                // Zero rows, rows with at least one applied value, and rows with nothing applied
                // each set a different message; in the first and last cases the ref fields are
                // unchanged.
                if (iSaveCnt < 1)
                {
                    sProtMsg = "보호정보없음";
                }
                else
                {
                    if (bResult)
                    {
                        sProtMsg = "보호정보반영";
                    }
                    else
                    {
                        sProtMsg = "보호정보미반영"; ;
                    }
                }

            }
            catch (System.Exception Ex)
            {
                // On failure the error is shown with the SQL text. Fields already overwritten stay
                // overwritten, and sProtMsg may still be empty.
                msgbox.Error("보호정보:" + sTemp, Ex, true);
            }
            finally
            {
                // The reader is closed before its connection, and the connection is closed
                // directly here rather than through the database helper.
                if (record != null) record.Close();
                if (oConn != null) oConn.Close();
            }

        }
    }
}
