namespace WelraLix.cscSyncTrans
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Net;
    using System.Text;

    /// <summary>
    /// Instances carry only the four helper objects below. Connections, the schema prefix and the
    /// product keys are passed from method to method as arguments rather than kept in fields, so
    /// every Save and Exist method works on whatever connections its caller hands in.
    /// </summary>
    internal class cscSyncTransGaldario_Backup
    {
        /// <summary>
        /// Used in TransMango to open the SQL Server connection for a customer ID and to get the
        /// schema prefix that is put in front of every stored procedure name.
        /// </summary>
        cscDB db = new cscDB();
        /// <summary>
        /// Opens the OLE DB connection that every Oracle statement in this class runs on, whether
        /// it reads, inserts, updates or deletes.
        /// </summary>
        cscDBOracle dboracle = new cscDBOracle();
        /// <summary>
        /// Supplies the login ID and service ID. TransMango reads both, and several other methods
        /// call it again on their own.
        /// </summary>
        cscLogin login = new cscLogin();
        /// <summary>
        /// Every error path reports through Error(label, exception, true), with a label that names
        /// the procedure or check that failed.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();

        #region 마스터파일 생성하기
        /// <summary>
        /// Returns a log string made of a start header, a marker line, the SQL from the five Save
        /// methods, and the transfer summary. For kind "A", mall "B" and product "123", the result
        /// starts with "A:B:123-전송시작" and sList becomes "상품코드:123:A:B-전송완료". sList is assigned
        /// after the outer catch, so it carries that completion text even when a step failed.
        /// </summary>
        public string TransMango(string sMallKind, string sMallID, string sProdInc, out string sList)
        {
            string result = sMallKind + ":" + sMallID + ":" + sProdInc + "-전송시작";

            string sQuery1 = string.Empty;
            string sDetailList = string.Empty;

            //{0}kind: {1}mallid: {2}prodinc
            string sTransType = "PROD";

            // Declared outside the try so the inner finally can close the Oracle connection once
            // the transfer call has run.
            OleDbConnection OcON = null;
            try
            {
                // The customer ID picks the databases for both helpers, and the service ID is
                // passed on to every stored procedure call.
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // This one SQL Server connection is shared by all five stored procedure calls
                // below, and each Save closes its own reader before it returns normally.
                SqlConnection SqlCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                // The Oracle connection stays open through all five Saves and the HTTP post, and
                // is closed only in the inner finally.
                OcON = dboracle.Open(sCustID);

                //Prod
                string sList1 = SaveProd(SqlCon, OcON, sDBO, sCustID, sMallKind, sMallID, sServiceID, sTransType, sProdInc);
                // The remaining saves run in this fixed order on the same connections, after
                // SaveProd on the line above. Each returns only the statements it built before any
                // error its own catch reported, so a part can be empty or partial.
                string sList2 = SaveStory(SqlCon, OcON, sDBO, sCustID, sMallKind, sMallID, sServiceID, sTransType, sProdInc);
                string sList3 = SaveColor(SqlCon, OcON, sDBO, sCustID, sMallKind, sMallID, sServiceID, sTransType, sProdInc);
                string sList4 = SaveSize(SqlCon, OcON, sDBO, sCustID, sMallKind, sMallID, sServiceID, sTransType, sProdInc);
                string sList5 = SaveStill(SqlCon, OcON, sDBO, sCustID, sMallKind, sMallID, sServiceID, sTransType, sProdInc);
                // The five parts are always joined with newlines, so an empty part still leaves a
                // blank line in the log.
                sDetailList = sList1 + "\n" + sList2 + "\n" + sList3 + "\n" + sList4 + "\n" + sList5;
                // SQL Server is no longer needed once all five readers are done. Only the Oracle
                // connection stays open across the HTTP post.
                SqlCon.Close();
                try
                {
                    // sQuery1 receives TransExcuteMango's out text (product code, endpoint and
                    // response), which is appended to the result at the end. The method's return
                    // value is discarded.
                    TransExcuteMango(sMallKind, sMallID, sProdInc, out sQuery1);

                }
                catch (Exception e)
                {
                    // sQuery1 is still empty here if the call threw before setting its out
                    // parameter, for example while reading the service ID.
                    this.msgbox.Error("상품전송Mango-경로호출:" + sQuery1, e, true);
                }
                finally
                {
                    // Runs only when the inner try has been reached, that is, after every Save
                    // returned without an exception escaping to the outer try.
                    OcON.Close();
                }
            }
            catch (Exception e)
            {
                // Catches failures in opening either connection and any exception that escapes a
                // Save, such as a failing DELETE in SaveColor, SaveSize or SaveStill, which runs
                // outside that method's own try.
                this.msgbox.Error("상품전송Mango", e, true);
            }
            // Set unconditionally, so callers cannot tell success from failure through sList. Only
            // the returned log shows what ran.
            sList = "상품코드:" + sProdInc + ":" + sMallKind + ":" + sMallID + "-전송완료"; ;
            // The marker line comes first, then the Save output, then the transfer summary taken
            // from sQuery1.
            result = result + "//ORACLE 실행쿼리" + "\n";
            result = result + sDetailList + "";
            result = result + sQuery1 + "";
            return result;
        }
        #endregion
        #region 생성하기
        /// <summary>
        /// Writes only the first row from the detail procedure into CGPRODMAIN. Later rows are read
        /// and counted but never written. If ExistProd finds the ProdInc, only PnameD is updated;
        /// otherwise a full row is inserted. Returns that single statement plus a newline, or an
        /// empty string when the procedure returns no rows or fails before the statement is built.
        /// </summary>
        public string SaveProd(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sCustID
                    , string sMallKind, string sMallID, string sServiceID, string sProdKind, string sProdInc)
        {
            string result = string.Empty;
            string sQuery1 = string.Empty;
            string sList1 = string.Empty;
            int iCount = 0;

            // Called before the try. GetVenID catches its own errors and then returns its default
            // "000000", which ends up in the VENDOR_ID column.
            string sVenID = GetVenID(sqlCon, oleCon, sDBO, sMallKind, sMallID);
            try
            {
                string sSpName = "cgcSyncTransGaldario_List_Detail";
                // The procedure name is prefixed with the schema from db.GetDBO, giving the form
                // "prefix.cgcSyncTransGaldario_List_Detail".
                SqlCommand sqlComp = new SqlCommand(sDBO + '.' + sSpName, sqlCon);
                sqlComp.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComp.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                sqlComp.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                sqlComp.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                sqlComp.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                // ProdInc is given as a string to an Int parameter and is converted when the
                // command runs. A value that cannot be converted makes ExecuteReader throw, and
                // the catch below reports it.
                sqlComp.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SqlDR = sqlComp.ExecuteReader();
                while (SqlDR.Read())
                {
                    // The counter lets the block below act on the first row only.
                    iCount++;
                    // Every column goes through ToBlank: trimmed, with single quotes doubled, and
                    // with an empty value turned into a single space. Text literals therefore
                    // become ' ' instead of '', which Oracle would store as NULL.
                    string sCosCname1 = ToBlank(SqlDR["Cname1"].ToString().Trim());
                    string sCosCname2 = ToBlank(SqlDR["Cname2"].ToString().Trim());
                    string sCosCname3 = ToBlank(SqlDR["Cname3"].ToString().Trim());
                    string sCosCname4 = ToBlank(SqlDR["Cname4"].ToString().Trim());
                    string sCosPageNum = ToBlank(SqlDR["PageNum"].ToString().Trim());
                    string sCosPnameP = ToBlank(SqlDR["PnameP"].ToString().Trim());
                    string sCosPnameD = ToBlank(SqlDR["PnameD"].ToString().Trim());
                    string sCosSkuP = ToBlank(SqlDR["SkuP"].ToString().Trim());
                    string sCosSkuP1 = ToBlank(SqlDR["SkuP1"].ToString().Trim());
                    string sCosSkuD = ToBlank(SqlDR["SkuD"].ToString().Trim());
                    string sCosSkuD1 = ToBlank(SqlDR["SkuD1"].ToString().Trim());
                    string sCosPurlP = ToBlank(SqlDR["PurlP"].ToString().Trim());
                    string sCosPurlD = ToBlank(SqlDR["PurlD"].ToString().Trim());
                    string sCosPurlS = ToBlank(SqlDR["PurlS"].ToString().Trim());
                    string sCosPurlC = ToBlank(SqlDR["PurlC"].ToString().Trim());
                    string sCosPimgP = ToBlank(SqlDR["PimgP"].ToString().Trim());
                    string sCosPimgD = ToBlank(SqlDR["PimgD"].ToString().Trim());
                    string sCosLogoImg = ToBlank(SqlDR["LogoImg"].ToString().Trim());
                    string sCosBrand = ToBlank(SqlDR["Brand"].ToString().Trim());
                    string sCosBrandID = ToBlank(SqlDR["BrandID"].ToString().Trim());
                    string sCosMaker = ToBlank(SqlDR["Maker"].ToString().Trim());
                    string sCosNation = ToBlank(SqlDR["Nation"].ToString().Trim());
                    // Price and flag columns are later passed to ToNumber, where ToBlank's single
                    // space becomes the literal NULL. Any non-numeric text throws FormatException,
                    // and the catch then skips the Oracle write.
                    string sCosLprice = ToBlank(SqlDR["Lprice"].ToString().Trim());
                    string sCosSprice = ToBlank(SqlDR["Sprice"].ToString().Trim());
                    string sCosLpriceS = ToBlank(SqlDR["LpriceS"].ToString().Trim());
                    string sCosSpriceS = ToBlank(SqlDR["SpriceS"].ToString().Trim());
                    string sCosShipping = ToBlank(SqlDR["Shipping"].ToString().Trim());
                    string sCosPOD = ToBlank(SqlDR["POD"].ToString().Trim());
                    string sCosCcode1 = ToBlank(SqlDR["Ccode1"].ToString().Trim());
                    string sCosCcode2 = ToBlank(SqlDR["Ccode2"].ToString().Trim());
                    string sCosCcode3 = ToBlank(SqlDR["Ccode3"].ToString().Trim());
                    string sCosCcode4 = ToBlank(SqlDR["Ccode4"].ToString().Trim());
                    string sCosDepth = ToBlank(SqlDR["Depth"].ToString().Trim());
                    string sCosCtxt1 = ToBlank(SqlDR["Ctxt1"].ToString().Trim());
                    string sCosCtxt2 = ToBlank(SqlDR["Ctxt2"].ToString().Trim());
                    string sCosCtxt3 = ToBlank(SqlDR["Ctxt3"].ToString().Trim());
                    string sCosCtxt4 = ToBlank(SqlDR["Ctxt4"].ToString().Trim());
                    string sCosDetailYes = ToBlank(SqlDR["DetailYes"].ToString().Trim());
                    string sCosMappingYes = ToBlank(SqlDR["MappingYes"].ToString().Trim());
                    string sCosTransYes = ToBlank(SqlDR["TransYes"].ToString().Trim());
                    string sCosStock = ToBlank(SqlDR["Stock"].ToString().Trim());
                    string sCosStockMsg = ToBlank(SqlDR["StockMsg"].ToString().Trim());
                    string sCosProtStock = ToBlank(SqlDR["ProtStock"].ToString().Trim());
                    string sCosProtPrice = ToBlank(SqlDR["ProtPrice"].ToString().Trim());
                    string sCosImgYesP = ToBlank(SqlDR["ImgYesP"].ToString().Trim());
                    string sCosImgYesA = ToBlank(SqlDR["ImgYesA"].ToString().Trim());
                    string sCosViewYes = ToBlank(SqlDR["ViewYes"].ToString().Trim());
                    string sCosDeleteYes = ToBlank(SqlDR["DeleteYes"].ToString().Trim());
                    // The plain *Date columns are read here, but the insert writes SYSDATE for
                    // each of them. Only the *Date8 and *Oper values are carried over from SQL
                    // Server.
                    string sCosMappingDate = ToBlank(SqlDR["MappingDate"].ToString().Trim());
                    string sCosMappingDate8 = ToBlank(SqlDR["MappingDate8"].ToString().Trim());
                    string sCosMappingOper = ToBlank(SqlDR["MappingOper"].ToString().Trim());
                    string sCosDetailDate = ToBlank(SqlDR["DetailDate"].ToString().Trim());
                    string sCosDetailDate8 = ToBlank(SqlDR["DetailDate8"].ToString().Trim());
                    string sCosDetailOper = ToBlank(SqlDR["DetailOper"].ToString().Trim());
                    string sCosTransDate = ToBlank(SqlDR["TransDate"].ToString().Trim());
                    string sCosTransDate8 = ToBlank(SqlDR["TransDate8"].ToString().Trim());
                    string sCosTransOper = ToBlank(SqlDR["TransOper"].ToString().Trim());
                    string sCosStockDate = ToBlank(SqlDR["StockDate"].ToString().Trim());
                    string sCosStockDate8 = ToBlank(SqlDR["StockDate8"].ToString().Trim());
                    string sCosStockOper = ToBlank(SqlDR["StockOper"].ToString().Trim());
                    string sCosCreateDate = ToBlank(SqlDR["CreateDate"].ToString().Trim());
                    string sCosCreateDate8 = ToBlank(SqlDR["CreateDate8"].ToString().Trim());
                    string sCosCreateOper = ToBlank(SqlDR["CreateOper"].ToString().Trim());
                    string sCosModifyDate = ToBlank(SqlDR["ModifyDate"].ToString().Trim());
                    string sCosModifyDate8 = ToBlank(SqlDR["ModifyDate8"].ToString().Trim());
                    string sCosModifyOper = ToBlank(SqlDR["ModifyOper"].ToString().Trim());

                    // Only the first row reaches the Oracle write. With three rows returned, one
                    // statement runs and the other two rows are ignored.
                    if (iCount == 1)
                    {
                        // ExistProd returns false when its own query fails, so an Oracle error
                        // there sends this code down the insert path.
                        if (ExistProd(sqlCon, oleCon, sDBO, sProdInc) == false)
                        {
                            // Text columns are single-quoted ToBlank values, and numeric columns
                            // are unquoted ToNumber results. For example, Lprice "" becomes " "
                            // and then NULL, while "1500" is written as 1500. Mall kind and ID are
                            // quote-doubled, VENDOR_ID comes from GetVenID, ASSORT_ID is null and
                            // WORK_CD is the literal '11'.
                            sQuery1 = "" +
                                "INSERT INTO CGPRODMAIN (" +
                                "CustID,MallKind,MallID,ServiceID,ProdKind,ProdInc, " +
                                "Cname1,Cname2,Cname3,Cname4,PageNum, " +
                                "PnameP,PnameD,SkuP,SkuP1,SkuD,SkuD1, " +
                                "PurlP,PurlD,PurlS,PurlC, " +
                                "PimgP,PimgD,LogoImg, " +
                                "Brand,BrandID,Maker,Nation, " +
                                "Lprice,Sprice,LpriceS,SpriceS, " +
                                "Shipping,POD,Ccode1,Ccode2,Ccode3,Ccode4,Depth, " +
                                "Ctxt1,Ctxt2,Ctxt3,Ctxt4, " +
                                "DetailYes,MappingYes,TransYes,Stock,StockMsg, " +
                                "ProtStock,ProtPrice,ImgYesP,ImgYesA,ViewYes,DeleteYes, " +
                                "MappingDate,MappingDate8,MappingOper, " +
                                "DetailDate,DetailDate8,DetailOper, " +
                                "TransDate,TransDate8,TransOper, " +
                                "StockDate,StockDate8,StockOper, " +
                                "CreateDate,CreateDate8,CreateOper, " +
                                "ModifyDate,ModifyDate8,ModifyOper,VENDOR_ID,ASSORT_ID,WORK_CD) VALUES (" +
                                "'" + sCustID + "','" + SingleToDouble(sMallKind) + "','" + SingleToDouble(sMallID) + "','" + sServiceID + "','" + sProdKind + "'," + ToNumber(sProdInc) + "," +
                                "'" + sCosCname1 + "','" + sCosCname2 + "','" + sCosCname3 + "','" + sCosCname4 + "','" + sCosPageNum + "'," +
                                "'" + sCosPnameP + "','" + sCosPnameD + "','" + sCosSkuP + "','" + sCosSkuP1 + "','" + sCosSkuD + "','" + sCosSkuD1 + "'," +
                                "'" + sCosPurlP + "','" + sCosPurlD + "','" + sCosPurlS + "','" + sCosPurlC + "'," +
                                "'" + sCosPimgP + "','" + sCosPimgD + "','" + sCosLogoImg + "'," +
                                "'" + sCosBrand + "','" + sCosBrandID + "','" + sCosMaker + "','" + sCosNation + "'," +
                                "" + ToNumber(sCosLprice) + "," + ToNumber(sCosSprice) + "," + ToNumber(sCosLpriceS) + "," + ToNumber(sCosSpriceS) + "," +
                                "" + ToNumber(sCosShipping) + "," + ToNumber(sCosPOD) + ",'" + sCosCcode1 + "','" + sCosCcode2 + "',"
                                + "'" + sCosCcode3 + "','" + sCosCcode4 + "','" + sCosDepth + "'," +
                                "'" + sCosCtxt1 + "','" + sCosCtxt2 + "','" + sCosCtxt3 + "','" + sCosCtxt4 + "'," +

                                "" + ToNumber(sCosDetailYes) + "," + ToNumber(sCosMappingYes) + "," + ToNumber(sCosTransYes) + "," + ToNumber(sCosStock) + "," +
                                "'" + sCosStockMsg + "'," + ToNumber(sCosProtStock) + "," + ToNumber(sCosProtPrice) + "," + ToNumber(sCosImgYesP) + "," +
                                "" + ToNumber(sCosImgYesA) + "," + ToNumber(sCosViewYes) + "," + ToNumber(sCosDeleteYes) + "," +

                                "SYSDATE," +
                                "'" + sCosMappingDate8 + "','" + sCosMappingOper + "'," +
                                "SYSDATE," +
                                "'" + sCosDetailDate8 + "','" + sCosDetailOper + "'," +
                                "SYSDATE," +
                                "'" + sCosTransDate8 + "','" + sCosTransOper + "'," +
                                "SYSDATE," +
                                "'" + sCosStockDate8 + "','" + sCosStockOper + "'," +
                                "SYSDATE," +
                                "'" + sCosCreateDate8 + "','" + sCosCreateOper + "'," +
                                "SYSDATE," +
                                "'" + sCosModifyDate8 + "','" + sCosModifyOper + "','" + sVenID + "',null,'11'" +
                                ")";
                        }
                        else
                        {
                            // When the product already exists, only PnameD is refreshed. All other
                            // CGPRODMAIN columns keep their earlier values.
                            sQuery1 = "" +
                                "UPDATE CGPRODMAIN SET " +
                                "PnameD = '" + sCosPnameD + "' " +
                                "where ProdInc = " + ToNumber(sProdInc);
                        }
                        // Holds the statement text before it runs, so if ExecuteNonQuery throws,
                        // the returned log still shows a statement that did not take effect.
                        result = sQuery1 + "\n";
                        // A new parameterless command is created on the shared Oracle connection,
                        // and the whole statement is in its text.
                        OleDbCommand OcComp = new OleDbCommand();
                        OcComp.Connection = oleCon;
                        OcComp.CommandText = sQuery1;
                        OcComp.ExecuteNonQuery();
                    }
                }
                // Closed only after the reader has been drained, so SqlCon is free for the next
                // stored procedure call.
                SqlDR.Close();
            }
            catch (Exception e)
            {
                // Any failure, including a FormatException from ToNumber, is reported here, and
                // the method returns whatever result held at that moment.
                msgbox.Error("cgcSyncTransGaldario_List_Prod", e, true);
            }
            return result;
        }

        /// <summary>
        /// Used for every column read from SQL Server. For example, "it's" becomes "it''s" and ""
        /// becomes " ". The single space is not trimmed again, so text literals built from it are
        /// never empty.
        /// </summary>
        private string ToBlank(string sValue)
        {
            string result = SingleToDouble(sValue);
            if (result.Length < 1)
            {
                result = " ";
            }

            return result;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, then trims. For
        /// example, "a'b " becomes "a''b". A null argument throws NullReferenceException, because
        /// Replace is called on it directly.
        /// </summary>
        private string SingleToDouble(string sValue)
        {
            return sValue.Replace("'", "''").Trim();
        }

        /// <summary>
        /// Produces an unquoted numeric literal. Null, empty or whitespace-only input returns
        /// "NULL", so ToBlank's single space ends up as NULL.
        /// </summary>
        private string ToNumber(string sValue)
        {
            decimal dValue;
            if (sValue == null || sValue.Trim().Length < 1)
            {
                return "NULL";
            }
            // The check uses the invariant culture with NumberStyles.Float: a sign, a decimal
            // point and an exponent are accepted, but thousands separators are not. "1,500"
            // throws, while "1.5E3" passes.
            if (!decimal.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                throw new FormatException("숫자 형식이 아닙니다: " + sValue);
            }
            // The trimmed original text is returned, not the parsed decimal, so "1.5E3" goes into
            // the SQL exactly as written.
            return sValue.Trim();
        }

        /// <summary>
        /// Handles CGSTORYMAIN the same way SaveProd handles products. Only the first row is
        /// written: an insert when ExistStory finds no row for the ProdInc, otherwise an update of
        /// Story alone. Returns the executed statement, or an empty string.
        /// </summary>
        public string SaveStory(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sCustID
                    , string sMallKind, string sMallID, string sServiceID, string sProdKind, string sProdInc)
        {
            string sQuery1 = string.Empty;
            string result = string.Empty;
            string sDetailList = string.Empty;
            int iCount = 0;
            // Sinc,CustID,ServiceID,MallKind,MallID,ProdKind,ProdInc,Story,ViewYes,DeleteYes,CreateDate,CreateDate8,CreateOper,ModifyDate,ModifyDate8,ModifyOper
            try
            {
                string sSpName = "cgcSyncTransGaldario_List_Story";
                SqlCommand sqlComp = new SqlCommand(sDBO + '.' + sSpName, sqlCon);
                sqlComp.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComp.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                sqlComp.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                sqlComp.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                sqlComp.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                sqlComp.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SqlDR = sqlComp.ExecuteReader();
                while (SqlDR.Read())
                {
                    iCount++;
                    string sCosSinc = ToBlank(SqlDR["Sinc"].ToString().Trim());
                    string sCosStory = ToBlank(SqlDR["Story"].ToString().Trim());
                    string sCosViewYes = ToBlank(SqlDR["ViewYes"].ToString().Trim());
                    string sCosDeleteYes = ToBlank(SqlDR["DeleteYes"].ToString().Trim());
                    string sCosCreateDate = ToBlank(SqlDR["CreateDate"].ToString().Trim());
                    string sCosCreateDate8 = ToBlank(SqlDR["CreateDate8"].ToString().Trim());
                    string sCosCreateOper = ToBlank(SqlDR["CreateOper"].ToString().Trim());
                    string sCosModifyDate = ToBlank(SqlDR["ModifyDate"].ToString().Trim());
                    string sCosModifyDate8 = ToBlank(SqlDR["ModifyDate8"].ToString().Trim());
                    string sCosModifyOper = ToBlank(SqlDR["ModifyOper"].ToString().Trim());
                    // Trimming again undoes ToBlank's single space. An empty story goes "" to " "
                    // to "", so the insert or update writes the literal '' for Story.
                    sCosStory = sCosStory.Trim();
                    // Only the first row from the story procedure is written, and any later rows
                    // are ignored.
                    if (iCount == 1)
                    {
                        // As with ExistProd, a failed count returns false and leads to an insert.
                        if (ExistStory(sqlCon, oleCon, sDBO, sProdInc) == false)
                        {
                            // Sinc and the flag columns are unquoted ToNumber values. ProdInc is
                            // also passed through ToNumber but is wrapped in quotes here, and both
                            // date columns are set to SYSDATE.
                            sQuery1 = "" +
                                "INSERT INTO CGSTORYMAIN (Sinc, CustID, ServiceID, MallKind, MallID, " +
                                "ProdKind, ProdInc, Story, ViewYes, DeleteYes,  " +

                                "CreateDate, CreateDate8, CreateOper, ModifyDate, ModifyDate8, ModifyOper" +
                                ") VALUES (" +
                                "" + ToNumber(sCosSinc) + ",'" + sCustID + "','" + sServiceID + "','" + SingleToDouble(sMallKind) + "','" + SingleToDouble(sMallID) + "',"
                                + "'" + sProdKind + "','" + ToNumber(sProdInc) + "','" + sCosStory + "'," + ToNumber(sCosViewYes) + ","
                                + "" + ToNumber(sCosDeleteYes) + "," +
                                               "SYSDATE," +
                                              "'" + sCosCreateDate8 + "','" + sCosCreateOper + "'," +
                                               "SYSDATE," +
                                              "'" + sCosModifyDate8 + "','" + sCosModifyOper + "'" +
                                ")";
                        }
                        else
                        {
                            // The update touches only Story and matches rows by ProdInc alone.
                            sQuery1 = "" +
                                "UPDATE CGSTORYMAIN SET Story = '" + sCosStory + "' where ProdInc = " + ToNumber(sProdInc);
                        }
                        // Appended before execution, so a statement that then fails still appears
                        // in the returned log.
                        result = result + sQuery1 + "\n";
                        OleDbCommand OcComp = new OleDbCommand();
                        OcComp.Connection = oleCon;
                        OcComp.CommandText = sQuery1;
                        OcComp.ExecuteNonQuery();
                    }
                }
                SqlDR.Close();
            }
            catch (Exception e)
            {
                // Errors from reading, building the statement or executing it are reported here,
                // and the method returns the log built so far.
                msgbox.Error("cgcSyncTransGaldario_List_Story", e, true);
            }
            return result;
        }

        /// <summary>
        /// Replaces all color rows of one product. It first deletes every CGCOLORMAIN row for the
        /// ProdInc, then inserts one row for each row the color procedure returns. Returns the
        /// delete text followed by each insert, separated by blank lines.
        /// </summary>
        public string SaveColor(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sCustID
                    , string sMallKind, string sMallID, string sServiceID, string sProdKind, string sProdInc)
        {
            string sQuery1 = string.Empty;
            string result = string.Empty;
            string sDetailList = string.Empty;
            int iCount = 0;
            // DELETE ALL ROLL
            sQuery1 = "DELETE FROM CGCOLORMAIN WHERE PRODINC = " + sProdInc;
            // The logged delete shows ProdInc written inline, while the command that actually runs
            // binds it as a positional parameter.
            result = sQuery1 + "\n\n";
            OleDbCommand OcComp = new OleDbCommand();
            OcComp.Connection = oleCon;
            OcComp.CommandText = "DELETE FROM CGCOLORMAIN WHERE PRODINC = ?";
            // OLE DB matches ? placeholders by position, so the name given here plays no part in
            // the binding.
            OcComp.Parameters.AddWithValue("@ProdInc", sProdInc);
            // Runs outside the try below, so a failing delete throws to the caller instead of
            // being reported here.
            OcComp.ExecuteNonQuery();
            try
            {
                string sSpName = "cgcSyncTransGaldario_List_Color";
                SqlCommand sqlComp = new SqlCommand(sDBO + '.' + sSpName, sqlCon);
                sqlComp.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComp.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                sqlComp.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                sqlComp.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                sqlComp.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                sqlComp.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SqlDR = sqlComp.ExecuteReader();
                // Unlike SaveProd and SaveStory, every row returned is inserted, because the table
                // was emptied for this product just above.
                while (SqlDR.Read())
                {
                    /* Cinc,CustID,ServiceID,MallKind,MallID,ProdKind,ProdInc,ColorTxt,ColorValue,Cnum,Cname1,Cname2,Cname3,Cname4,Bimg,Simg,
                    Zimg1,Zimg2,Zimg3,Zimg4,Zimg5,Zimg6,Zimg7,Zimg8,Zimg9,Zimg10,Zimg11,Zimg12,ImgYesB,ImgYesS,ImgYesZ1,ImgYesZ2,ImgYesZ3,ImgYesZ4,ImgYesZ5,ImgYesZ6,
                    ImgYesZ7,ImgYesZ8,ImgYesZ9,ImgYesZ10,ImgYesZ11,ImgYesZ12,SizeList,Lprice,Sprice,ProtStock,ProtPrice,Stock,StockMsg,DeleteYes,
                    StockDate,StockDate8,StockOper,
                    CreateDate,CreateDate8,CreateOper
                    */
                    iCount++;
                    string sCosCinc = ToBlank(SqlDR["Cinc"].ToString().Trim());
                    string sCosColorTxt = ToBlank(SqlDR["ColorTxt"].ToString().Trim());
                    string sCosColorValue = ToBlank(SqlDR["ColorValue"].ToString().Trim());
                    string sCosCnum = ToBlank(SqlDR["Cnum"].ToString().Trim());
                    string sCosCname1 = ToBlank(SqlDR["Cname1"].ToString().Trim());
                    string sCosCname2 = ToBlank(SqlDR["Cname2"].ToString().Trim());
                    string sCosCname3 = ToBlank(SqlDR["Cname3"].ToString().Trim());
                    string sCosCname4 = ToBlank(SqlDR["Cname4"].ToString().Trim());
                    string sCosBimg = ToBlank(SqlDR["Bimg"].ToString().Trim());
                    string sCosSimg = ToBlank(SqlDR["Simg"].ToString().Trim());
                    string sCosZimg1 = ToBlank(SqlDR["Zimg1"].ToString().Trim());
                    string sCosZimg2 = ToBlank(SqlDR["Zimg2"].ToString().Trim());
                    string sCosZimg3 = ToBlank(SqlDR["Zimg3"].ToString().Trim());
                    string sCosZimg4 = ToBlank(SqlDR["Zimg4"].ToString().Trim());
                    string sCosZimg5 = ToBlank(SqlDR["Zimg5"].ToString().Trim());
                    string sCosZimg6 = ToBlank(SqlDR["Zimg6"].ToString().Trim());
                    string sCosZimg7 = ToBlank(SqlDR["Zimg7"].ToString().Trim());
                    string sCosZimg8 = ToBlank(SqlDR["Zimg8"].ToString().Trim());
                    string sCosZimg9 = ToBlank(SqlDR["Zimg9"].ToString().Trim());
                    string sCosZimg10 = ToBlank(SqlDR["Zimg10"].ToString().Trim());
                    string sCosZimg11 = ToBlank(SqlDR["Zimg11"].ToString().Trim());
                    string sCosZimg12 = ToBlank(SqlDR["Zimg12"].ToString().Trim());
                    string sCosImgYesB = ToBlank(SqlDR["ImgYesB"].ToString().Trim());
                    string sCosImgYesS = ToBlank(SqlDR["ImgYesS"].ToString().Trim());
                    string sCosImgYesZ1 = ToBlank(SqlDR["ImgYesZ1"].ToString().Trim());
                    string sCosImgYesZ2 = ToBlank(SqlDR["ImgYesZ2"].ToString().Trim());
                    string sCosImgYesZ3 = ToBlank(SqlDR["ImgYesZ3"].ToString().Trim());
                    string sCosImgYesZ4 = ToBlank(SqlDR["ImgYesZ4"].ToString().Trim());
                    string sCosImgYesZ5 = ToBlank(SqlDR["ImgYesZ5"].ToString().Trim());
                    string sCosImgYesZ6 = ToBlank(SqlDR["ImgYesZ6"].ToString().Trim());
                    string sCosImgYesZ7 = ToBlank(SqlDR["ImgYesZ7"].ToString().Trim());
                    string sCosImgYesZ8 = ToBlank(SqlDR["ImgYesZ8"].ToString().Trim());
                    string sCosImgYesZ9 = ToBlank(SqlDR["ImgYesZ9"].ToString().Trim());
                    string sCosImgYesZ10 = ToBlank(SqlDR["ImgYesZ10"].ToString().Trim());
                    string sCosImgYesZ11 = ToBlank(SqlDR["ImgYesZ11"].ToString().Trim());
                    string sCosImgYesZ12 = ToBlank(SqlDR["ImgYesZ12"].ToString().Trim());
                    string sCosSizeList = ToBlank(SqlDR["SizeList"].ToString().Trim());
                    string sCosLprice = ToBlank(SqlDR["Lprice"].ToString().Trim());
                    string sCosSprice = ToBlank(SqlDR["Sprice"].ToString().Trim());
                    string sCosProtStock = ToBlank(SqlDR["ProtStock"].ToString().Trim());
                    string sCosProtPrice = ToBlank(SqlDR["ProtPrice"].ToString().Trim());
                    string sCosStock = ToBlank(SqlDR["Stock"].ToString().Trim());
                    string sCosStockMsg = ToBlank(SqlDR["StockMsg"].ToString().Trim());
                    string sCosDeleteYes = ToBlank(SqlDR["DeleteYes"].ToString().Trim());
                    string sCosStockDate = ToBlank(SqlDR["StockDate"].ToString().Trim());
                    string sCosStockDate8 = ToBlank(SqlDR["StockDate8"].ToString().Trim());
                    string sCosStockOper = ToBlank(SqlDR["StockOper"].ToString().Trim());
                    string sCosCreateDate8 = ToBlank(SqlDR["CreateDate8"].ToString().Trim());
                    string sCosCreateOper = ToBlank(SqlDR["CreateOper"].ToString().Trim());


                    // CreateDate is not in the column list, and StockDate is the only date set to
                    // SYSDATE. Cinc and the flag and price columns go through ToNumber. ProdInc is
                    // quoted, and all image and name fields are quoted ToBlank text.
                    sQuery1 = "" +
                        "INSERT INTO CGCOLORMAIN (Cinc, CustID, ServiceID, MallKind, MallID, ProdKind, ProdInc, " +
                        "ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4, Bimg, Simg, " +
                        "Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, " +
                        "ImgYesB, ImgYesS, ImgYesZ1, ImgYesZ2, ImgYesZ3, ImgYesZ4, ImgYesZ5, ImgYesZ6," +
                        "ImgYesZ7, ImgYesZ8, ImgYesZ9, ImgYesZ10, ImgYesZ11, ImgYesZ12, SizeList, Lprice, Sprice, " +
                        "ProtStock, ProtPrice, Stock, StockMsg, DeleteYes," +
                        "StockDate, StockDate8, StockOper," +
                        "CreateDate8, CreateOper) VALUES (" +

                         "" + ToNumber(sCosCinc) + ",'" + sCustID + "','" + sServiceID + "','" + SingleToDouble(sMallKind) + "','" + SingleToDouble(sMallID) + "',"
                         + "'" + sProdKind + "','" + ToNumber(sProdInc) + "'," +
                                "'" + sCosColorTxt + "','" + sCosColorValue + "','" + sCosCnum + "',"
                         + "'" + sCosCname1 + "','" +
                                "" + sCosCname2 + "','" + sCosCname3 + "','" + sCosCname4 + "','" + sCosBimg + "','" + sCosSimg + "'," +
                                "'" + sCosZimg1 + "','" + sCosZimg2 + "','" + sCosZimg3 + "','" + sCosZimg4 + "','" + sCosZimg5 + "',"
                                + "'" + sCosZimg6 + "'," +
                                "'" + sCosZimg7 + "','" + sCosZimg8 + "','" + sCosZimg9 + "','" + sCosZimg10 + "','" + sCosZimg11 + "',"
                                + "'" + sCosZimg12 + "'," +
                                "" + ToNumber(sCosImgYesB) + "," + ToNumber(sCosImgYesS) + "," + ToNumber(sCosImgYesZ1) + "," + ToNumber(sCosImgYesZ2) + ","
                                + "" + ToNumber(sCosImgYesZ3) + "," + ToNumber(sCosImgYesZ4) + ","
                                + "" + ToNumber(sCosImgYesZ5) + "," + ToNumber(sCosImgYesZ6) + "," + ToNumber(sCosImgYesZ7) + "," + ToNumber(sCosImgYesZ8) + "," +
                                "" + ToNumber(sCosImgYesZ9) + "," + ToNumber(sCosImgYesZ10) + "," + ToNumber(sCosImgYesZ11) + "," + ToNumber(sCosImgYesZ12) + ","
                                + "'" + sCosSizeList + "'," +
                                "" + ToNumber(sCosLprice) + "," + ToNumber(sCosSprice) + "," +
                                "" + ToNumber(sCosProtStock) + "," + ToNumber(sCosProtPrice) + "," + ToNumber(sCosStock) + "," +
                                "'" + sCosStockMsg + "'," +
                                "" + ToNumber(sCosDeleteYes) + "," +
                                "SYSDATE," +
                                "'" + sCosStockDate8 + "','" + sCosStockOper + "','" +
                                sCosCreateDate8 + "','" + sCosCreateOper + "'" +
                        ")";
                    // Each insert is logged with a blank line after it and then run on the shared
                    // Oracle connection.
                    result = result + sQuery1 + "\n\n";
                    OleDbCommand OcComp2 = new OleDbCommand();
                    OcComp2.Connection = oleCon;
                    OcComp2.CommandText = sQuery1;
                    OcComp2.ExecuteNonQuery();
                }
                SqlDR.Close();
            }
            catch (Exception e)
            {
                // If a row fails partway through, the inserts already executed stay in place and
                // the rest are skipped. The returned log lists the statements up to and including
                // the failing one.
                msgbox.Error("cgcSyncTransGaldario_List_Color", e, true);
            }
            return result;
        }

        /// <summary>
        /// Same delete-then-insert pattern as SaveColor, for CGSIZEMAIN. Every row from the size
        /// procedure becomes one insert after all rows for the ProdInc have been deleted.
        /// </summary>
        public string SaveSize(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sCustID
                    , string sMallKind, string sMallID, string sServiceID, string sProdKind, string sProdInc)
        {
            string sQuery1 = string.Empty;
            string result = string.Empty;
            string sDetailList = string.Empty;
            int iCount = 0;

            // DELETE ALL ROLL
            sQuery1 = "DELETE FROM CGSIZEMAIN WHERE PRODINC = " + sProdInc;
            // The log shows the delete with ProdInc written inline. The command that runs binds it
            // as a positional parameter.
            result = sQuery1 + "\n\n";
            OleDbCommand OcComp = new OleDbCommand();
            OcComp.Connection = oleCon;
            OcComp.CommandText = "DELETE FROM CGSIZEMAIN WHERE PRODINC = ?";
            OcComp.Parameters.AddWithValue("@ProdInc", sProdInc);
            // Outside the try, so an Oracle error here escapes to TransMango's outer catch.
            OcComp.ExecuteNonQuery();
            try
            {
                string sSpName = "cgcSyncTransGaldario_List_Size";
                SqlCommand sqlComp = new SqlCommand(sDBO + '.' + sSpName, sqlCon);
                sqlComp.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComp.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                sqlComp.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                sqlComp.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                sqlComp.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                sqlComp.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SqlDR = sqlComp.ExecuteReader();
                while (SqlDR.Read())
                {
                    /* Sinc,CustID,ServiceID,MallKind,MallID,ProdKind,ProdInc,ColorTxt,ColorValue,SizeTxt,SizeValue,
                     * Lprice,Sprice,Stock,StockMsg,BackOrderDate,ProtStock,ProtPrice,DeleteYes,
                     * StockDate,StockDate8,StockOper,
                     * CreateDate,CreateDate8,CreateOper
                    */
                    iCount++;
                    string sCosSinc = ToBlank(SqlDR["Sinc"].ToString().Trim());
                    string sCosColorTxt = ToBlank(SqlDR["ColorTxt"].ToString().Trim());
                    string sCosColorValue = ToBlank(SqlDR["ColorValue"].ToString().Trim());
                    string sCosSizeTxt = ToBlank(SqlDR["SizeTxt"].ToString().Trim());
                    string sCosSizeValue = ToBlank(SqlDR["SizeValue"].ToString().Trim());
                    string sCosLprice = ToBlank(SqlDR["Lprice"].ToString().Trim());
                    string sCosSprice = ToBlank(SqlDR["Sprice"].ToString().Trim());
                    string sCosStock = ToBlank(SqlDR["Stock"].ToString().Trim());
                    string sCosStockMsg = ToBlank(SqlDR["StockMsg"].ToString().Trim());
                    string sCosBackOrderDate = ToBlank(SqlDR["BackOrderDate"].ToString().Trim());
                    string sCosProtStock = ToBlank(SqlDR["ProtStock"].ToString().Trim());
                    string sCosProtPrice = ToBlank(SqlDR["ProtPrice"].ToString().Trim());
                    string sCosDeleteYes = ToBlank(SqlDR["DeleteYes"].ToString().Trim());
                    string sCosStockDate = ToBlank(SqlDR["StockDate"].ToString().Trim());
                    string sCosStockDate8 = ToBlank(SqlDR["StockDate8"].ToString().Trim());
                    string sCosStockOper = ToBlank(SqlDR["StockOper"].ToString().Trim());
                    string sCosCreateDate8 = ToBlank(SqlDR["CreateDate8"].ToString().Trim());
                    string sCosCreateOper = ToBlank(SqlDR["CreateOper"].ToString().Trim());


                    // Stock and BackOrderDate are written as quoted ToBlank text, so a blank value
                    // becomes ' '. Lprice, Sprice, ProtStock, ProtPrice and DeleteYes go through
                    // ToNumber, where a blank becomes NULL. StockDate is set to SYSDATE.
                    sQuery1 = "" +
                        "INSERT INTO CGSIZEMAIN (Sinc, CustID, ServiceID, MallKind, MallID, ProdKind, ProdInc,"
                        + "ColorTxt, ColorValue, SizeTxt, SizeValue, Lprice, Sprice," +
                        "Stock, StockMsg, BackOrderDate, ProtStock, ProtPrice, DeleteYes," +
                        "StockDate, StockDate8, StockOper," +
                        "CreateDate8, CreateOper) VALUES (" +
                        "" + ToNumber(sCosSinc) + ",'" + sCustID + "','" + sServiceID + "','" + SingleToDouble(sMallKind) + "','" + SingleToDouble(sMallID) + "',"
                        + "'" + sProdKind + "'," + ToNumber(sProdInc) + "," +
                                                "'" + sCosColorTxt + "','" + sCosColorValue + "','" +
                                                sCosSizeTxt + "','" + sCosSizeValue + "'," + ToNumber(sCosLprice) + "," + ToNumber(sCosSprice) + ","
                                                + "'" + sCosStock + "','" + sCosStockMsg + "','" + sCosBackOrderDate + "',"
                                                + "" + ToNumber(sCosProtStock) + "," + ToNumber(sCosProtPrice) + ","
                                                + "" + ToNumber(sCosDeleteYes) + "," +
                                                "SYSDATE," +
                                                "'" + sCosStockDate8 + "'," + "'" + sCosStockOper + "','" +
                                                sCosCreateDate8 + "','" + sCosCreateOper + "'" +
                        ")";
                    // Each statement is logged with a trailing blank line before it runs.
                    result = result + sQuery1 + "\n\n";
                    OleDbCommand OcComp2 = new OleDbCommand();
                    OcComp2.Connection = oleCon;
                    OcComp2.CommandText = sQuery1;
                    OcComp2.ExecuteNonQuery();
                }
                SqlDR.Close();
            }
            catch (Exception e)
            {
                // Rows inserted before a failure remain, and the method returns the log
                // accumulated so far.
                msgbox.Error("cgcSyncTransGaldario_List_Size", e, true);
            }
            return result;
        }

        /// <summary>
        /// Deletes every CGSTILLMAIN row for the ProdInc, then inserts each row from the still
        /// procedure unless ExistStill already finds the same ProdInc and Still. Because the delete
        /// runs first, that check skips only repeats within the same result. Rows A, B, A insert A
        /// and B once each and log two inserts.
        /// </summary>
        public string SaveStill(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sCustID
                    , string sMallKind, string sMallID, string sServiceID, string sProdKind, string sProdInc)
        {
            string sQuery1 = string.Empty;
            string result = string.Empty;
            string sDetailList = string.Empty;

            // DELETE ALL ROLL
            sQuery1 = "DELETE FROM CGSTILLMAIN WHERE PRODINC = " + sProdInc;
            // The log starts with the delete text, and the command that runs binds ProdInc as a
            // positional parameter.
            result = sQuery1 + "\n\n";
            OleDbCommand OcComp = new OleDbCommand();
            OcComp.Connection = oleCon;
            OcComp.CommandText = "DELETE FROM CGSTILLMAIN WHERE PRODINC = ?";
            OcComp.Parameters.AddWithValue("@ProdInc", sProdInc);
            // Runs before the try, so a failure here throws to the caller.
            OcComp.ExecuteNonQuery();
            try
            {
                int iCount = 0;
                string sSpName = "cgcSyncTransGaldario_List_Still";
                SqlCommand sqlComp = new SqlCommand(sDBO + '.' + sSpName, sqlCon);
                sqlComp.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComp.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                sqlComp.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                sqlComp.Parameters.Add("@MallKind", System.Data.SqlDbType.VarChar, 10).Value = sMallKind;
                sqlComp.Parameters.Add("@MallID", System.Data.SqlDbType.VarChar, 30).Value = sMallID;
                sqlComp.Parameters.Add("@ProdInc", System.Data.SqlDbType.Int).Value = sProdInc;

                SqlDataReader SqlDR = sqlComp.ExecuteReader();
                // [Sinc],[Still],[ImgYesS],[ProtStock],[ProtPrice],[Stock],[StockMsg],[ViewYes],[DeleteYes],[StockDate],[StockDate8],[StockOper],[CreateDate],[CreateDate8],[CreateOper],[ModifyDate],[ModifyDate8],[ModifyOper], 
                while (SqlDR.Read())
                {
                    iCount++;
                    // Values pass through ToBlank, so the Still value handed to ExistStill already
                    // has its quotes doubled.
                    string sCosSinc = ToBlank(SqlDR["Sinc"].ToString().Trim());
                    string sCosStill = ToBlank(SqlDR["Still"].ToString().Trim());
                    string sCosImgYesS = ToBlank(SqlDR["ImgYesS"].ToString().Trim());
                    string sCosProtStock = ToBlank(SqlDR["ProtStock"].ToString().Trim());
                    string sCosStock = ToBlank(SqlDR["Stock"].ToString().Trim());
                    string sCosStockMsg = ToBlank(SqlDR["StockMsg"].ToString().Trim());
                    string sCosViewYes = ToBlank(SqlDR["ViewYes"].ToString().Trim());
                    string sCosDeleteYes = ToBlank(SqlDR["DeleteYes"].ToString().Trim());
                    string sCosStockDate = ToBlank(SqlDR["StockDate"].ToString().Trim());
                    string sCosStockDate8 = ToBlank(SqlDR["StockDate8"].ToString().Trim());
                    string sCosStockOper = ToBlank(SqlDR["StockOper"].ToString().Trim());
                    string sCosCreateDate8 = ToBlank(SqlDR["CreateDate8"].ToString().Trim());
                    string sCosCreateOper = ToBlank(SqlDR["CreateOper"].ToString().Trim());

                    // The check runs once per row against the rows inserted earlier in this same
                    // loop. It returns false on its own error, which allows the insert to go
                    // ahead.
                    if (ExistStill(sqlCon, oleCon, sDBO, sProdInc, sCosStill) == false)
                    {

                        // Every value here is a quoted literal, including Sinc, ProtStock, Stock,
                        // ViewYes and DeleteYes, so blank values become ' ' instead of NULL.
                        // StockDate is set to SYSDATE.
                        sQuery1 = "" +
                           "INSERT INTO CGSTILLMAIN (Sinc, CustID, ServiceID, MallKind, MallID, ProdKind, ProdInc," +
                           "Still, ImgYesS, ProtStock, Stock, StockMsg," +
                           "ViewYes, DeleteYes," +
                           "StockDate, StockDate8, StockOper," +
                           "CreateDate8, CreateOper) VALUES (" +
                                               "'" + sCosSinc + "','" + sCustID + "','" + sServiceID + "','" + SingleToDouble(sMallKind) + "','"
                                               + SingleToDouble(sMallID) + "'," +
                                               "'" + sProdKind + "','" + ToNumber(sProdInc) + "'," +
                                               "'" + sCosStill + "','" + sCosImgYesS + "','" + sCosProtStock + "','"
                                               + sCosStock + "','" + sCosStockMsg + "'," +
                                               "'" + sCosViewYes + "','" + sCosDeleteYes + "'," +
                                               "SYSDATE," +
                                               "'" + sCosStockDate8 + "'," + "'" + sCosStockOper + "'," +
                                               "'" + sCosCreateDate8 + "','" + sCosCreateOper + "'" +
                           ")";
                        // Only inserted rows are logged, so skipped duplicates leave no trace in
                        // the returned text.
                        result = result + sQuery1 + "\n\n";
                        OleDbCommand OcComp2 = new OleDbCommand();
                        OcComp2.Connection = oleCon;
                        OcComp2.CommandText = sQuery1;
                        OcComp2.ExecuteNonQuery();
                    }
                }
                SqlDR.Close();
            }
            catch (Exception e)
            {
                // Reports the failure, and returns the delete and any inserts logged before it.
                msgbox.Error("cgcSyncTransGaldario_List_Still", e, true);
            }
            return result;
        }


        /// <summary>
        /// Returns true when CGPRODMAIN has any row for the ProdInc. A count of "0" gives false,
        /// and any other text gives true, including an empty value if no row were read. Any
        /// exception, such as ToNumber rejecting ProdInc, is reported and leaves the result false.
        /// </summary>
        public bool ExistProd(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sProdInc)
        {
            string CNT = string.Empty;
            int iCount = 0;
            bool result = false;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // ProdInc is validated by ToNumber and embedded unquoted. A blank ProdInc becomes
                // "PRODINC = NULL", which matches no row and returns a count of 0.
                string sQuery = "" +
                    "SELECT COUNT(*) as CNT FROM CGPRODMAIN where PRODINC = " + ToNumber(sProdInc);
                OleDbCommand OConComp = new OleDbCommand();
                OConComp.Connection = oleCon;
                OConComp.CommandText = sQuery;
                OleDbDataReader OcDR = OConComp.ExecuteReader();
                // COUNT(*) yields a single row, so the loop reads one value.
                while (OcDR.Read())
                {
                    iCount++;
                    CNT = OcDR["CNT"].ToString().Trim();
                }
                OcDR.Close();

                // The comparison is on text: "0" is the only string that means the product is
                // missing.
                if (CNT == "0")
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                msgbox.Error("MANGO ORACLE오류발생(ExistProd)", e, true);
            }
            return result;
        }

        /// <summary>
        /// Same counting check as ExistProd, against CGSTORYMAIN. It returns true for any count
        /// other than "0", and false on error.
        /// </summary>
        public bool ExistStory(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sProdInc)
        {
            string CNT = string.Empty;
            int iCount = 0;
            bool result = false;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // Only ProdInc is matched, so a story row for the same product under a different
                // mall or customer also counts as existing.
                string sQuery = "" +
                    "SELECT COUNT(*) as CNT FROM CGSTORYMAIN where PRODINC = " + ToNumber(sProdInc);
                OleDbCommand OConComp = new OleDbCommand();
                OConComp.Connection = oleCon;
                OConComp.CommandText = sQuery;
                OleDbDataReader OcDR = OConComp.ExecuteReader();
                while (OcDR.Read())
                {
                    iCount++;
                    CNT = OcDR["CNT"].ToString().Trim();
                }
                OcDR.Close();

                // A missing row leaves CNT empty, which is treated as existing, the same as a
                // nonzero count.
                if (CNT == "0")
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                msgbox.Error("MANGO ORACLE오류발생(ExistStory)", e, true);
            }
            return result;
        }

        /// <summary>
        /// Checks CGSTILLMAIN for a row with both this ProdInc and this Still value. Returns false
        /// on a count of "0" or on any error, and true otherwise.
        /// </summary>
        public bool ExistStill(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sProdInc, string sStill)
        {
            string CNT = string.Empty;
            int iCount = 0;
            bool result = false;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // sStill comes from ToBlank with its quotes already doubled, so it is placed
                // inside the literal without further escaping.
                string sQuery = "" +
                    "SELECT COUNT(*) as CNT FROM CGSTILLMAIN where PRODINC = " + ToNumber(sProdInc) + " and STILL='" + sStill + "'";
                OleDbCommand OConComp = new OleDbCommand();
                OConComp.Connection = oleCon;
                OConComp.CommandText = sQuery;
                OleDbDataReader OcDR = OConComp.ExecuteReader();
                while (OcDR.Read())
                {
                    iCount++;
                    CNT = OcDR["CNT"].ToString().Trim();
                }
                OcDR.Close();

                // The text comparison follows the same rule as the other Exist checks: only "0"
                // means absent.
                if (CNT == "0")
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                msgbox.Error("MANGO ORACLE오류발생(ExistStill)", e, true);
            }
            return result;
        }
        #endregion
        #region 전송호출하기
        // 전송을 호출하는 방식
        // WebClient을 이용하여 전송을 호출한다.
        public string GetVenID(SqlConnection sqlCon, OleDbConnection oleCon, string sDBO, string sMallKind, string sMallID)
        {

            // "000000" is returned when no vendor name matches the mall ID or the query fails.
            // When several rows match, the loop keeps the VENDOR_ID of the last one read.
            string result = "000000";
            int iCount = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sQuery = "" +
                    "SELECT VENDOR_ID FROM VCMVDMR where VD_SHOP_NM = ?";
                OleDbCommand OcComp = new OleDbCommand();
                OcComp.Connection = oleCon;
                OcComp.CommandText = sQuery;
                // The mall ID is matched against VD_SHOP_NM through a positional parameter, and a
                // null mall ID is sent as an empty string.
                OcComp.Parameters.AddWithValue("@VD_SHOP_NM", sMallID ?? string.Empty);
                OleDbDataReader OcDR = OcComp.ExecuteReader();
                while (OcDR.Read())
                {
                    iCount++;
                    // Each row read overwrites result, so the value returned comes from the last
                    // row.
                    result = OcDR["VENDOR_ID"].ToString().Trim();
                }
                OcDR.Close();
            }
            catch (Exception e)
            {
                // A failure is reported, and the default or last value read is still returned.
                msgbox.Error("MANGO ORACLE오류발생(ExistStill)", e, true);
            }

            return result;
        }
        /// <summary>
        /// Posts MallKind, MallID and ProdInc as form fields to a fixed endpoint and puts a summary
        /// of the code, the endpoint and the response into sList. The returned sentence is the same
        /// success message whatever happens, so the real outcome is visible only through sList.
        /// </summary>
        public string TransExcuteMango(string sMallKind, string sMallID, string sProdInc, out string sList)
        {
            // The service ID is read here, but none of the form fields posted below use it.
            string sServiceID = login.GetServiceID();

            // This value is kept when the endpoint check fails, and it then appears as the
            // response in sList.
            string result = "전송안함";

            WebClient wClient = new WebClient();
            NameValueCollection queryValue = new NameValueCollection();

            //{0}kind: {1}mallid: {2}prodinc
            queryValue.Add("MallKind", sMallKind);
            // UploadValues sends these pairs as a form-urlencoded POST body, so the field names
            // must match what the remote page reads.
            queryValue.Add("MallID", sMallID);
            queryValue.Add("ProdInc", sProdInc);
            string dd = DateTime.Now.ToString("yyyyMMdd");

            // The endpoint is a fixed constant, and the copy is what appears in the sList summary.
            string sUrl = "http://www.partner-mall.example/sync/prod_insert.jsp";
            string sUrl2 = sUrl;
            try
            {
                // The fixed constant contains "http", so the post is attempted on every call.
                if (sUrl.IndexOf("http") > -1)
                {
                    // This blocking call returns the response body as raw bytes.
                    byte[] resultByte = wClient.UploadValues(sUrl, "POST", queryValue);
                    // ASCII decoding turns any byte above 0x7F into '?', so non-ASCII response
                    // text shows up as question marks in the summary.
                    result = Encoding.ASCII.GetString(resultByte);
                }
            }
            catch (Exception e)
            {
                // The full exception text replaces the response, so a failed post is still
                // reported to the caller through sList.
                result = "ERROR:" + e.ToString();
            }
            // The summary is built whether the post worked or not. It starts with a newline so it
            // separates from the Save output in TransMango's log.
            sList = "\n상품코드:" + sProdInc + "\n상품전송경로:" + sUrl2 + "\n응답:" + result;
            // The same fixed sentence is returned in every case, and TransMango ignores it in
            // favor of sList.
            return "상품코드 " + sProdInc + "번 상품이 정상적으로 전송되었습니다.";
        }
        #endregion
    }
}
