/*
 * Builds the HTML product description for one product from packed color and still-image strings.
 * Color segments are unpacked into a title block and up to twelve image tags per color, and still
 * items into a second block. Both blocks go to the story builder, whose result is wrapped in a
 * story div with CSS applied. The settings classes are consulted at each step for login- and
 * mall-specific spacing and title markup, and for whether image tags use source URLs or generated
 * paths under the image base URL. Last, some login prefixes get a character cleanup, and a
 * TelriVio image tag may be appended.
 */
namespace WelraLix.cscQuaneZo
{
	using WelraLix.cscAdd;
	using WelraLix.cscAmazonCommon;
	using WelraLix.cscTelriVio;
	using WelraLix.cscCommon;
	using WelraLix.cscCustSet;
	using WelraLix.cscSyncSetting;
	using WelraLix.cscTakeCommon;
	using WelraLix.cscVari;
	using WelraLix.cpy0Version;
	using System;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;

	internal class cscQuaneZo_Main_ProductDesc_CellForm
	{
		private cscAddCommon addcommon = new cscAddCommon();

		private cscAddSetting addsetting = new cscAddSetting();

		private cscAddSettingCate addsettingcate = new cscAddSettingCate();

		private cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();

		private cscAmazonCommon amazoncommon = new cscAmazonCommon();

		private cscTelriVio telrivio = new cscTelriVio();

		private cscTelriVio_Setting telrivio_setting = new cscTelriVio_Setting();

		private cscCommon common = new cscCommon();

		private cscLogin login = new cscLogin();

		private cscCustSet custset = new cscCustSet();

		private cscQuaneZo_Main_ProductDesc_CellForm_Setting quanezo_main_productdesc_cellform_setting = new cscQuaneZo_Main_ProductDesc_CellForm_Setting();

		private cscQuaneZo_Main_ProductDesc_Setting quanezo_main_productdesc_setting = new cscQuaneZo_Main_ProductDesc_Setting();

		private cscQuaneZo_Main_ProductDesc_Story quanezo_main_productdesc_story = new cscQuaneZo_Main_ProductDesc_Story();

		private cscSyncSetting_Trans_Story_CSS syncsetting_trans_story_css = new cscSyncSetting_Trans_Story_CSS();

		private cscTakeCommon tcommon = new cscTakeCommon();

		private cscVariQuaneZo varimylg = new cscVariQuaneZo();

		private cscVersion version = new cscVersion();

		/// <summary>
		/// Returns the finished HTML. sColorInfo holds color segments separated by "!" or "***",
		/// each a "~"- or "~~"-delimited field list. sStillInfo holds "^"-separated items of the
		/// form number▦src. sMallID and sMallKind build the image folder name, and sProdInc is the
		/// default product folder for generated paths.
		/// </summary>
		public string GetProductDescCell(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku)
		{
			string loginID = this.login.GetLoginID();
			this.addcommon.GetAddTnameX(sAddNum);
			string imgBaseUrl = string.Empty;
			int addNum = 0;
			// A non-numeric or zero add number falls back to the customer-setting image base URL
			// below; only a positive number selects the per-add-number URL.
			if (this.common.IsNumeric(sAddNum))
			{
				addNum = int.Parse(sAddNum);
			}
			if (addNum > 0)
			{
				this.addsettingtrans.QuaneZoUrlMain(sAddNum);
				imgBaseUrl = this.addsettingtrans.QuaneZoUrlImg(sAddNum);
			}
			else
			{
				this.varimylg.GetCustSetQuaneZoUrlMain();
				imgBaseUrl = this.varimylg.GetCustSetQuaneZoUrlImg();
			}
			string imgHeightString = string.Empty;
			// Spacer markup appended after every image tag, color and still alike; it may be
			// empty.
			this.quanezo_main_productdesc_setting.ImgHeightString(sMallKind, sMallID, out imgHeightString);
			// Folder name for generated paths: dashes stripped, kind appended, then lowercased,
			// e.g. ID "ab-c" and kind "KR" give "abckr".
			string mallFolderRaw = sMallID.Replace("-", string.Empty) + sMallKind;
			string mallFolder = mallFolderRaw.ToLower();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("<div align='center'>");
			// Folding "***" into "!" lets both act as segment separators in the split below.
			string colorInfo = sColorInfo.Replace("***", "!");
			char[] separator = new char[1]
			{
				'!'
			};
			string[] colorItems = colorInfo.Split(separator);
			foreach (string colorItem in colorItems)
			{
				// Segments without any "~" carry no fields and are skipped.
				if (colorItem == null || colorItem.IndexOf("~") <= -1)
				{
					continue;
				}
				string input = colorItem;
				string colorLine;
				// A segment containing "~~" is taken to use the double form, and only "~~" becomes
				// the split character, so a lone "~" in it stays inside a field. Otherwise each
				// single "~" splits.
				if (input.IndexOf("~~") > -1)
				{
					colorLine = input.Replace("~~", "^");
				}
				else
				{
					colorLine = input.Replace("~", "^");
				}
				char[] partSeparator = new char[1]
				{
					'^'
				};
				string[] colorParts = colorLine.Split(partSeparator);
				// At least 13 fields are needed: name, code, a field at index 2 that is not read,
				// then images 1 to 10. Images 11 and 12 are optional and default to empty.
				if (colorParts.Length <= 12)
				{
					continue;
				}
				string colorName = colorParts[0];
				string colorCode = colorParts[1];
				// When the code field is empty or holds a URL, and the line carries a "|CINC"
				// marker, the code is re-read through StartEnd between "|CINC" and "***".
				if (colorCode.Length < 1 && colorLine.IndexOf("|CINC") > -1)
				{
					colorCode = this.tcommon.StartEnd(colorLine, "|CINC", "***");
				}
				if (colorCode.IndexOf("http") > -1 && colorLine.IndexOf("|CINC") > -1)
				{
					colorCode = this.tcommon.StartEnd(colorLine, "|CINC", "***");
				}
				string zimg1 = colorParts[3];
				string zimg2 = colorParts[4];
				string zimg3 = colorParts[5];
				string zimg4 = colorParts[6];
				string zimg5 = colorParts[7];
				string zimg6 = colorParts[8];
				string zimg7 = colorParts[9];
				string zimg8 = colorParts[10];
				string zimg9 = colorParts[11];
				string zimg10 = colorParts[12];
				string zimg11 = colorParts.Length > 13 ? colorParts[13] : string.Empty;
				string zimg12 = colorParts.Length > 14 ? colorParts[14] : string.Empty;
				string colorInc = colorCode;
				string prodInc = sProdInc;
				// A code of the form color_product splits into both parts. For example, "C01_P9"
				// gives colorInc "C01" and prodInc "P9", so this color's generated paths use P9
				// instead of sProdInc.
				if (colorCode.IndexOf("_") > -1)
				{
					string[] codeParts = colorCode.Split(new char[1]
					{
						'_'
					});
					colorInc = codeParts[0].Trim();
					prodInc = codeParts[1].Trim();
				}
				// Escaped separators in image URLs are restored only now, after all splitting, so
				// the restored "~", "!" and "^" cannot disturb the field split.
				this.GetImgCharSrcQuaneZo(ref zimg1);
				this.GetImgCharSrcQuaneZo(ref zimg2);
				this.GetImgCharSrcQuaneZo(ref zimg3);
				this.GetImgCharSrcQuaneZo(ref zimg4);
				this.GetImgCharSrcQuaneZo(ref zimg5);
				this.GetImgCharSrcQuaneZo(ref zimg6);
				this.GetImgCharSrcQuaneZo(ref zimg7);
				this.GetImgCharSrcQuaneZo(ref zimg8);
				this.GetImgCharSrcQuaneZo(ref zimg9);
				this.GetImgCharSrcQuaneZo(ref zimg10);
				this.GetImgCharSrcQuaneZo(ref zimg11);
				this.GetImgCharSrcQuaneZo(ref zimg12);
				string imgAttr = string.Empty;
				string zimgSrc1 = zimg1;
				string zimgSrc2 = zimg2;
				string zimgSrc3 = zimg3;
				string zimgSrc4 = zimg4;
				string zimgSrc5 = zimg5;
				string zimgSrc6 = zimg6;
				string zimgSrc7 = zimg7;
				string zimgSrc8 = zimg8;
				string zimgSrc9 = zimg9;
				string zimgSrc10 = zimg10;
				string zimgSrc11 = zimg11;
				string zimgSrc12 = zimg12;
				// The source-or-generated decision is made from the first image alone and applies
				// to all twelve.
				if (!this.quanezo_main_productdesc_setting.ImgZimgSrcYes(sMallKind, sMallID, zimg1))
				{
					// Generated path example: base "U/", folder "abckr", product "P9" and color
					// "C01" give "U/abckr/P9/P9_C01_z1.jpg".
					zimgSrc1 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z1.jpg";
					zimgSrc2 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z2.jpg";
					zimgSrc3 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z3.jpg";
					zimgSrc4 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z4.jpg";
					zimgSrc5 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z5.jpg";
					zimgSrc6 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z6.jpg";
					zimgSrc7 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z7.jpg";
					zimgSrc8 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z8.jpg";
					zimgSrc9 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z9.jpg";
					zimgSrc10 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z10.jpg";
					zimgSrc11 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z11.jpg";
					zimgSrc12 = imgBaseUrl + mallFolder + "/" + prodInc + "/" + prodInc + "_" + colorInc + "_z12.jpg";
				}
				string colorTitle = "색상 : " + colorName;
				bool colorTitleIsPname = false;
				// For single-color products the product name replaces the color label, and the
				// flag tells the title hook below that it did.
				if (colorName.Equals("One Color") || colorName.Equals("OneColor"))
				{
					colorTitle = sPname;
					colorTitleIsPname = true;
				}
				StringBuilder sbColorTitle = new StringBuilder();
				// When the setting says to hide a single-color title, the builder stays empty and
				// no default title is written; the hook below may still replace it.
				if (!this.quanezo_main_productdesc_cellform_setting.IfOneColorPnameNoViewYes(sMallKind,
					sMallID, colorName))
				{
					sbColorTitle.AppendLine("<div style='font-size:1.2em; color: black; font-family:나눔고딕;'>");
					sbColorTitle.AppendLine("<strong>" + colorTitle +
					                          "</strong><div style='height: 10px;'></div>");
					sbColorTitle.AppendLine("</div>");
				}
				string colorTitleDiv = sbColorTitle.ToString();
				this.quanezo_main_productdesc_cellform_setting.GetColorTxtTitleDivTag(sMallKind,
					sMallID, colorTitle, colorTitleIsPname, ref colorTitleDiv);
				stringBuilder.Append(colorTitleDiv);
				// The first image tag is written even when its field is empty. Images 2 to 12 are
				// written only when their original field is non-empty, so an empty field also
				// drops its generated path.
				stringBuilder.AppendLine("<div style='height: 10px;'></div><img src=\"" + zimgSrc1 + "\" " +
				                         imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				if (zimg2.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc2 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg3.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc3 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg4.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc4 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg5.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc5 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg6.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc6 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg7.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc7 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg8.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc8 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg9.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc9 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg10.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc10 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg11.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc11 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				if (zimg12.Length > 0)
				{
					stringBuilder.AppendLine("<br/><img src=\"" + zimgSrc12 + "\" " + imgAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
				}
				// Closing spacer for this color's image group, added after all its images.
				this.quanezo_main_productdesc_setting.ImgHeightGroup(sMallKind, sMallID, ref stringBuilder);
			}
			stringBuilder.AppendLine("</div>");
			StringBuilder sbStill = new StringBuilder();
			sbStill.AppendLine("<div align='center'>");
			int stillCount = 0;
			char[] stillSeparator = new char[1]
			{
				'^'
			};
			string[] stillItems = sStillInfo.Split(stillSeparator);
			foreach (string stillItem in stillItems)
			{
				// Empty items and items without the "▦" separator are skipped and not counted.
				if (stillItem == null || stillItem.Length <= 0 || stillItem.IndexOf("▦") <= -1)
				{
					continue;
				}
				char[] stillPartSeparator = new char[1]
				{
					'▦'
				};
				string[] stillParts = stillItem.Split(stillPartSeparator);
				string src = string.Empty;
				string stillNum = "0";
				// Only items with both a number and a source are handled and counted. Their
				// generated path uses sProdInc, not any per-color product code.
				if (stillParts.Length > 1)
				{
					stillNum = stillParts[0].Trim();
					src = stillParts[1].Trim();
					string stillAttr = string.Empty;
					string stillSrc = src;
					if (!this.quanezo_main_productdesc_setting.ImgStillSrcYes(sMallKind, sMallID, src))
					{
						stillSrc = imgBaseUrl + mallFolder + "/" + sProdInc + "/" + sProdInc + "_" + stillNum + "_s.jpg";
					}
					// An empty source URL writes no tag, but the item still counts toward
					// stillCount.
					if (stillSrc.Length > 0)
					{
						sbStill.Append("<img src=\"" + stillSrc + "\" " + stillAttr + " style='width: 100%; height: auto;'>" + imgHeightString);
					}
					stillCount++;
				}
			}
			sbStill.AppendLine("</div>");
			string zimgHtml = string.Empty;
			// Color images go into the story only when the setting allows; otherwise an empty
			// string is passed.
			if (this.quanezo_main_productdesc_setting.ViewZimgInStory(sMallKind, sMallID))
			{
				zimgHtml = stringBuilder.ToString();
			}
			string stillHtml = string.Empty;
			// The still block is passed only when at least one still item was counted.
			if (stillCount > 0)
			{
				stillHtml = sbStill.ToString();
			}
			StringBuilder sbStory = new StringBuilder();
			string storyDivTag = "<div style='font-size: 90%;width:90%;margin-left:auto;margin-right:auto;text-align:justify;line-height:200%'>";
			this.quanezo_main_productdesc_cellform_setting.GetStoryDivTag(sMallKind, sMallID, ref storyDivTag);
			sbStory.AppendLine(storyDivTag);
			string story = this.quanezo_main_productdesc_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory, zimgHtml, stillHtml);
			string storyWithCss = string.Empty;
			// Only the CSS-applied story is written; the raw story from GetStory is not.
			this.syncsetting_trans_story_css.GetStoryCSS(sMallKind, sMallID, story, out storyWithCss);
			sbStory.AppendLine(storyWithCss);
			// Both optional lines go inside the story div, before it closes.
			if (this.quanezo_main_productdesc_setting.PurlViewYes())
			{
				sbStory.AppendLine("<br><font color='white'>" + sPurl + "</font>");
			}
			if (this.quanezo_main_productdesc_setting.StoryWithSku())
			{
				sbStory.AppendLine("<br><font color='white'><b>SKU코드</b> : " + sSku + "</font>");
			}
			sbStory.AppendLine("</div>");
			string productDesc = sbStory.ToString();
			// These four login prefixes run the same cleanup over the whole description, with the
			// second argument set to its length plus 1000.
			if (loginID.StartsWith("welvabex"))
			{
				productDesc = this.tcommon.ClearExclusiveEngNumKeyCharKor(productDesc, productDesc.Length + 1000, true);
			}
			if (loginID.StartsWith("syvovex"))
			{
				productDesc = this.tcommon.ClearExclusiveEngNumKeyCharKor(productDesc, productDesc.Length + 1000, true);
			}
			if (loginID.StartsWith("zenvevex"))
			{
				productDesc = this.tcommon.ClearExclusiveEngNumKeyCharKor(productDesc, productDesc.Length + 1000, true);
			}
			if (loginID.StartsWith("prilelor"))
			{
				productDesc = this.tcommon.ClearExclusiveEngNumKeyCharKor(productDesc, productDesc.Length + 1000, true);
			}
			string gsTelriVio = WelraLix.cscVari.cscVariTelriVio.gsTelriVio;
			// The TelriVio tag is appended only when the description does not already contain the
			// gsTelriVio marker, so text that already carries it is not tagged again.
			if (this.telrivio_setting.TelriVioYes() && productDesc.IndexOf(gsTelriVio) < 0)
			{
				StringBuilder sbTelriVio = new StringBuilder();
				string telriVioImgTag = this.telrivio.GetTelriVioImgTag(sMallKind, sMallID, sProdInc, "quanezo", sPurl);
				sbTelriVio.Append(productDesc);
				sbTelriVio.Append(telriVioImgTag);
				productDesc = sbTelriVio.ToString();
			}
			return productDesc;
		}

		/// <summary>
		/// Reverses the placeholders used for separator characters inside image URLs, in place
		/// through ref: "_(SD)_" to "~", "_(EM)_" to "!" and "_(CF)_" to "^".
		/// </summary>
		private void GetImgCharSrcQuaneZo(ref string sImgUrl)
		{
			sImgUrl = sImgUrl.Replace("_(SD)_", "~");
			sImgUrl = sImgUrl.Replace("_(EM)_", "!");
			sImgUrl = sImgUrl.Replace("_(CF)_", "^");
		}
	}
}
