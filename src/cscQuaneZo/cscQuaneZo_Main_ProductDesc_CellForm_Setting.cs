/*
 * Supplies title and story markup overrides for the cell-form description, each taking effect only
 * for the login "aaacust"; other logins keep the caller's defaults.
 */
namespace WelraLix.cscQuaneZo
{
	using WelraLix.cscCommon;
	using System;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	internal class cscQuaneZo_Main_ProductDesc_CellForm_Setting
	{
		private cscLogin login = new cscLogin();

		/// <summary>
		/// True only for a "One Color" or "OneColor" label under that login, which makes the caller
		/// omit its default title.
		/// </summary>
		public bool IfOneColorPnameNoViewYes(string sMallKind, string sMallID, string sColorTxt)
		{
			bool noView = false;
			if (!sColorTxt.Equals("One Color") && !sColorTxt.Equals("OneColor"))
			{
				return false;
			}
			string loginID = this.login.GetLoginID();
			if (loginID != null && loginID == "aaacust")
			{
				noView = true;
				return noView;
			}
			return noView;
		}

		/// <summary>
		/// Under that login, a title that is the product name becomes a bare "&lt;br/&gt;", and a
		/// color title gets a smaller block with a 2px gap. Otherwise sDivTag is left as passed.
		/// </summary>
		public void GetColorTxtTitleDivTag(string sMallKind, string sMallID, string sColorTxtX, bool bColorTxtIsPnameYes, ref string sDivTag)
		{
			string loginID = this.login.GetLoginID();
			StringBuilder stringBuilder = new StringBuilder();
			if (loginID == null || !(loginID == "aaacust"))
			{
				return;
			}
			if (bColorTxtIsPnameYes)
			{
				sDivTag = "<br/>";
				return;
			}
			stringBuilder.AppendLine("<div style='font-size:1.0em; color: black; font-family:나눔고딕;'>");
			stringBuilder.AppendLine("<strong>" + sColorTxtX + "</strong><div style='height: 2px;'></div>");
			stringBuilder.AppendLine("</div>");
			sDivTag = stringBuilder.ToString();
		}

		/// <summary>
		/// Sets a fixed story div style for that login only.
		/// </summary>
		public void GetStoryDivTag(string sMallKind, string sMallID, ref string sDivTag)
		{
			string loginID = this.login.GetLoginID();
			if (loginID != null && loginID == "aaacust")
			{
				sDivTag = "<div style='font-size: 90%;width:90%;margin-left:auto;margin-right:auto;text-align:justify;line-height:200%'>";
			}
		}
	}
}
