/*
 * Answers per-login and per-mall layout questions for the product description builder. These cover
 * the spacer after each image and after each color group, and whether image tags use the source
 * URL or a generated path. They also decide whether the product name, SKU, product URL and color
 * images appear. Most flags turn on or off only for the exact login "aaacust". Others look at a
 * login prefix, the mall ID and kind, the translation kind or the tree-main setting.
 */
namespace WelraLix.cscQuaneZo
{
	using WelraLix.cscAdd;
	using WelraLix.cscAmazonCommon;
	using WelraLix.cscCommon;
	using WelraLix.cscSyncTrans;
	using WelraLix.cscTree;
	using System;
	using System.Text;
	using System.Windows.Forms;

	internal class cscQuaneZo_Main_ProductDesc_Setting
	{
		private cscAmazonCommon amazoncommon = new cscAmazonCommon();

		private cscAddSetting addsetting = new cscAddSetting();

		private cscCustID custid = new cscCustID();

		private cscLogin login = new cscLogin();

		private cscSyncTransSetting syncTransSetting = new cscSyncTransSetting();

		private cscTreeMain_Setting treeMain_Setting = new cscTreeMain_Setting();

		/// <summary>
		/// Returns an empty string for every login.
		/// </summary>
		public string StoryPlace()
		{
			string result = string.Empty;
			this.login.GetLoginID();
			return result;
		}

		/// <summary>
		/// Order matters: modesapi takes priority over the welvabex rule, and welvabex over ixretro.
		/// The default is a 10px spacer after each image.
		/// </summary>
		public void ImgHeightString(string sMallKind, string sMallID, out string sImgHeightString)
		{
			string loginID = this.login.GetLoginID();
			bool modesapiYes = this.custid.ModesapiYes();
			bool isAmazon = this.amazoncommon.AmazonYes1(sMallKind, sMallID);
			sImgHeightString = "<div style='height: 10px;'></div>";
			if (modesapiYes)
			{
				sImgHeightString = "<div style='height: 10px;'></div>";
			}
			else if (loginID.StartsWith("welvabex") && (sMallID.StartsWith("tbch") || sMallID.StartsWith("tbcn") || sMallID.StartsWith("taobao")))
			{
				// Welvabex logins on mall IDs starting with tbch, tbcn or taobao get no spacer, so
				// their images sit flush.
				sImgHeightString = string.Empty;
			}
			else if (loginID.StartsWith("ixretro") & isAmazon)
			{
				// Ixretro logins on a mall that AmazonYes1 accepts get a 2px spacer instead.
				sImgHeightString = "<div style='height: 2px;'></div>";
			}
		}

		/// <summary>
		/// Called once per color after its image tags. Adds a 20px gap between color groups, except
		/// for ixretro logins on malls that AmazonYes1 accepts, where groups follow each other
		/// directly.
		/// </summary>
		public void ImgHeightGroup(string sMallKind, string sMallID, ref StringBuilder sbColor)
		{
			string loginID = this.login.GetLoginID();
			bool isAmazon = this.amazoncommon.AmazonYes1(sMallKind, sMallID);
			if (loginID.StartsWith("ixretro") & isAmazon)
			{
				return;
			}
			sbColor.AppendLine("<div style='height: 20px;'></div>");
		}

		/// <summary>
		/// True for every login except "aaacust".
		/// </summary>
		public bool BoxLineYes()
		{
			string loginID = this.login.GetLoginID();
			bool result = true;
			if (loginID != null && loginID == "aaacust")
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Always returns true; only the out story type differs, "LeftStory" for "aaacust" and
		/// empty otherwise.
		/// </summary>
		public bool CellFormYes(out string sStoryType)
		{
			string loginID = this.login.GetLoginID();
			sStoryType = string.Empty;
			bool result = true;
			if (loginID != null && loginID == "aaacust")
			{
				sStoryType = "LeftStory";
			}
			return result;
		}

		/// <summary>
		/// Follows ModesapiYes alone; mall kind and ID are not consulted.
		/// </summary>
		public bool OnlyImgYes(string sMallKind, string sMallID)
		{
			this.login.GetLoginID();
			bool modesapiYes = this.custid.ModesapiYes();
			bool result = false;
			if (modesapiYes)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// True only for the login "aaacust".
		/// </summary>
		public bool StoryCenterYes(string sMallKind, string sMallID)
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// True means the still's own URL is used; false means a path is generated under the image
		/// base URL. The later checks override the earlier ones: the tree-main setting forces
		/// false, then a "fenvotro" login forces true.
		/// </summary>
		public bool ImgStillSrcYes(string sMallKind, string sMallID, string sStill)
		{
			bool result = false;
			// Default source-URL choice: on when the translation kind is "RenraTor", and on for
			// the mall keys listed below.
			if (this.syncTransSetting.TransKind().Equals("RenraTor"))
			{
				result = true;
			}
			// Key is mall ID, underscore, mall kind, e.g. ID "ab" and kind "KR" give "ab_KR".
			string text = sMallID + "_" + sMallKind;
			if (text != null)
			{
				switch (text)
				{
				case "altishoes_jm_US":
				case "cyberb2bshop_jm_US":
				case "domeme_KR":
				case "mdpet_KR":
				case "sneakersnstuff_US":
				case "stormbaseball_KR":
					result = true;
					break;
				}
			}
			if (this.treeMain_Setting.TreeMain_CustAndMallYes(sMallKind, sMallID))
			{
				result = false;
			}
			if (this.login.GetLoginID().StartsWith("fenvotro"))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// True only when the kind is "KR", the mall ID is "aaacust" and the still contains ".jpg"
		/// in any letter case.
		/// </summary>
		public bool ImgStillSrcDownYes(string sMallKind, string sMallID, string sStill)
		{
			bool result = false;
			if (sMallKind.Equals("KR") && sMallID.Equals("aaacust") && sStill.ToLower().IndexOf(".jpg") > -1)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same precedence as ImgStillSrcYes: the translation kind and mall list set the default,
		/// the tree-main setting forces false, then a "fenvotro" login forces true. The mall list
		/// differs, and "domeme" on "KR" counts only when the image contains ".jpg".
		/// GetProductDescCell passes only a color's first image, so the answer covers all of that
		/// color's images.
		/// </summary>
		public bool ImgZimgSrcYes(string sMallKind, string sMallID, string sZimg)
		{
			bool result = false;
			if (this.syncTransSetting.TransKind().Equals("RenraTor"))
			{
				result = true;
			}
			string text = sMallID + "_" + sMallKind;
			if (text != null)
			{
				switch (text)
				{
				case "altishoes_jm_US":
				case "cyberb2bshop_jm_US":
				case "swim2000_US":
				case "mdpet_KR":
				case "mltd_US":
				case "sneakersnstuff_US":
					result = true;
					break;
				}
			}
			if (sMallKind.Equals("KR") && sMallID.Equals("domeme") && sZimg.ToLower().IndexOf(".jpg") > -1)
			{
				result = true;
			}
			if (this.treeMain_Setting.TreeMain_CustAndMallYes(sMallKind, sMallID))
			{
				result = false;
			}
			if (this.login.GetLoginID().StartsWith("fenvotro"))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// True only for "aaacust"; the builder then adds the product URL line.
		/// </summary>
		public bool PurlViewYes()
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Returns false for every login, as UnitCalYes does.
		/// </summary>
		public bool GoogleTransYes()
		{
			this.login.GetLoginID();
			return false;
		}

		public bool UnitCalYes()
		{
			this.login.GetLoginID();
			return false;
		}

		/// <summary>
		/// StoryFormatYes, StoryWithDateNo, StoryWithSku and ViewSkuCodeYes each return true only
		/// for the exact login "aaacust".
		/// </summary>
		public bool StoryFormatYes()
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		public bool StoryWithDateNo()
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// When true, GetProductDescCell appends the SKU line to the story.
		/// </summary>
		public bool StoryWithSku()
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		public bool ViewSkuCodeYes()
		{
			string loginID = this.login.GetLoginID();
			bool result = false;
			if (loginID != null && loginID == "aaacust")
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The inverse of the flags above: false only for "aaacust".
		/// </summary>
		public bool ViewPnameYes()
		{
			string loginID = this.login.GetLoginID();
			bool result = true;
			if (loginID != null && loginID == "aaacust")
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Key is "login:mallID_mallKind". Color images are kept out of the story only for
		/// "aaacust:domeme_KR", where GetProductDescCell then passes an empty string to GetStory.
		/// </summary>
		public bool ViewZimgInStory(string sMallKind, string sMallID)
		{
			string loginID = this.login.GetLoginID();
			bool result = true;
			string text = loginID + ":" + sMallID + "_" + sMallKind;
			if (text != null && text == "aaacust:domeme_KR")
			{
				result = false;
			}
			return result;
		}
	}
}
