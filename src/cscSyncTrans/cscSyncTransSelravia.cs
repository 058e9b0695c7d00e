/*
 * Registers one product with a remote handler by POSTing four form fields: the current date, the
 * login's service ID, addProduct=Y and the product number. cscSyncTransSelravia sends them through
 * WebClient.UploadValues and tags the reply by its VALID markers. cscSyncTransSelravia1 sends the
 * same fields by writing a form body to an HttpWebRequest. Both report the outcome only through
 * sList, which holds the code, a query-string form of the request and the reply. Both return a
 * fixed message built from the product number.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscCommon;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Specialized;

namespace WelraLix.cscSyncTrans
{
	class cscSyncTransSelravia
	{
		private cscLogin login = new cscLogin();

		public string TransSelravia(string sMallKind, string sMallID, string sProdInc, out string sList)
		{
			string sServiceID = login.GetServiceID();

			string sResponse = "전송안함";
			WebClient client = new WebClient();
			var reqparm = new NameValueCollection();
			// The date is today's local date as eight digits in yyyyMMdd order.
			string sDateYMD = DateTime.Now.ToString("yyyyMMdd");
			string sReqInfo = "http://www.selravia.com/CSW/handler/selravia/kr/Cosmos-getData";
			// sTransInfo mirrors the fields as a query string for the report in sList; the request
			// itself carries them in the POST body.
			string sTransInfo = sReqInfo;
			string sParam = string.Empty;
			reqparm.Add("date", sDateYMD);
			sTransInfo = sTransInfo + "?date=" + sDateYMD;
			string sParam2 = "data=" + sDateYMD;
			reqparm.Add("serviceID", sServiceID);
			sTransInfo = sTransInfo + "&serviceID=" + sServiceID;
			string sParam3 = sParam2 + "&serviceID=" + sServiceID;
			reqparm.Add("addProduct", "Y");
			sTransInfo = sTransInfo + "&addProduct=Y";
			string sParam4 = sParam3 + "&addProduct=Y";
			reqparm.Add("prodInc", sProdInc);
			sTransInfo = sTransInfo + "&prodInc=" + sProdInc;
			string sParam5 = sParam4 + "&prodInc=" + sProdInc;
			int ii = 0;
			try
			{
				if (sReqInfo.IndexOf("http") > -1)
				{
					byte[] responsebytes = client.UploadValues(sReqInfo, "POST", reqparm);
					// The reply is decoded as ASCII, so any non-ASCII byte shows up as '?'.
					sResponse = Encoding.ASCII.GetString(responsebytes);

					// VALID-YES is tested first, so a reply containing both markers counts as
					// VALID-YES, and a reply with neither stays WAIT. The tag is then prefixed to
					// the reply, e.g. "VALID-NO:" followed by the reply text.
					string sValid = "WAIT";
					if (sResponse.IndexOf("VALID-YES") > -1)
					{
						sValid = "VALID-YES";
					}
					else if (sResponse.IndexOf("VALID-NO") > -1)
					{
						sValid = "VALID-NO";
					}

					sResponse = sValid + ":" + sResponse;
				}
			}
			catch (Exception e)
			{
				// ii keeps its initial 0, so the error text reads "TRANS-COUNT:0:ERROR:" followed
				// by the exception text.
				sResponse = "TRANS-COUNT:" + ii.ToString() + ":ERROR:" + e.ToString();
			}

			sList = "상품코드:" + sProdInc
					+ "\n상품전송경로:" + sTransInfo
					+ "\n응답:" + sResponse;

			// The same message is returned whether the POST succeeded, was rejected or threw, so
			// callers must read sList for the actual result.
			return "상품코드 " + sProdInc + "번 상품이 정상적으로 전송되었습니다.";
		}
	}

	/// <summary>
	/// Same registration as cscSyncTransSelravia, written as a hand-built form POST instead of
	/// WebClient.
	/// </summary>
	class cscSyncTransSelravia1
	{
		private cscLogin login = new cscLogin();

		public string TransSelravia1(string sMallKind, string sMallID, string sProdInc, out string sList)
		{
			string sServiceID = login.GetServiceID();

			string sResponse = "전송안함";

			WebClient client = new WebClient();

			var reqparm = new NameValueCollection();
			string sDateYMD = DateTime.Now.ToString("yyyyMMdd");
			string sReqInfo = "http://www.selravia.com/CSW/handler/selravia/kr/Cosmos-getData";
			string sTransInfo = sReqInfo;
			string sParam = string.Empty;

			reqparm.Add("date", sDateYMD);
			sTransInfo = sTransInfo + "?date=" + sDateYMD;
			// sParam carries the same fields as reqparm, joined into a form body as they stand.
			sParam = "date=" + sDateYMD;

			reqparm.Add("serviceID", sServiceID);
			sTransInfo = sTransInfo + "&serviceID=" + sServiceID;
			sParam = sParam + "&serviceID=" + sServiceID;

			reqparm.Add("addProduct", "Y");
			sTransInfo = sTransInfo + "&addProduct=Y";
			sParam = sParam + "&addProduct=Y";

			reqparm.Add("prodInc", sProdInc);
			sTransInfo = sTransInfo + "&prodInc=" + sProdInc;
			sParam = sParam + "&prodInc=" + sProdInc;

			HttpWebRequest httpreq = (HttpWebRequest)WebRequest.Create(sReqInfo);
			httpreq.Method = "POST";
			// ContentLength counts characters, which equals the number of bytes written only while
			// sParam stays ASCII.
			httpreq.ContentLength = sParam.Length;
			httpreq.ContentType = "application/x-www-form-urlencoded";

			try
			{
				// A write failure leaves its text in sResponse, but execution still goes on to
				// GetResponse. The reply read there overwrites that text, and any exception from
				// GetResponse reaches the caller.
				StreamWriter sw = new StreamWriter(httpreq.GetRequestStream());
				byte[] bytes = Encoding.ASCII.GetBytes(sParam);
				sw.Write(sParam);
				sw.Close();
			}
			catch (Exception e)
			{
				sResponse = e.ToString();
			}

			var httpresp = (HttpWebResponse)httpreq.GetResponse();
			// The reply is read as ASCII, so non-ASCII bytes come out as '?'.
			var sr = new StreamReader(httpresp.GetResponseStream(), System.Text.Encoding.ASCII);
			sResponse = sr.ReadToEnd();
			httpresp.Close();
			sr.Close();

			sList = "상품코드:" + sProdInc
					+ "\n상품전송경로:" + sTransInfo
					+ "\n응답:" + sResponse;

			// As in TransSelravia, this message does not depend on the reply, which appears only
			// in sList.
			return "상품코드 " + sProdInc + "번 상품이 정상적으로 전송되었습니다.";
		}
	}
}
