/*
 * Fills a category list view with one row per category, either by streaming an XML feed from a URL
 * or by scraping the HTML of such a feed as rendered in a WebBrowser. Both paths clear the list
 * first and number rows from 1. Both force codes below the category's depth to "0" and write the
 * columns in the same order: number, Ccode1 to Ccode4, depth, name and Cinc. Errors are caught and
 * shown in a message box, so the list can be left partly filled.
 */
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using System;
using System.Windows.Forms;
using System.Xml;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Cate_Main
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscTakeArray tarray = new cscTakeArray();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeHtml thtml = new cscTakeHtml();
        /// <summary>
        /// Reads the feed in one forward pass. The field variables persist across categories, so a
        /// category that omits a field reuses the previous category's value. A row is added only
        /// when a CateName element is reached, so CateName must follow the other fields of its
        /// category.
        /// </summary>
        public void CatePostCBT(string sUrl, ListView lvwCate, WebBrowser webbMain)
        {
            string sLoginID = login.GetLoginID();

            try
            {
                int iCount = 0;
                lvwCate.Items.Clear();

                string sCinc = string.Empty;
                string sCcode1 = string.Empty;
                string sCcode2 = string.Empty;
                string sCcode3 = string.Empty;
                string sCcode4 = string.Empty;
                string sDepth = string.Empty;
                string sCateName = string.Empty;

                XmlReader reader = XmlReader.Create(sUrl);
                while (reader.Read())
                {
                    if (reader.IsStartElement() == true)
                    {
                        if (reader.Name == "Cinc")
                        {
                            // Read moves onto the element's text node so that ReadString returns
                            // its text content. Every field uses this same two-step pattern.
                            reader.Read();
                            sCinc = reader.ReadString().Trim();
                        }
                        if (reader.Name == "Ccode1")
                        {
                            reader.Read();
                            sCcode1 = reader.ReadString().Trim();
                        }
                        if (reader.Name == "Ccode2")
                        {
                            reader.Read();
                            sCcode2 = reader.ReadString().Trim();
                        }
                        if (reader.Name == "Ccode3")
                        {
                            reader.Read();
                            sCcode3 = reader.ReadString().Trim();
                        }
                        if (reader.Name == "Ccode4")
                        {
                            reader.Read();
                            sCcode4 = reader.ReadString().Trim();
                        }
                        if (reader.Name == "Depth")
                        {
                            reader.Read();
                            sDepth = reader.ReadString().Trim();
                        }
                        if (reader.Name == "CateName")
                        {
                            // The row number counts CateName elements, so it matches the order in
                            // which categories appear in the feed.
                            iCount = iCount + 1;
                            reader.Read();
                            sCateName = reader.ReadString().ToString().Trim();
                            sCateName = tcommon.ClearCommon(sCateName, true);
                            sCateName = tcommon.ClearXML(sCateName, true);

                            // Codes deeper than the depth are forced to "0": for Depth 2 with
                            // codes 10,20,30,40 the row holds 10,20,0,0. A depth other than "1",
                            // "2" or "3" leaves all four codes as read.
                            if (sDepth.Equals("1"))
                            {
                                sCcode2 = "0";
                                sCcode3 = "0";
                                sCcode4 = "0";
                            }
                            if (sDepth.Equals("2"))
                            {
                                sCcode3 = "0";
                                sCcode4 = "0";
                            }
                            if (sDepth.Equals("3"))
                            {
                                sCcode4 = "0";
                            }

                            ListViewItem lvi = lvwCate.Items.Add(iCount.ToString());
                            lvi.SubItems.Add(sCcode1);
                            lvi.SubItems.Add(sCcode2);
                            lvi.SubItems.Add(sCcode3);
                            lvi.SubItems.Add(sCcode4);
                            lvi.SubItems.Add(sDepth);
                            lvi.SubItems.Add(sCateName);
                            lvi.SubItems.Add(sCinc);
                            // This path writes a ninth column "O", which the HTML path does not
                            // write.
                            lvi.SubItems.Add("O");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msgbox.Exclamation("오류발생CateXML:" + ex.ToString(), "오류발생");
            }
        }
        /// <summary>
        /// Works from the page already loaded in webbMain, not from sUrl, and finds fields by the
        /// SPAN markup that the browser's XML view produces.
        /// </summary>
        public void CateXMLbyHtml(string sUrl, ListView lvwCate, WebBrowser webbMain)
        {
            try
            {
                #region 변수 초기화
                int iCount = 0;
                lvwCate.Items.Clear();

                string sHtml = thtml.GetHtmlWeb(webbMain);
                sHtml = tcommon.ClearTag(sHtml, true, true);
                // Each rendered Category opening becomes an end marker, a start marker and a plain
                // <Category> token. The whole text is then wrapped in [S]...[E], so GetArray,
                // given those markers, puts each category in its own segment. The segment before
                // the first category has no token and is skipped below.
                sHtml = sHtml.Replace("<SPAN class=m>&lt;</SPAN><SPAN class=t>Category</SPAN><SPAN class=m>&gt;</SPAN>", "[E][S]<Category>");
                sHtml = "[S]" + sHtml + "[E]";
                // The array has a fixed 10,000 slots. Slots GetArray does not fill stay null and
                // are passed over by the null check.
                string[] asArray = new string[10000];
                tarray.GetArray(sHtml, "[S]", "[E]", ref asArray);
                #endregion 변수 초기화

                #region <Category>값 채우기
                foreach (string eachValue in asArray)
                {
                    if (eachValue != null && eachValue.Length > 0)
                    {
                        if (eachValue.IndexOf("<Category>") > -1)
                        {
                            iCount = iCount + 1;

                            string sOneCate = eachValue;
                            // Each value is the text between the field's rendered opening markup
                            // and the next "</". The name is taken from the rendered content of
                            // the CDATA block.
                            string sCcode1 = tcommon.StartEnd(eachValue, "<SPAN class=t>Ccode1</SPAN><SPAN class=m>&gt;</SPAN><SPAN class=tx>", "</");
                            string sCcode2 = tcommon.StartEnd(eachValue, "<SPAN class=t>Ccode2</SPAN><SPAN class=m>&gt;</SPAN><SPAN class=tx>", "</");
                            string sCcode3 = tcommon.StartEnd(eachValue, "<SPAN class=t>Ccode3</SPAN><SPAN class=m>&gt;</SPAN><SPAN class=tx>", "</");
                            string sCcode4 = tcommon.StartEnd(eachValue, "<SPAN class=t>Ccode4</SPAN><SPAN class=m>&gt;</SPAN><SPAN class=tx>", "</");
                            string sDepth = tcommon.StartEnd(eachValue, "<SPAN class=t>Depth</SPAN><SPAN class=m>&gt;</SPAN><SPAN class=tx>", "</");
                            string sCateName = tcommon.StartEnd(eachValue, "[CDATA[</SPAN></SPAN> <SPAN class=di><PRE>", "</");
                            // The rendered view gives no Cinc here, so every row from this path
                            // carries "0".
                            string sCinc = "0";

                            // The same depth rule as the XML path applies: for Depth 1 only Ccode1
                            // is kept and the other three become "0".
                            if (sDepth.Equals("1"))
                            {
                                sCcode2 = "0";
                                sCcode3 = "0";
                                sCcode4 = "0";
                            }

                            if (sDepth.Equals("2"))
                            {
                                sCcode3 = "0";
                                sCcode4 = "0";
                            }

                            if (sDepth.Equals("3"))
                            {
                                sCcode4 = "0";
                            }

                            ListViewItem lvi = lvwCate.Items.Add(iCount.ToString());
                            lvi.SubItems.Add(sCcode1);
                            lvi.SubItems.Add(sCcode2);
                            lvi.SubItems.Add(sCcode3);
                            lvi.SubItems.Add(sCcode4);
                            lvi.SubItems.Add(sDepth);
                            lvi.SubItems.Add(sCateName);
                            lvi.SubItems.Add(sCinc);

                        }
                    }
                }
                #endregion <Category>값 채우기
            }
            catch (Exception ex)
            {
                msgbox.Exclamation("오류발생CateXMLbyHtml:" + ex.ToString(), "오류발생");
            }
        }
    }
}
