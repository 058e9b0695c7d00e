/*
 * Wraps a finished product description in login-specific framing markup. ProductDesc_Main_Cust
 * tests the login against a chain of prefixes and hands the description by ref to the first
 * matching wrapper, which replaces it with the wrapped string. A login matching none leaves it
 * untouched. Every wrapper opens a centered paragraph, and most add header or footer images around
 * the description.
 */
namespace WelraLix.cscQuaneZo
{
	using WelraLix.cscCommon;
	using System;
	using System.Text;
	using System.Windows.Forms;

	internal class cscQuaneZo_Main_ProductDesc_Main_Cust_Setting
	{
		private cscLogin login = new cscLogin();

		/// <summary>
		/// The checks are exclusive, so at most one wrapper runs per call. Mall kind and ID are
		/// passed through, but the wrappers build the same markup for every mall.
		/// </summary>
		public void ProductDesc_Main_Cust(string sMallKind, string sMallID, ref string sProductDesc)
		{
			string loginID = this.login.GetLoginID();
			if (loginID.StartsWith("valrorex"))
			{
				this.ProductDesc_Main_Cust_valrorex(sMallKind, sMallID, ref sProductDesc);
			}
			else if (loginID.StartsWith("selsano"))
			{
				this.ProductDesc_Main_Cust_selsano(sMallKind, sMallID, ref sProductDesc);
			}
			else if (loginID.StartsWith("fenvotro"))
			{
				this.ProductDesc_Main_Cust_fenvotro(sMallKind, sMallID, ref sProductDesc);
			}
			else if (loginID.StartsWith("mivezo"))
			{
				this.ProductDesc_Main_Cust_mivezo(sMallKind, sMallID, ref sProductDesc);
			}
			else if (loginID.StartsWith("telbeno"))
			{
				this.ProductDesc_Main_Cust_telbeno(sMallKind, sMallID, ref sProductDesc);
			}
			else if (loginID.StartsWith("selveno"))
			{
				this.ProductDesc_Main_Cust_selveno(sMallKind, sMallID, ref sProductDesc);
			}
		}

		/// <summary>
		/// The left-to-center rewrite runs after wrapping, so it changes every "&lt;div
		/// align='left'&gt;" in the whole description, not just an outer tag.
		/// </summary>
		private void ProductDesc_Main_Cust_valrorex(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append(sProductDesc);
			stringBuilder.Append("</p>");
			sProductDesc = stringBuilder.ToString();
			sProductDesc = sProductDesc.Replace("<div align='left'>", "<div align='center'>");
		}

		/// <summary>
		/// Header image, description and footer image, all inside one centered paragraph.
		/// </summary>
		private void ProductDesc_Main_Cust_selsano(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append("<img src='http://img.shop-one.example/notice_core.jpg' border=0><br>");
			stringBuilder.Append(sProductDesc);
			stringBuilder.Append("<img src='http://img.shop-one.example/detail_core.jpg' border=0><br>");
			stringBuilder.Append("</p>");
			sProductDesc = stringBuilder.ToString();
		}

		/// <summary>
		/// The paragraph closes after the two header images, so the description follows outside it,
		/// unlike in the other wrappers.
		/// </summary>
		private void ProductDesc_Main_Cust_fenvotro(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append("<img src='https://img.shop-two.example/cosmosimg/top_001.jpg' border=0><br>");
			stringBuilder.Append("<img src='https://img.shop-two.example/cosmosimg/top_002.jpg' border=0><br>");
			stringBuilder.Append("</p>");
			stringBuilder.Append(sProductDesc);
			sProductDesc = stringBuilder.ToString();
		}

		/// <summary>
		/// Same layout as the selsano wrapper: header image, description, footer image.
		/// </summary>
		private void ProductDesc_Main_Cust_mivezo(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append("<img src='http://img.shop-three.example/img/t2.jpg' border=0><br>");
			stringBuilder.Append(sProductDesc);
			stringBuilder.Append("<img src='http://img.shop-three.example/img/b1.jpg' border=0><br>");
			stringBuilder.Append("</p>");
			sProductDesc = stringBuilder.ToString();
		}

		/// <summary>
		/// A header image and two line breaks precede the description; there is no footer image.
		/// </summary>
		private void ProductDesc_Main_Cust_telbeno(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append("<img src='http://img.shop-four.example/notice.png' border=0><br>");
			stringBuilder.Append("<br><br>");
			stringBuilder.Append(sProductDesc);
			stringBuilder.Append("</p>");
			sProductDesc = stringBuilder.ToString();
		}

		/// <summary>
		/// Header and footer images around the description, as in the mivezo wrapper.
		/// </summary>
		private void ProductDesc_Main_Cust_selveno(string sMallKind, string sMallID, ref string sProductDesc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<p style='align:center;text-align:center'>");
			stringBuilder.Append("<img src='http://img.shop-five.example/CP/DC.jpg' border=0><br>");
			stringBuilder.Append(sProductDesc);
			stringBuilder.Append("<img src='http://img.shop-five.example/CP/DCB.jpg' border=0><br>");
			stringBuilder.Append("</p>");
			sProductDesc = stringBuilder.ToString();
		}
	}
}
