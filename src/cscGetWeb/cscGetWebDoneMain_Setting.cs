/*
 * Decides, for one mall at a time, whether the embedded browser has reached the product page it
 * was sent to and whether that page has loaded far enough to read. Each public method takes the
 * requested address sPurl, the browser's current address sWurl, the page source, the ready state
 * and the status text, and writes its verdict to ref bDone. Most methods first require the ready
 * state "Complete", and some also require the status text 완료. They then reduce both addresses to
 * keys with tcommon.StartEnd or StartLEnd and require the keys to be equal. Finally they search
 * the source for mall-specific marker text and append a line to sb for each hit. Many end by
 * showing an information box when iTimeGW is exactly 99 and a marker matched. The methods write no
 * fields, so no state carries from one call to the next; the keys they compute go back to the
 * caller through sUrlX1 and sUrlX2.
 */
using System.Drawing;
using System;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Holds one completion check per mall. The shared parameter shape lets the same argument set
    /// be passed to whichever check applies. The outputs are ref bDone, the two ref keys and the
    /// log builder sb; a few checks also have a message string or take the browser control.
    /// </summary>
    class cscGetWebDoneMain_Setting
    {
		#region 변수선언
		/// <summary>
		/// Field initializers run whenever this class is constructed, so every instance builds its
		/// own copy of each of these helper objects before any check is called.
		/// </summary>
		WelraLix.cscAmazonWeb.cscAmazonWeb amazonweb = new WelraLix.cscAmazonWeb.cscAmazonWeb();
		WelraLix.cscB2BLogin.cscB2BLogin b2blogin = new WelraLix.cscB2BLogin.cscB2BLogin();
		/// <summary>
		/// common supplies the IsNumeric test that the gap_gw check applies to both pid keys before
		/// comparing them.
		/// </summary>
		WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();

		/// <summary>
		/// msgbox shows the GetWeb error information box that closes most checks when iTimeGW is
		/// exactly 99 and a marker matched.
		/// </summary>
		WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
		WelraLix.cscCommon.cscWeb web = new WelraLix.cscCommon.cscWeb();
		/// <summary>
		/// The converse and oldnavy checks pass their keys to GetArrangeUrlX on this object by
		/// reference, together with the mall kind and index, so it may change them.
		/// </summary>
		cscGetWebDoneMain_Common getwebdonemain_common = new cscGetWebDoneMain_Common();

		/// <summary>
		/// Handles addresses containing "detail.tmall.com" on behalf of the taobao check, and
		/// receives the browser control as well.
		/// </summary>
		cscGetWebDoneMain_Mall_Taobao getwebdonemain_mall_taobao = new cscGetWebDoneMain_Mall_Taobao();
		cscGetWebHtml getwebhtml = new cscGetWebHtml();
		cscGetWebMallIDX getwebmallidx = new cscGetWebMallIDX();

		WelraLix.cscQueryCommon.cscQueryCommon_PurlUpdate querycommon_purlupadate = new WelraLix.cscQueryCommon.cscQueryCommon_PurlUpdate();
		/// <summary>
		/// tcommon supplies StartEnd and StartLEnd, the two marker-based extractors that the URL
		/// key comparisons below depend on.
		/// </summary>
		WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
		WelraLix.cscTakeCommon.cscTakeDB tdb = new WelraLix.cscTakeCommon.cscTakeDB();
		#endregion
		/// <summary>
		/// 표준몰
		/// </summary>
		public void GetWebDoneMain_Mall_0표준몰(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// bCheckOut records whether a page marker matched. It has no effect on bDone and only
			// feeds the message-box condition at the end.
			bool bCheckOut = false;
			// The page is judged only after the browser reports exactly "Complete" and the status
			// text is exactly 완료. If either fails, the method returns with bDone false before any
			// key is computed, so sUrlX1 and sUrlX2 keep the values the caller passed in.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Both addresses go through StartLEnd with the same "/" and ".htm" markers. The check
			// continues only if the two keys are equal under ordinal string comparison; any
			// difference, even in letter case, returns bDone false.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Quantity";
			string sCHECK12 = "Add to Cart";
			string sCHECKOUT1 = "**Sorry";

			// Lowering both the source and the marker makes the search case-insensitive, so a page
			// containing "QUANTITY" and "add to cart" matches. Both markers are required. The
			// "**Sorry" marker is tried only when that pair fails, and it also sets bDone true. If
			// neither branch matches, bDone is not assigned after the gates, and the caller sees
			// the value it passed in.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				// Each matched marker is logged on its own line in sb, so the log shows which
				// condition ended the wait.
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			// Applied to two bools, & evaluates both sides but gives the same result as &&. The
			// box appears only when iTimeGW is exactly 99 and one of the marker branches above
			// ran; it does not change bDone.
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_1688_CH(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check; the status text is never examined, so a
			// Complete page passes whatever the status says.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// Resetting bDone after the gate means a loaded page whose keys match but whose
			// markers are missing reports false, instead of the value the caller passed in.
			bDone = false;
			bool bCheckOut = false;

			// The keys are what StartEnd returns between "/offer/" and ".html" for each address.
			// Unequal keys end the check with bDone false, before the source is searched.
			sUrlX1 = tcommon.StartEnd(sPurl, "/offer/", ".html");
			sUrlX2 = tcommon.StartEnd(sWurl, "/offer/", ".html");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "价格";
			string sCHECK12 = "详细信息";

			// Both Chinese markers must be present. ToLower leaves these characters unchanged, so
			// for them this search is effectively a plain substring match.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_caliroots_DE(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// This check has no ready-state or status gate. The URL keys and page markers are
			// evaluated on every call, whatever the browser reports.
			bool bCheckOut = false;

			// Both keys use the same "/p/" start marker and the same end marker, so only the text
			// that StartEnd takes from each address decides the match.
			sUrlX1 = tcommon.StartEnd(sPurl, "/p/", "*^^*");
			sUrlX2 = tcommon.StartEnd(sWurl, "/p/", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "EUR";
			string sCHECK12 = "Account";

			// "EUR" and "Account" are both needed, in any letter case. There is no fallback
			// marker, so a page without them leaves bDone as the caller passed it.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_calvinklein_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// There is no ready-state gate here; the key pair and the markers alone decide the
			// result.
			bool bCheckOut = false;
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "priceCurrency";
			string sCHECK12 = "productName";
			string sCHECKOUT1 = "**Sorry";

			// "priceCurrency" and "productName" are matched case-insensitively. "**Sorry" is the
			// fallback: it also sets bDone true and also counts toward the message box.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_camper_gw_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Keys are taken with StartLEnd from "/" to "&" for both addresses, and they must be
			// equal before the source is read.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", "&");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", "&");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECKOUT1 = "**Sorry";
			// These two markers are searched with case, using the culture-sensitive
			// String.IndexOf, unlike the lowered fallback search below. "Product:Price", for
			// example, would not match.
			if (sHtmlSrc.IndexOf("product:price") > -1
				&& sHtmlSrc.IndexOf("price:amount") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : product:price");
				sb.AppendLine("■■ CHECK2 YES : price:amount");
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// chip1stop_Common 으로 검색
		/// </summary>
		public void GetWebDoneMain_Mall_chip1stop_Common(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates, the ready state "Complete" and the status text 완료, must pass. A failure
			// returns with bDone false and leaves the keys untouched.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// The keys that StartEnd returns for the "partId=" / "&" marker pair must be equal;
			// otherwise the check returns false.
			sUrlX1 = tcommon.StartEnd(sPurl, "partId=", "&");
			sUrlX2 = tcommon.StartEnd(sWurl, "partId=", "&");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Total(USD)";
			string sCHECK12 = "available QTY and price";

			// Either marker alone is enough, and the first is tried first, so a source containing
			// both logs only "Total(USD)". With neither marker, a CHECK NO line names both and
			// bDone is set false explicitly, so this check never leaves the caller's value in
			// place once the keys match.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECK11);
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECK12);
				bDone = true;
			}
			else
			{
				sb.AppendLine("■■ CHECK NO : " + sCHECK11 + "/" + sCHECK12);
				bDone = false;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_clubmona_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates, ready state and status text, must pass before any key is computed.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// If the "?"-based keys differ, both are recomputed from "en/" to ".htm". The keys are
			// not compared again afterwards, so the markers below decide bDone either way, and the
			// recomputed keys are what the caller receives.
			sUrlX1 = tcommon.StartLEnd(sPurl, "?", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "?", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				sUrlX1 = tcommon.StartLEnd(sPurl, "en/", ".htm");
				sUrlX2 = tcommon.StartLEnd(sWurl, "en/", ".htm");
			}

			string sCHECK11 = "DETAILS";
			string sCHECK12 = "ADD TO BAG";
			string sCHECKOUT1 = "**Sorry";

			// "DETAILS" and "ADD TO BAG" are matched without regard to case; "**Sorry" is the
			// fallback and also sets bDone true.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}

			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
        /// <summary>
        /// coles_gw_AU
        /// </summary>
        public void GetWebDoneMain_Mall_coles_gw_AU(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
 string sStatusText, int iTimeGW, bool bBusy,
 ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
        {
            bool bCheckOut = false;
            // Both gates must pass. A page that is Complete but whose status text is not 완료
            // returns with bDone false.
            if (!sReadyState.Equals("Complete"))
            {
                bDone = false;
                return;
            }
            else
            {
                if (!sStatusText.Equals("완료"))
                {
                    bDone = false;
                    return;
                }
            }

            // Both keys use the "product/" start marker and the same end argument, so the
            // comparison depends only on what StartLEnd extracts from each address.
            sUrlX1 = tcommon.StartLEnd(sPurl, "product/", "");
            sUrlX2 = tcommon.StartLEnd(sWurl, "product/", "");
            if (!sUrlX1.Equals(sUrlX2))
            {
                bDone = false;
                return;
            }

            string sCHECKOUT1 = "**Sorry";

            // "Details" and "Disclaimer" are matched with case, so lower-case "details" does not
            // count. The lowered "**Sorry" search is the fallback.
            if (sHtmlSrc.IndexOf("Details") > -1
                && sHtmlSrc.IndexOf("Disclaimer") > -1)
            {
                sb.AppendLine("■■ CHECK1 YES : Details");
                sb.AppendLine("■■ CHECK2 YES : Disclaimer");
                bCheckOut = true;
                bDone = true;
            }
            else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
            {
                sb.AppendLine("■■ CHECKOUT1 YES : Sorry, we couldn't" + sCHECKOUT1);
                bCheckOut = true;
                bDone = true;
            }

            if (iTimeGW == 99 & bCheckOut)
            {
                msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
            }
        }
        /// <summary>
        /// compsource_US
        /// </summary>
        public void GetWebDoneMain_Mall_compsource_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
 string sStatusText, int iTimeGW, bool bBusy,
 ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
        {
            // No gate here: the key comparison and the markers are evaluated on every call.
            bool bCheckOut = false;

            // Keys come from StartEnd between "/pn/" and "/". Unequal keys return false without
            // searching the source.
            sUrlX1 = tcommon.StartEnd(sPurl, "/pn/", "/");
            sUrlX2 = tcommon.StartEnd(sWurl, "/pn/", "/");

            if (!sUrlX1.Equals(sUrlX2))
            {
                bDone = false;
                return;
            }
            string sCHECK11 = "Your Price:";
            string sCHECK12 = "Product Specifications";

            // Both "Your Price:" (colon included) and "Product Specifications" must appear, in any
            // letter case.
            if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
                && sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
            {
                sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
                sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
                bCheckOut = true;
                bDone = true;
            }
            if (iTimeGW == 99 & bCheckOut)
            {
                msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
            }
        }
        public void GetWebDoneMain_Mall_converse_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated; the status text is not read by this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}

			bDone = false;
			bool bCheckOut = false;
			// Which markers are used depends on the requested address. If sPurl contains "pid=",
			// the pid markers are used for both addresses; otherwise the "/" to ".htm" pair is
			// used for both.
			if (sPurl.IndexOf("pid=") > -1)
			{
				sUrlX1 = tcommon.StartEnd(sPurl, "pid=", "&");
				sUrlX2 = tcommon.StartLEnd(sWurl, "pid=", "&");
			}
			else
			{
				sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
				sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			}
			// Each key goes through GetArrangeUrlX by reference, with the mall kind and index,
			// before the comparison. Any change it makes therefore affects both the equality test
			// and the keys returned to the caller.
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX1);
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX2);

			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// After a match the keys pass through GetArrangeUrlX a second time, so the values
			// returned to the caller are the result of both passes.
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX1);
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX2);

			string sCHECK11 = "Size";
			string sCHECK12 = ("converse");

			// "Size" and "converse" are matched case-insensitively as plain substrings, so "size"
			// inside a longer word also satisfies the first condition.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_cosstores_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken from "/" to ".htm" with StartLEnd for both addresses; there is no
			// ready-state gate in this check.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Size Guide";
			string sCHECK12 = "More Info";

			// Both "Size Guide" and "More Info" are required, in any letter case; there is no
			// fallback marker.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// 코스트코
		/// </summary>
		public void GetWebDoneMain_Mall_costco_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys come from StartEnd between "product." and ".htm", and they must be equal before
			// the source is read.
			sUrlX1 = tcommon.StartEnd(sPurl, "product.", ".htm");
			sUrlX2 = tcommon.StartEnd(sWurl, "product.", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Qty";
			string sCHECK12 = "product details";

			// "Qty" and "product details" are both required; lowering makes "QTY" or "Product
			// Details" match as well.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// crateandbarrel_US
		/// </summary>
		public void GetWebDoneMain_Mall_crateandbarrel_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			if (sReadyState.Equals("Complete"))
				sUrlX1 = tcommon.StartEnd(sPurl, "com/", "*^^*");
			sUrlX2 = tcommon.StartEnd(sWurl, "com/", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// "Overview" and "Details" are both required, in any letter case. Any key difference
			// has already returned bDone false above.
			string sCHECK11 = "Overview";
			string sCHECK12 = "Details";

			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_gap_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Both addresses must contain "pid=" before anything is extracted. If it is missing
			// from either, the method returns bDone false.
			if (sPurl.IndexOf("pid=") < 0)
			{
				bDone = false;
				return;
			}
			if (sWurl.IndexOf("pid=") < 0)
			{
				bDone = false;
				return;
			}
			// If the "&"-ended keys differ, only the browser key is retaken, this time with "#" as
			// its end marker. The requested key is kept as it was.
			sUrlX1 = tcommon.StartEnd(sPurl, "pid=", "&");
			sUrlX2 = tcommon.StartEnd(sWurl, "pid=", "&");
			if (!sUrlX1.Equals(sUrlX2))
			{
				sUrlX2 = tcommon.StartEnd(sWurl, "pid=", "#");
			}
			// Both keys must pass common.IsNumeric before the final equality test; a non-numeric
			// key on either side ends the check with bDone false.
			if (!common.IsNumeric(sUrlX1) || !common.IsNumeric(sUrlX2))
			{
				bDone = false;
				return;
			}

			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// The browser address itself is searched for "OutOfStock", "PageNotFound" or "This was
			// so wanted", with case. Any one of them sets bDone true at once, without reading the
			// page source or writing to sb.
			if ((sWurl.IndexOf("OutOfStock") > -1 || sWurl.IndexOf("PageNotFound") > -1) || sWurl.IndexOf("This was so wanted") > -1)
			{
				bDone = true;
				return;
			}

			string sCHECK11 = "Quantity";
			string sCHECK12 = "product details";
			string sCHECK13 = "Add to Bag";

			// All three markers are required and matched with case, so "Add to bag" would not
			// satisfy "Add to Bag". This check ends without the iTimeGW message box.
			if (sHtmlSrc.IndexOf(sCHECK11) > -1
				 && sHtmlSrc.IndexOf(sCHECK12) > -1
				&& sHtmlSrc.IndexOf(sCHECK13) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				sb.AppendLine("■■ CHECK3 YES : " + sCHECK13);
				bCheckOut = true;
				bDone = true;
			}
		}
		public void GetWebDoneMain_Mall_gap_hillcity_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates, ready state and status text, must pass before the keys are built.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			// A key that still contains "#" is passed through StartEnd again, with "(^^*)" as the
			// start marker and "#" as the end marker. A key without "#" is compared as it is.
			if (sUrlX1.IndexOf("#") > -1)
			{
				sUrlX1 = tcommon.StartEnd(sUrlX1, "(^^*)", "#");
			}
			if (sUrlX2.IndexOf("#") > -1)
			{
				sUrlX2 = tcommon.StartEnd(sUrlX2, "(^^*)", "#");
			}
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Quantity";
			string sCHECK12 = "Add to Bag";
			string sCHECKOUT1 = "**Sorry";

			// "Quantity" and "Add to Bag" together, in any letter case, mark the page; "**Sorry"
			// is the fallback and also counts as done.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_gebnegozionline_IT(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken from "it/" to ".html" with StartEnd; unequal keys return false.
			sUrlX1 = tcommon.StartEnd(sPurl, "it/", ".html");
			sUrlX2 = tcommon.StartEnd(sWurl, "it/", ".html");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Resi";
			string sCHECK12 = "AGGIUNGI AL CARRELLO";

			// Both markers are required without regard to case. Because IndexOf matches
			// substrings, "resi" inside a longer word also satisfies the first condition.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_golfgalaxy_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates must pass before the keys are computed.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "/" to ".htm" with StartLEnd for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECKOUT1 = "**Sorry";
			// Both conditions are case-sensitive. "title" matches any lowercase occurrence,
			// including a <title> tag, so the free-returns phrase is the stricter of the two.
			// "**Sorry" is the lowered fallback.
			if (sHtmlSrc.IndexOf("title") > -1
				&& sHtmlSrc.IndexOf("Free Returns on Apparel!") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : title");
				sb.AppendLine("■■ CHECK2 YES : Manuals & Guides");
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_grifo210_gw_IT(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Both gates must pass; a failing gate returns bDone false without touching the keys.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "/" to ".htm" for both addresses and must be equal.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Add to Cart";
			string sCHECK12 = "description";
			string sCHECKOUT1 = "**Sorry";

			// "Add to Cart" and "description" are needed, in any letter case; "**Sorry" is the
			// fallback.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// kellersports_DE
		/// </summary>
		public void GetWebDoneMain_Mall_kellersports_DE(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// Resetting bDone here means every later return, and a page without markers, reports
			// false rather than the caller's value.
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd between "/p/" and ".htm" for both addresses.
			sUrlX1 = tcommon.StartEnd(sPurl, "/p/", ".htm");
			sUrlX2 = tcommon.StartEnd(sWurl, "/p/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// After the keys match, both addresses must also begin with "http", compared with
			// case; otherwise bDone stays false from the reset above.
			if (!sPurl.StartsWith("http") || !sWurl.StartsWith("http"))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "MPN";
			string sCHECK12 = "Art. No";
			string sCHECKOUT1 = "Highlights";

			// "MPN" together with "Art. No" marks the page. "Highlights" alone is the fallback,
			// and it is logged as CHECK YES rather than CHECKOUT.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_kunzmann_DE(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated; the status text is ignored.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd between "/en/" and ".htm" and must be equal.
			sUrlX1 = tcommon.StartEnd(sPurl, "/en/", ".htm");
			sUrlX2 = tcommon.StartEnd(sWurl, "/en/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "Highlights";
			string sCHECK12 = "€";

			// Both "Highlights" and the euro sign must appear; lowering does not change the euro
			// sign.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_jbrandjeans_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates must pass before the keys are computed.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "/" to ".htm" with StartLEnd for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Quantity";
			string sCHECK12 = "Add to Cart";
			string sCHECKOUT1 = "**Sorry";

			// "Quantity" and "Add to Cart" are required in any letter case; "**Sorry" is the
			// fallback and also sets bDone true.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_jcrew_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// The requested key ends at ".j" while the browser key ends at "?". If they differ,
			// the requested key is retaken with "?", so both keys use the same markers before the
			// deciding comparison.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".j");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", "?");
			if (!sUrlX1.Equals(sUrlX2))
			{
				sUrlX1 = tcommon.StartLEnd(sPurl, "/", "?");
			}
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Product Details";
			string sCHECK12 = "Share";

			// "Product Details" and "Share" are both required without regard to case; "share"
			// inside a longer word also counts.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2  YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_jomashop_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys come from StartEnd between ".com/" and ".html"; there is no ready-state gate in
			// this check.
			sUrlX1 = tcommon.StartEnd(sPurl, ".com/", ".html");
			sUrlX2 = tcommon.StartEnd(sWurl, ".com/", ".html");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Guarantee";
			string sCHECK12 = "retail:";

			string sCHECKOUT1 = "The page you're looking for can't be found";
			string sCHECKOUT2 = "Pardon Our Interruption";
			// sCHECKINFO joins both markers with a comma, so the log shows "Guarantee,retail:" on
			// a single line.
			string sCHECKINFO = sCHECK11 + "," + sCHECK12;

			// Order matters: the product pair is tried first, then the not-found text, then the
			// interruption text, and the first hit is logged and sets bDone true. If none match,
			// bCheckOut and bDone are both set false explicitly and a CHECK NO line is written.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECKINFO);
				bCheckOut = true;
				bDone = true;
			}

			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT2.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK YES : " + sCHECKOUT2);
				bCheckOut = true;
				bDone = true;
			}
			else
			{
				sb.AppendLine("■■ CHECK NO : " + sCHECKINFO);
				bCheckOut = false;
				bDone = false;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_knbsports_gw_KR(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken with StartLEnd from "goodsNo=" with the same end marker for both
			// addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "goodsNo=", "*^^*");
			sUrlX2 = tcommon.StartLEnd(sWurl, "goodsNo=", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "판매가";
			string sCHECK12 = "상품코드";

			// Both Korean markers must be present. Lowering leaves them unchanged, so this is
			// effectively a plain substring search.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2  YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_madeuk_gw_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// The early exit needs both conditions to hold: it returns only when the ready state
			// is not "Complete" and the status text is not 완료. A ready state of "Loading" with
			// status 완료 therefore goes on to the URL check.
			if (!sReadyState.Equals("Complete") && !sStatusText.Equals("완료"))
			{
				bDone = false;
				return;
			}
			// The reset makes a loaded page with matching keys but no markers report false.
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd after ".com/", with the same end marker for both addresses.
			sUrlX1 = tcommon.StartEnd(sPurl, ".com/", "*^^*");
			sUrlX2 = tcommon.StartEnd(sWurl, ".com/", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "DISPATCH";
			string sCHECK12 = "DELIVERY";

			// "DISPATCH" and "DELIVERY" are both required, matched in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_madeuk_mo_gw_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Unlike the other madeuk check, only the ready state is gated here.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// bDone is reset so that a page without both markers reports false.
			bDone = false;
			bool bCheckOut = false;
			sUrlX1 = tcommon.StartEnd(sPurl, ".com/", "*^^*");
			sUrlX2 = tcommon.StartEnd(sWurl, ".com/", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			// "DISPATCH" and "Dimensions" are matched with case, so a page showing "Dispatch" does
			// not count.
			if (sHtmlSrc.IndexOf("DISPATCH") > -1
				&& sHtmlSrc.IndexOf("Dimensions") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : DISPATCH");
				sb.AppendLine("■■ CHECK2 YES : Dimensions");
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_massimodutti_gw_DE(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken from "-" to ".htm" with StartLEnd for both addresses; no ready-state
			// gate applies.
			sUrlX1 = tcommon.StartLEnd(sPurl, "-", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "-", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// The quoted forms 'description' and 'price', single quotes included, are searched
			// with case. A "Page not found</title>" match is the fallback and also sets bDone
			// true.
			if (sHtmlSrc.IndexOf("'description'") > -1
				&& sHtmlSrc.IndexOf("'price'") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : 'description'");
				sb.AppendLine("■■ CHECK2 YES : 'price'");
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.IndexOf("Page not found</title>") > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : Page not found</title>");
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// matchesfashion_US
		/// </summary>
		public void GetWebDoneMain_Mall_matchesfashion_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// A page that is not yet Complete returns bDone false before any address test.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else if (sReadyState.Equals("Complete") && sWurl.IndexOf(".com/") > -1 && sWurl.IndexOf("/products/") < 0)
			{
				bCheckOut = true;
				bDone = true;
				return;
			}
			// From here, bDone stays false unless both markers are found.
			bDone = false;

			// Keys are taken from "-" with the same end marker for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "-", "*^^*");
			sUrlX2 = tcommon.StartLEnd(sWurl, "-", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "QUANTITY";
			string sCHECK12 = "DESCRIPTION";

			// "QUANTITY" and "DESCRIPTION" are both required, in any letter case; there is no
			// fallback.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_matchesfkr_KR(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref string sGetWebMsg, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// While the page is not Complete, a source longer than 20000 characters is written
			// whole into sb. A source of 20001 characters is logged; one of 20000 is not.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				if (sHtmlSrc.Length > 20000)
				{
					sb.AppendLine("sReadyState가Complete이 아님:Html:" + sHtmlSrc);
				}
				return;
			}
			else if (sReadyState.Equals("Complete") && sWurl.IndexOf(".com/") > -1 && sWurl.IndexOf("/products/") < 0)
			{
				bCheckOut = true;
				if (sHtmlSrc.Length > 20000)
				{
					sb.AppendLine("/products/없음:Html:" + sHtmlSrc);
				}
				bDone = true;
				return;
			}
			bDone = false;
			sUrlX1 = tcommon.StartLEnd(sPurl, "-", "*^^*");
			sUrlX2 = tcommon.StartLEnd(sWurl, "-", "*^^*");

			// HttpUtility.UrlEncode of the requested key gives a second accepted form: the check
			// fails only when the browser key equals neither the raw key nor the encoded one. For
			// example, a key "a b" encodes to "a+b", so a browser key "a+b" passes.
			string sPurlEncoding = System.Web.HttpUtility.UrlEncode(sUrlX1);
			if (!sUrlX1.Equals(sUrlX2) && !sUrlX2.Equals(sPurlEncoding))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "위시리스트";
			string sCHECK12 = "로그인";

			// When both Korean markers are found, sGetWebMsg is set through its ref parameter. The
			// two log lines name check items rather than the strings that matched, and no message
			// box follows in this check.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ 체크사항1 : 결제 통화");
				sb.AppendLine("■■ 체크사항2 : 수량: ");
				sGetWebMsg = "정상페이지";
				bCheckOut = true;
				bDone = true;
			}
		}
		public void GetWebDoneMain_Mall_mltd_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates must pass before the keys are built.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			sUrlX1 = tcommon.StartLEnd(sPurl, "-", ".htm");
			// The requested and current addresses use the same end marker for their keys.
			sUrlX2 = tcommon.StartLEnd(sWurl, "-", ".htm");
			// Unequal keys return bDone false before the source is searched.
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "DETAILS";
			string sCHECK12 = "add to bag";
			string sCHECKOUT1 = "**Sorry";

			// "DETAILS" and "add to bag" are matched without regard to case; "**Sorry" is the
			// fallback and also counts as done.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_moosejaw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// The reset makes a loaded page with matching keys but no markers report false.
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd after "/product/", with the same end marker on both sides.
			sUrlX1 = tcommon.StartEnd(sPurl, "/product/", "*^^*");
			sUrlX2 = tcommon.StartEnd(sWurl, "/product/", "*^^*");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "Product Description";
			string sCHECK12 = "Product Specifications";
			// "Product Description" and "Product Specifications" are both required, in any letter
			// case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// offwhite_UK
		/// </summary>
		public void GetWebDoneMain_Mall_offwhite_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated; the status text is ignored.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			bDone = false;

			bool bCheckOut = false;
			// The requested key and the browser key share the "products/" start marker but use
			// different end markers, "(*^^*)" and "#"; they must still come out equal for the
			// check to continue.
			sUrlX1 = tcommon.StartEnd(sPurl, "products/", "(*^^*)");
			sUrlX2 = tcommon.StartEnd(sWurl, "products/", "#");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "£";
			string sCHECK12 = "Login";
			string sCHECKOUT1 = "Sold Out";
			// The pound sign together with "Login" marks the page. "Sold Out", in any letter case,
			// is the fallback and also sets bDone true.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_oldnavy_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Both keys are taken between "pid=" and "&"; there is no ready-state gate in this
			// check.
			sUrlX1 = tcommon.StartEnd(sPurl, "pid=", "&");
			sUrlX2 = tcommon.StartEnd(sWurl, "pid=", "&");
			// When the browser key still contains "#", "|" is added in front so that the start
			// marker passed to StartEnd is the first character of its input, with "#" as the end
			// marker.
			if (sUrlX2.IndexOf("#") > -1)
			{
				sUrlX2 = tcommon.StartEnd("|" + sUrlX2, "|", "#");
			}

			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// GetArrangeUrlX runs only after the keys have matched, so it changes only the keys
			// returned to the caller, not the comparison.
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX1);
			getwebdonemain_common.GetArrangeUrlX(sMallKind, sMallIDX, ref sUrlX2);

			string sCHECK11 = "Quantity";
			string sCHECK12 = "product details";
			string sCHECKOUT1 = "out of stock";

			// "Quantity" and "product details" are required in any letter case; "out of stock" is
			// the fallback.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_carters_oshkoshbgosh_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// This shortcut is taken only once the page is Complete. Before that, the key
			// comparison below still runs.
			if (sReadyState.Equals("Complete"))
			{
				// 성공 후 자체 Url로 이동하는 경우가 있음
				if (sWurl.EndsWith(".com/") || sWurl.IndexOf("home?id=") > -1)
				{
					bCheckOut = true;
					bDone = true;
					return;
				}
			}

			// Without "VC_" or "V_", a key stays as the whole address. "VC_" is tried before "V_",
			// so an address containing both uses "VC_". If only one address has a marker, a
			// fragment is compared with a full address.
			sUrlX1 = sPurl;
			sUrlX2 = sWurl;
			if (sPurl.IndexOf("VC_") > -1)
			{
				sUrlX1 = tcommon.StartEnd(sPurl, "VC_", ".htm");
			}
			else if (sPurl.IndexOf("V_") > -1)
			{
				sUrlX1 = tcommon.StartEnd(sPurl, "V_", ".htm");
			}
			if (sWurl.IndexOf("VC_") > -1)
			{
				sUrlX2 = tcommon.StartEnd(sWurl, "VC_", ".htm");
			}
			else if (sWurl.IndexOf("V_") > -1)
			{
				sUrlX2 = tcommon.StartEnd(sWurl, "V_", ".htm");
			}

			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "QUANTITY:";
			string sCHECK12 = "View Product Details";
			string sCHECKOUT1 = "out of stock";
			string sCHECKOUT2 = "OOPS!";
			// "QUANTITY:" and "View Product Details" mark the page. Otherwise either "out of
			// stock" or "OOPS!" triggers the fallback, and both fallback lines are logged
			// whichever one matched. This check shows no message box.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1 || sHtmlSrc.ToLower().IndexOf(sCHECKOUT2.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				sb.AppendLine("■■ CHECKOUT2 YES : " + sCHECKOUT2);
				bCheckOut = true;
				bDone = true;
			}
		}
		public void GetWebDoneMain_Mall_outdoorandcountry_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// bDone is reset so that a loaded page without both markers reports false.
			bDone = false;
			bool bCheckOut = false;

			// Keys are taken from "uk/" to ".htm" with StartLEnd for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "uk/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "uk/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "Product Code";
			string sCHECK12 = "Description";

			// "Product Code" and "Description" are both required, in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_potterybarn_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys come from StartEnd between "/products/" and "?"; there is no ready-state gate
			// here.
			sUrlX1 = tcommon.StartEnd(sPurl, "/products/", "?");
			sUrlX2 = tcommon.StartEnd(sWurl, "/products/", "?");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "ship to:";
			string sCHECK12 = "shipping country";

			// Both shipping phrases, colon included in the first, must appear in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_potterybarnkids_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// The same "/products/" to "?" key pair as the other potterybarn check.
			sUrlX1 = tcommon.StartEnd(sPurl, "/products/", "?");
			sUrlX2 = tcommon.StartEnd(sWurl, "/products/", "?");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "ship to:";
			string sCHECK12 = "Add To Cart";

			// "ship to:" and "Add To Cart" are both required, in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2  YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// pretpourpartir_FR
		/// </summary>
		public void GetWebDoneMain_Mall_pretpourpartir_FR(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// The reset makes a loaded page without both markers report false.
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd between "/product/" and "#" for both addresses.
			sUrlX1 = tcommon.StartEnd(sPurl, "/product/", "#");
			sUrlX2 = tcommon.StartEnd(sWurl, "/product/", "#");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "€";
			string sCHECK12 = "Additional information";
			// The euro sign and "Additional information" are both required.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// priceline_gw_AU
		/// </summary>
		public void GetWebDoneMain_Mall_priceline_gw_AU(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates, ready state and status text, must pass.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "/" to ".htm" with StartLEnd and must be equal.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "ADD TO WISHLIST";
			string sCHECK12 = "Rating & Reviews";
			string sCHECKOUT1 = "**Sorry";

			// Both phrases are matched without regard to case; "**Sorry" is the fallback and also
			// counts as done.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		/// <summary>
		/// ralphonecolor_US
		/// </summary>
		public void GetWebDoneMain_Mall_ralphonecolor_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// bDone is reset first and there is no gate, so any call that fails the key or marker
			// checks reports false.
			bDone = false;
			bool bCheckOut = false;
			// Keys are taken with StartLEnd from "/" to ".html" for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".html");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".html");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "product-price";
			string sCHECK12 = "product-name";
			// "product-price" and "product-name" are both required, in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_routerswitch_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken from "p-" to ".htm" with StartLEnd; unequal keys return false.
			sUrlX1 = tcommon.StartLEnd(sPurl, "p-", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "p-", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Price";
			string sCHECK12 = "Model";

			// "Price" and "Model" are matched case-insensitively as substrings, so they also match
			// inside longer words in the source.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2  YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_taobao_gw_CH(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb, out string sGetWebMsg, WebBrowser webbMain)
		{
			bool bCheckOut = false;
			// An out parameter must be assigned on every path before the method returns; setting
			// it first covers the early return below.
			sGetWebMsg = string.Empty;

			// Addresses containing "detail.tmall.com" go entirely to the tmall handler, which
			// receives every argument, including webbMain, and sets sGetWebMsg. Nothing else in
			// this method runs for those addresses.
			if (sPurl.IndexOf("detail.tmall.com") > -1)
			{
				// 타오바오에는 사이트가 달라 별도로 구분함
				getwebdonemain_mall_taobao.GetWebDoneMain_Mall_tmall_gw_CH(sMallKind, sMallIDX, sPurl, sWurl, sHtmlSrc, sReadyState, sStatusText, iTimeGW, bBusy, ref bDone, ref sUrlX1, ref sUrlX2, ref sb, out sGetWebMsg, webbMain);
			}
			else
			{
				// Keys come from StartEnd between "id=" and "&" for both addresses.
				sUrlX1 = tcommon.StartEnd(sPurl, "id=", "&");
				sUrlX2 = tcommon.StartEnd(sWurl, "id=", "&");
				if (!sUrlX1.Equals(sUrlX2))
				{
					bDone = false;
					return;
				}

				// The full match needs all three markers, searched with case.
				if (sHtmlSrc.IndexOf("价格") > -1
					&& sHtmlSrc.IndexOf("宝贝详情") > -1
					&& sHtmlSrc.IndexOf("PromoPriceNum") > -1)
				{
					sb.AppendLine("■■ CHECK1 YES : 价格");
					sb.AppendLine("■■ CHECK2 YES : 宝贝详情");
					sb.AppendLine("■■ CHECK3 YES : PromoPriceNum");
					bCheckOut = true;
					bDone = true;
				}
				else if (iTimeGW > 20 && sHtmlSrc.IndexOf("价格") > -1
					&& sHtmlSrc.IndexOf("宝贝详情") > -1)
				{
					sb.AppendLine("■■ CHECK1 YES : 价格");
					sb.AppendLine("■■ CHECK2 YES : 宝贝详情");
					sb.AppendLine("할인가가 없");
					bCheckOut = true;
					bDone = true;
				}
			}
		}
		/// <summary>
		/// tentotenmarket_JP
		/// </summary>
		public void GetWebDoneMain_Mall_tentotenmarket_JP(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb, out string sGetWebMsg)
		{
			bool bCheckOut = false;
			// Assigning the out parameter first satisfies the language rule for the early return
			// below.
			sGetWebMsg = string.Empty;

			// Keys come from StartEnd between "/detail/" and "&"; no ready-state gate applies.
			sUrlX1 = tcommon.StartEnd(sPurl, "/detail/", "&");
			sUrlX2 = tcommon.StartEnd(sWurl, "/detail/", "&");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			// Both Japanese markers must be present, searched with case. This check shows no
			// message box.
			if (sHtmlSrc.IndexOf("商品詳細情報") > -1&& sHtmlSrc.IndexOf("価格") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : 商品詳細情報");
				sb.AppendLine("■■ CHECK2 YES : 価格");
				bCheckOut = true;
				bDone = true;
			}
		}
		public void GetWebDoneMain_Mall_tessabit_gw_IT(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates must pass before the keys are computed.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "it/" to ".htm" with StartLEnd for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "it/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "it/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Add to bag";
			string sCHECK12 = "Details";
			string sCHECKOUT1 = "**Sorry";

			// "Add to bag" and "Details" are required in any letter case; "**Sorry" is the
			// fallback.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}

			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_toryburch_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Both gates must pass; a failing gate returns before bDone is reset.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}
			// Past the gates, bDone is reset so that a page failing every later test reports
			// false.
			bDone = false;
			bool bCheckOut = false;
			// If the requested address contains "size=", the keys come from "size=" to "&";
			// otherwise they come from "color=" to ".html". Either way, unequal keys return false.
			if (sPurl.IndexOf("size=") > -1)
			{
				sUrlX1 = tcommon.StartEnd(sPurl, "size=", "&");
				sUrlX2 = tcommon.StartLEnd(sWurl, "size=", "&");
				if (!sUrlX1.Equals(sUrlX2))
				{
					bDone = false;
					return;
				}
			}
			else
			{
				sUrlX1 = tcommon.StartLEnd(sPurl, "color=", ".html");
				sUrlX2 = tcommon.StartLEnd(sWurl, "color=", ".html");
				if (!sUrlX1.Equals(sUrlX2))
				{
					bDone = false;
					return;
				}
			}

			string sCHECK11 = "PriceContainer";
			string sCHECK12 = "product-detailsTitle";
			string sCHECK13 = "Sign up for emails";
			string sCHECKOUT1 = "Oops";
			string sCHECKOUT2 = "Sign up for emails";

			// All three markers are required, in any letter case. Otherwise a source containing
			// "</iframe></body>" exactly, matched with case, also counts as done.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK13.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2  YES : " + sCHECK12);
				sb.AppendLine("■■ CHECK3  YES : " + sCHECK13);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.IndexOf("</iframe></body>") > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 </iframe></body>");
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_torysale_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Both gates must pass before the keys are built.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			else
			{
				if (!sStatusText.Equals("완료"))
				{
					bDone = false;
					return;
				}
			}

			// Keys are taken from "/" to ".htm" with StartLEnd and must be equal.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Details";
			string sCHECK12 = "Add to bag";
			string sCHECKOUT1 = "**Sorry";

			// "Details" and "Add to bag" are matched in any letter case; "**Sorry" is the fallback
			// and also sets bDone true.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.ToLower().IndexOf(sCHECKOUT1.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : " + sCHECKOUT1);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_urban_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys come from StartEnd between "/shop/" and "&"; there is no ready-state gate in
			// this check.
			sUrlX1 = tcommon.StartEnd(sPurl, "/shop/", "&");
			sUrlX2 = tcommon.StartEnd(sWurl, "/shop/", "&");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}

			string sCHECK11 = "Qty";
			string sCHECK12 = "Details";

			// "Qty" and "Details" are both required, in any letter case.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_wgcshop_gw_US(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;
			// Keys are taken from "/" to ".htm" with StartLEnd for both addresses, without any
			// ready-state gate.
			sUrlX1 = tcommon.StartLEnd(sPurl, "/", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "/", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			// All three markers are matched with case. "USD<" is required too but is not logged.
			if (sHtmlSrc.IndexOf("Add to Cart") > -1
				&& sHtmlSrc.IndexOf("Product Description") > -1
				&& sHtmlSrc.IndexOf("USD<") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : Add to Cart");
				sb.AppendLine("■■ CHECK2 YES : Product Description");
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.IndexOf("Page not found</title>") > -1
				|| sHtmlSrc.IndexOf("<title>Collections") > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : Page not found</title>");
				sb.AppendLine("■■ CHECKOUT2 YES : <title>Collections");
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_ysluk_gw_UK(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			bool bCheckOut = false;

			// Keys are taken with StartLEnd from "_cod" to ".htm" for both addresses.
			sUrlX1 = tcommon.StartLEnd(sPurl, "_cod", ".htm");
			sUrlX2 = tcommon.StartLEnd(sWurl, "_cod", ".htm");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			// "Add to Bag" and "You May Also Like" are matched with case; a "Page not
			// found</title>" match is the fallback and also sets bDone true.
			if (sHtmlSrc.IndexOf("Add to Bag") > -1
				&& sHtmlSrc.IndexOf("You May Also Like") > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : Add to Bag");
				sb.AppendLine("■■ CHECK2 YES : You May Also Like");
				bCheckOut = true;
				bDone = true;
			}
			else if (sHtmlSrc.IndexOf("Page not found</title>") > -1)
			{
				sb.AppendLine("■■ CHECKOUT1 YES : Page not found</title>");
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
		public void GetWebDoneMain_Mall_zadigetvoltaire_gw_FR(string sMallKind, string sMallIDX, string sPurl, string sWurl, string sHtmlSrc, string sReadyState,
			string sStatusText, int iTimeGW, bool bBusy,
			ref bool bDone, ref string sUrlX1, ref string sUrlX2, ref StringBuilder sb)
		{
			// Only the ready state is gated in this check.
			if (!sReadyState.Equals("Complete"))
			{
				bDone = false;
				return;
			}
			// The reset makes a loaded page missing any of the three markers report false.
			bDone = false;
			bool bCheckOut = false;
			// Keys come from StartEnd between "eu/fr/" and "-" for both addresses.
			sUrlX1 = tcommon.StartEnd(sPurl, "eu/fr/", "-");
			sUrlX2 = tcommon.StartEnd(sWurl, "eu/fr/", "-");
			if (!sUrlX1.Equals(sUrlX2))
			{
				bDone = false;
				return;
			}
			string sCHECK11 = "Description";
			string sCHECK12 = "Code produit";
			string sCHECK13 = "€";

			// All three markers are required: "Description", "Code produit" in any letter case,
			// and the euro sign.
			if (sHtmlSrc.ToLower().IndexOf(sCHECK11.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK12.ToLower()) > -1
				&& sHtmlSrc.ToLower().IndexOf(sCHECK13.ToLower()) > -1)
			{
				sb.AppendLine("■■ CHECK1 YES : " + sCHECK11);
				sb.AppendLine("■■ CHECK2 YES : " + sCHECK12);
				sb.AppendLine("■■ CHECK3 YES : " + sCHECK13);
				bCheckOut = true;
				bDone = true;
			}
			if (iTimeGW == 99 & bCheckOut)
			{
				msgbox.Infomation("웹브라우저 검색이 정상적인 상황이 아닙니다.", "GetWeb오류");
			}
		}
	}
}
