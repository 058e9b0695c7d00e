/*
 * Gathers one product's data from SQL Server stored procedures, packs the multi-row parts into
 * delimited strings, posts everything as form fields to a sync endpoint, and returns an HTML form
 * preview of the request together with the server's reply. TransMango drives the flow.
 * GetTransDataProd must find the product row first; the story, color, still and size readers
 * follow, and each opens its own connection keyed by login ID, service ID, mall kind, mall ID and
 * product number. GetVenID then looks up a vendor ID in an Oracle table over OLE DB. TransPostProd
 * and ViewProd take the same argument list: one sends the fields, the other renders them as text.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans {
    class cgcSyncTransGaldario {

		/// <summary>
		/// Helper objects shared by every method of an instance; login supplies the customer and
		/// service IDs that each database read and the post use.
		/// </summary>
		cscDB.cscDB    db         = new cscDB.cscDB();
		cscDBOracle    dboracle   = new cscDBOracle();
		cscLogin       login      = new cscLogin();
		cscMsgBox      msgbox     = new cscMsgBox();
		cscDataValid_Still datavalidstill = new cscDataValid_Still();
		cscTakeEncoding tencoding = new cscTakeEncoding();

		/// <summary>
		/// Returns the preview followed by the response. sList gets a one-line summary of code,
		/// name and result. Nothing is sent when the product row cannot be read; the other gather
		/// calls' return values are not checked, so missing data is posted as empty strings or "0".
		/// </summary>
		public String TransMango(String sMallKind, String sMallID, String sProdInc, out String sList) {
			// These IDs are read once for the post and the preview; each gather method reads them
			// again on its own.
			string sCustID    = login.GetLoginID();
			string sServiceID = login.GetServiceID();
			string sMDID      = login.GetMDID();

			string sRet       = string.Empty;

			string sPname      = string.Empty;
			string sBrand      = string.Empty;
			string sSku        = string.Empty;
			string sNation     = string.Empty;
			string sMaker      = string.Empty;
			string sLogoImg    = string.Empty;
			
			string sLprice     = "0";
			string sSprice     = "0";

			string sCcode1     = string.Empty;
			string sCcode2     = string.Empty;
			string sCcode3     = string.Empty;
			string sCcode4     = string.Empty;

			string sStory      = string.Empty;
			string sPurl       = string.Empty;
			string sPimg       = string.Empty;
			string sPimgP      = string.Empty;
			string sPimgD      = string.Empty;

			string sColorInfo  = string.Empty;
			string sStillInfo  = string.Empty;
			string sSizeInfo   = string.Empty;

			// Placeholder only; GetVenID replaces it, returning "000000" when no vendor row is
			// found or the lookup fails.
			string sVenID      = "0"; // MANGO VENDOR ID

			bool   bVenValid   = true;

			// Prod
			if(!GetTransDataProd(sMallKind, sMallID, sProdInc, out sPname, out sBrand, out sSku, out sNation, out sMaker, out sLprice, out sSprice, out sCcode1, out sCcode2, out sCcode3, out sCcode4, out sPurl, out sPimg, out sPimgP, out sPimgD, out sLogoImg)) {
				// When the product row is missing or unreadable, sList carries the code and name
				// with an empty result, and the empty sRet is returned without posting.
				sList = "상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:상품:";
				return sRet;
			}
			// Story
			GetTransDataStory(sMallKind, sMallID, sProdInc, out sStory);
			// Color
			GetTransDataColor(sMallKind, sMallID, sProdInc, out sColorInfo);
			// Still
			GetTransDataStill(sMallKind, sMallID, sProdInc, out sStillInfo);
			// Size
			GetTransDataSize(sMallKind, sMallID, sProdInc, out sSizeInfo);
			// MallID Check
			sVenID = GetVenID(sMallKind, sMallID, out bVenValid);
			
			// Prod
			string sTransUrlProd = @"http://www.order-api.example/common/api/sync/ProdMain.do";
			// Depth is the highest category level that is non-empty, and later checks override
			// earlier ones: with Ccode1 and Ccode2 set and the rest empty it is "2". Codes of "0"
			// were already blanked in GetTransDataProd, so they count as empty here.
			string sDepthProd = "1";
			if(sCcode2.Length > 0) {
				sDepthProd = "2";
			}
			if(sCcode3.Length > 0) {
				sDepthProd = "3";
			}
			if(sCcode4.Length > 0) {
				sDepthProd = "4";
			}
			
			// The post runs before the preview is built. Both get identical arguments, so the
			// preview shows the values that were sent.
			string s_respProd = TransPostProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sVenID, sMDID);
			string s_reqProdView = ViewProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepthProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStory, sColorInfo, sStillInfo, sSizeInfo, sVenID, sMDID);
			
			// The returned text is the preview, a newline, then the raw response, each behind a
			// Korean label; sList is the one-line colon-separated summary.
			sRet = "상품전송요청:" + s_reqProdView + "\n" 
				 + "상품전송응답:" + s_respProd;
			sList = "상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:상품:" + s_respProd;

			return sRet;
		}

		public String TransPostProd(String sCustID, String sMallKind, String sMallID, String sServiceID, String sProdInc, String sTransUrlProd, 
			String sPname, String sBrand, String sSku, String sNation, String sMaker, String sCcode1, String sCcode2, String sCcode3, String sCcode4, String sDepth, 
			String sLprice, String sSprice, String sPurl, String sPimg, String sPimgP, String sPimgD, String sLogoImg, 
			String sStory, String sColorInfo, String sStillInfo, String sSizeInfo,
			String sVenID, String sMDID) {

			string s_response = string.Empty;
			// A fresh client per call, so the header below never leaks into another mall's
			// request.
			System.Net.WebClient Web = new System.Net.WebClient();
			
			// The header is added, with the value euc-kr, only when the encoding helper returns a
			// non-empty string for this mall kind and ID.
			if(tencoding.AcceptLanguage(sMallKind, sMallID).Length > 0) {
				Web.Headers.Add("Accept-Language", "euc-kr"); //<-- add a "Accept-Language" header
			}

			System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
			nvc.Add("CustID", sCustID);
			nvc.Add("MallKind", sMallKind);
			nvc.Add("MallID", sMallID);
			nvc.Add("ServiceID", sServiceID);
			nvc.Add("ProdInc", sProdInc);
			nvc.Add("Pname", sPname);
			nvc.Add("Brand", sBrand);
			nvc.Add("Sku", sSku);
			// Nation is always posted as "US" whatever the database holds; the database nation
			// goes out under DevInfo below, and Maker is replaced by the brand. Only the local
			// copies change.
			string sNation2 = "US";
			sMaker = sBrand;
			nvc.Add("Nation", sNation2);
			nvc.Add("Maker", sMaker);
			nvc.Add("Lprice", sLprice);
			nvc.Add("Sprice", sSprice);
			nvc.Add("Ccode1", sCcode1);
			nvc.Add("Ccode2", sCcode2);
			nvc.Add("Ccode3", sCcode3);
			nvc.Add("Ccode4", sCcode4);
			nvc.Add("Purl", sPurl);
			nvc.Add("Pimg", sPimg);
			nvc.Add("PimgP", sPimgP);
			nvc.Add("PimgD", sPimgD);
			nvc.Add("Story", sStory);
			nvc.Add("ColorInfo", sColorInfo);
			nvc.Add("StillInfo", sStillInfo);
			nvc.Add("SizeInfo", sSizeInfo);
			nvc.Add("DevInfo", sNation);
			nvc.Add("VENDOR_ID", sVenID);
			nvc.Add("MDID", sMDID);

			// Posting happens only when the URL contains "http" somewhere; otherwise nothing is
			// sent and an empty string comes back.
			if(sTransUrlProd.IndexOf("http") > -1) {
				try {
					byte[] responsebytes = Web.UploadValues(sTransUrlProd, "POST", nvc);
					// The response is decoded with the charset it declares, or with the client's
					// encoding when it declares none.
					s_response = cscSyncTransCommon.ReplyEncoding(Web).GetString(responsebytes);
				} catch(Exception Ex) {
					// Failures come back as text with this prefix instead of an exception, so
					// callers always get a string to display or log.
					s_response = "TRANS-PROD-UPLOAD-ERROR:" + Ex.ToString();
				}
			}
			return s_response;
		}

		public String ViewProd(String sCustID, String sMallKind, String sMallID, String sServiceID, String sProdInc, String sTransUrlProd, 
			String sPname, String sBrand, String sSku, String sNation, String sMaker, String sCcode1, String sCcode2, String sCcode3, String sCcode4, String sDepth, 
			String sLprice, String sSprice, String sPurl, String sPimg, String sPimgP, String sPimgD, String sLogoImg, 
			String sStory, String sColorInfo, String sStillInfo, String sSizeInfo, 
			String sVenID, String sMDID) {
		
			// The preview is built by plain concatenation; values are placed between single quotes
			// exactly as given.
			string sHtml = string.Empty;

			// Repeats TransPostProd's Nation and Maker overrides so the preview matches the posted
			// fields.
			string sNation2 = "US";
			sMaker = sBrand;

			// The form opens in a new window; submitting it from a browser sends the same field
			// set to the same URL.
			sHtml +=
			"상품코드:" + sMallKind + " : " + sMallID + " : " + sProdInc + "  \n" +
			"요청:" +
			"<form action='" + sTransUrlProd + "' method='post' name='MyForm' target=_blank>" + "<br>" +
			"<input type='text' name='CustID' value= '" + sCustID + "'>" + "<br>\n" +
			"<input type='text' name='MallKind' value= '" + sMallKind + "'>" + "<br>\n" +
			"<input type='text' name='MallID' value= '" + sMallID + "'>" + "<br>\n" +
			"<input type='text' name='ServiceID' value= '" + sServiceID + "'>" + "<br>\n" +
			"<input type='text' name='ProdInc' value= '" + sProdInc + "'>" + "<br>\n" +
			"<input type='text' name='Pname' value= '" + sPname + "'>" + "<br>\n" +
			"<input type='text' name='Brand' value= '" + sBrand + "'>" + "<br>\n" +
			"<input type='text' name='Sku' value= '" + sSku + "'>" + "<br>\n" +
			"<input type='text' name='Nation' value= '" + sNation2 + "'>" + "<br>\n" +
			"<input type='text' name='Maker' value= '" + sMaker + "'>" + "<br>\n" +
			"<input type='text' name='Lprice' value= '" + sLprice + "'>" + "<br>\n" +
			"<input type='text' name='Sprice' value= '" + sSprice + "'>" + "<br>\n" +
			"<input type='text' name='Ccode1' value= '" + sCcode1 + "'>" + "<br>\n" +
			"<input type='text' name='Ccode2' value= '" + sCcode2 + "'>" + "<br>\n" +
			"<input type='text' name='Ccode3' value= '" + sCcode3 + "'>" + "<br>\n" +
			"<input type='text' name='Ccode4' value= '" + sCcode4 + "'>" + "<br>\n" +
			"<input type='text' name='Purl' value= '" + sPurl + "'>" + "<br>\n" +
			"<input type='text' name='Pimg' value= '" + sPimg + "'>" + "<br>\n" +
			"<input type='text' name='PimgP' value= '" + sPimgP + "'>" + "<br>\n" +
			"<input type='text' name='PimgD' value= '" + sPimgD + "'>" + "<br>\n" +
			"<input type='text' name='Story' value= '" + sStory + "'>" + "<br>\n" +
			"<input type='text' name='ColorInfo' value= '" + sColorInfo + "'>" + "<br>\n" +
			"<input type='text' name='StillInfo' value= '" + sStillInfo + "'>" + "<br>\n" +
			"<input type='text' name='SizeInfo' value= '" + sSizeInfo + "'>" + "<br>\n" +
			"<input type='text' name='DevInfo' value= '" + sNation + "'>" + "<br>\n" +
			"<input type='text' name='VENDOR_ID' value= '" + sVenID + "'>" + "<br>\n"
			;
				
			sHtml += 
			"<input type='submit' value='전송하기'>" + "<br>\n" +
			"</form>"
			;

			return sHtml;
		}

		// Analyze Trans=================================================================================
		public Boolean GetTransDataProd(string sMallKind, string sMallID, string sProdInc, out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker, out String sLprice, out String sSprice, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4, out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg) {
			// All outputs are set before the query, so on an exception or an empty result callers
			// still get empty strings and "0" prices.
			sPname = string.Empty; sBrand = string.Empty; sSku = string.Empty;
			sLprice = "0"; sSprice = "0";
			sCcode1 = string.Empty; sCcode2 = string.Empty; sCcode3 = string.Empty; sCcode4 = string.Empty;
			sPurl = string.Empty; sPimg = string.Empty; sPimgP = string.Empty; sPimgD = string.Empty; sNation = string.Empty; sMaker = string.Empty; sLogoImg = string.Empty;

			int n_count = 0;

			try {
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();

				// The connection is chosen per customer, and GetDBO supplies the schema prefix for
				// the procedure name.
				SqlConnection conn = db.Open(sCustID);
				string sDBO = db.GetDBO(sCustID);

				string sSProc = sDBO +"."+ "cgcSyncTransGaldario_List_Prod";
				SqlCommand cmd = new SqlCommand(sSProc) { Connection = conn, CommandType = CommandType.StoredProcedure };
				cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
				cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
				cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
				cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
				// The string is converted to an integer when the command runs; a non-numeric value
				// throws inside the try, so the method reports the error and returns false.
				cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

				SqlDataReader reader = cmd.ExecuteReader();
				// If the procedure returns several rows, each overwrites the previous one, so the
				// last row's values are kept.
				while(reader.Read()) {
					n_count = n_count + 1;
					
					sPname   = reader["PnameD"].ToString().Trim();
					sBrand   = reader["Brand"].ToString().Trim();
					sSku     = reader["SkuD"].ToString().Trim();
					
					sNation  = reader["Nation"].ToString().Trim();
					sMaker   = reader["Maker"].ToString().Trim();
					sLprice  = reader["Lprice"].ToString().Trim();
					sSprice  = reader["Sprice"].ToString().Trim();
					
					sCcode1  = reader["Ccode1"].ToString().Trim();
					sCcode2  = reader["Ccode2"].ToString().Trim();
					sCcode3  = reader["Ccode3"].ToString().Trim();
					sCcode4  = reader["Ccode4"].ToString().Trim();
					
					sPurl    = reader["PurlD"].ToString().Trim();
					sPimg    = reader["PimgP"].ToString().Trim();
					sPimgP   = reader["PimgP"].ToString().Trim();
					sPimgD   = reader["PimgD"].ToString().Trim();
					
					sLogoImg = reader["LogoImg"].ToString().Trim();
				}
				// A category code of "0" is treated as absent, which keeps it out of the depth
				// calculation in TransMango.
				if(sCcode1 == "0") { sCcode1 = string.Empty; }
				if(sCcode2 == "0") { sCcode2 = string.Empty; }
				if(sCcode3 == "0") { sCcode3 = string.Empty; }
				if(sCcode4 == "0") { sCcode4 = string.Empty; }

				reader.Close();
				db.Close(conn);
			} catch(Exception Ex) {
				// The error is shown to the user through the message box helper with a Korean
				// title, and false tells TransMango to stop before posting.
				msgbox.Error("전송을 위한 상품가져오기", Ex, true);
				return false;
			}

			// Success means at least one row was read, not that any particular field is filled.
			bool b_valid = false;
			if(n_count > 0) { b_valid = true; }
			return b_valid;
		}
		public Boolean GetTransDataStory(string sMallKind, string sMallID, string sProdInc, out string sStory) {
			sStory = string.Empty;
			int n_count = 0;

			try {
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();

				SqlConnection conn = db.Open(sCustID);
				string sDBO = db.GetDBO(sCustID);

				string sSProc = sDBO + "." + "cgcSyncTransGaldario_List_Story";
				SqlCommand cmd = new SqlCommand(sSProc) { Connection = conn, CommandType = CommandType.StoredProcedure };
				cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
				cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
				cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
				cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
				cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

				SqlDataReader reader = cmd.ExecuteReader();
				while(reader.Read()) {
					n_count = n_count + 1;
					
					// Only the last row's story is kept when several are returned.
					sStory = reader["Story"].ToString().Trim();
				}
				reader.Close();
				db.Close(conn);
			} catch(Exception Ex) {
				msgbox.Error("전송을 위한 상품설명가져오기", Ex, true);
				return false;
			}

			bool b_valid = false;
			if(n_count > 0) { b_valid = true; }
			return b_valid;
		}
		public Boolean GetTransDataColor(string sMallKind, string sMallID, string sProdInc, out string sColorInfo) {
			sColorInfo = string.Empty;

			int n_count = 0;
			try {
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();

				SqlConnection conn = db.Open(sCustID);
				string sDBO = db.GetDBO(sCustID);

				string sSProc = sDBO + "." + "cgcSyncTransGaldario_List_Color";
				SqlCommand cmd = new SqlCommand(sSProc) { Connection = conn, CommandType = CommandType.StoredProcedure };
				cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
				cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
				cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
				cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
				cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

				SqlDataReader reader = cmd.ExecuteReader();
				while(reader.Read()) {
					n_count = n_count + 1;

					string sColorTxt = reader["ColorTxt"].ToString().Trim();
					string sBimg = reader["Bimg"].ToString().Trim();
					string sSimg = reader["Simg"].ToString().Trim();
					string sZimg1 = reader["Zimg1"].ToString().Trim();
					string sZimg2 = reader["Zimg2"].ToString().Trim();
					string sZimg3 = reader["Zimg3"].ToString().Trim();
					string sZimg4 = reader["Zimg4"].ToString().Trim();
					string sZimg5 = reader["Zimg5"].ToString().Trim();
					string sZimg6 = reader["Zimg6"].ToString().Trim();
					string sZimg7 = reader["Zimg7"].ToString().Trim();
					string sZimg8 = reader["Zimg8"].ToString().Trim();
					string sZimg9 = reader["Zimg9"].ToString().Trim();
					string sZimg10 = reader["Zimg10"].ToString().Trim();
					string sZimg11 = reader["Zimg11"].ToString().Trim();
					string sZimg12 = reader["Zimg12"].ToString().Trim();

					// Each color row adds ColorTxt, "~~", then 14 image fields each followed by
					// "^" except the last, which is followed by "***". Two colors give
					// "Red~~b^s^...^z12***Blue~~b^s^...^z12***", with a trailing "***" after the
					// final color too.
					sColorInfo += sColorTxt + "~~" + sBimg + "^" + sSimg + "^";
					sColorInfo += sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^" ;
					sColorInfo += sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^" ;
					sColorInfo += sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
				}
				reader.Close();
				db.Close(conn);
			} catch(Exception Ex) {
				msgbox.Error("전송을 위한 Color가져오기", Ex, true);
				return false;
			}

			bool b_valid = false;
			if(n_count > 0) { b_valid = true; }
			return b_valid;
		}
		public Boolean GetTransDataStill(string sMallKind, string sMallID, string sProdInc, out string sStillInfo) {
			sStillInfo = string.Empty;

			int n_count = 0;
			try {
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();

				SqlConnection conn = db.Open(sCustID);
				string sDBO = db.GetDBO(sCustID);

				string sSProc = sDBO + "." + "cgcSyncTransGaldario_List_Still";
				SqlCommand cmd = new SqlCommand(sSProc) { Connection = conn, CommandType = CommandType.StoredProcedure };
				cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
				cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
				cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
				cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
				cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

				SqlDataReader reader = cmd.ExecuteReader();
				while(reader.Read()) {
					n_count = n_count + 1;

					string sStill = reader["Still"].ToString().Trim();

					// Only stills accepted by the validator are appended, each followed by "^".
					// The row count still includes rejected stills, so the method can return true
					// with an empty string.
					if(datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true) {
						sStillInfo += sStill + "^";
					}
				}
				reader.Close();
				db.Close(conn);
			} catch(Exception Ex) {
				// This failure is reported with the same message title as the color reader.
				msgbox.Error("전송을 위한 Color가져오기", Ex, true);
				return false;
			}

			bool b_valid = false;
			if(n_count > 0) { b_valid = true; }
			return b_valid;
		}
		public Boolean GetTransDataSize(string sMallKind, string sMallID, string sProdInc, out string sSizeInfo) {
			sSizeInfo = string.Empty;

			string sColorTxtCompare = string.Empty;

			int n_count = 0;
			try {
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();

				SqlConnection conn = db.Open(sCustID);
				string sDBO = db.GetDBO(sCustID);

				string sSProc = sDBO + "." + "cgcSyncTransGaldario_List_Size";
				SqlCommand cmd = new SqlCommand(sSProc) { Connection = conn, CommandType = CommandType.StoredProcedure };
				cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sCustID;
				cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
				cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
				cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
				cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;

				SqlDataReader reader = cmd.ExecuteReader();
				while(reader.Read()) {
					n_count = n_count + 1;

					string sColorTxt = reader["ColorTxt"].ToString().Trim();
					string sSizeTxt = reader["SizeTxt"].ToString().Trim();

					// Rows are grouped by consecutive color: the first row opens "color~~", a
					// change of color adds "***color~~", and each size adds "size^". Rows (Red,S),
					// (Red,M), (Blue,S) give "Red~~S^M^***Blue~~S^". Unlike the color string, no
					// "***" closes the last group.
					if(n_count == 1) {
						sSizeInfo = sColorTxt + "~~";
						sColorTxtCompare = sColorTxt;
					}

					// Only consecutive rows are grouped, so rows ordered (Red,S), (Blue,S),
					// (Red,M) produce a second Red group rather than merging.
					if(sColorTxtCompare != sColorTxt) {
						sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
						sColorTxtCompare = sColorTxt;
					}

					sSizeInfo += sSizeTxt + "^";
				}
				reader.Close();
				db.Close(conn);
			} catch(Exception Ex) {
				msgbox.Error("전송을 위한 Size가져오기", Ex, true);
				return false;
			}

			bool b_valid = false;
			if(n_count > 0) { b_valid = true; }
			return b_valid;
		}

		// MANGO - SQLORACLE - VENDOR ID
		public String GetVenID(string sMallKind, string sMallID, out bool bVenValid) {
			// Defaults hold unless a row is read: "000000" is returned and the valid flag stays
			// false.
			bVenValid = false;
			string sRet = "000000";

			int n_count = 0;
			OleDbConnection oracleconn = null;

			try {
				// db
				string sCustID = login.GetLoginID();
				string sServiceID = login.GetServiceID();
                string sSQL1;

                // Open db
                sSQL1 = "SELECT ";
                sSQL1 += "VENDOR_ID ";
                sSQL1 += "FROM VCMVDMR ";
                sSQL1 += "where ";
                // OLE DB uses positional "?" markers, so the name given when adding the parameter
                // is not used to bind it.
                sSQL1 += "VD_SHOP_NM = ?";
				oracleconn = dboracle.Open(sCustID);
				OleDbCommand cmd1 = new OleDbCommand();
				cmd1.Connection = oracleconn;
				cmd1.CommandText = sSQL1;
				// A null mall ID is sent as a database null; under SQL comparison rules "= NULL"
				// matches no row, so the defaults are returned.
				cmd1.Parameters.AddWithValue("?", (object)sMallID ?? DBNull.Value);
				OleDbDataReader reader1 = cmd1.ExecuteReader();

				while(reader1.Read()) {
					n_count = n_count + 1;

					// With several matching rows the last VENDOR_ID wins; the flag turns true as
					// soon as any row is read.
					sRet = reader1["VENDOR_ID"].ToString().Trim();
					bVenValid = true;
                }
                reader1.Close();
				// Returning inside the try still runs the finally block, so the Oracle connection
				// is handed to Close on success and on failure.
				return sRet;
			} catch(Exception Ex) {
				// Errors are shown to the user and swallowed; the caller gets "000000", or the
				// last vendor ID read before the failure.
				msgbox.Error("MANGO ORACLE오류발생(ExistStill)", Ex, true);
				return sRet;
			} finally {
				dboracle.Close(oracleconn);
			}
		}
    }
}
