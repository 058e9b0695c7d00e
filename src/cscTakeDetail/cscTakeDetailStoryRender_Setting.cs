/*
 * Turns a scraped product's name and description into the translated HTML detail text. StoryRender
 * returns at once, with both dictionary outputs empty, unless translation rendering is on for the
 * mall. Otherwise it applies "Source" replacements to name, brand and story and shows the
 * replacement log in the text box. It then runs the dictionary pass and TransDetail on copies of
 * name and story using the SA mall values, and assembles the final story from translated and
 * original parts. Settings from render0setting, the login ID and the transfer kind choose which
 * layout is built.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscRender;
using WelraLix.cscReplace;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailStoryRender_Setting
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscReplace.cscReplace_Get replace_get = new cscReplace.cscReplace_Get();
        cscRender.cscRender0Setting render0setting = new cscRender.cscRender0Setting();
        cscRender.cscRenderDic renderdic = new cscRender.cscRenderDic();
        cscRender.cscRender0TransDetail render0transdetail = new cscRender.cscRender0TransDetail();
        cscSyncTrans.cscSyncTransSetting synctranssetting = new cscSyncTrans.cscSyncTransSetting();

        public void StoryRender(string sMallKind,
            string sMallID,
    string sMallKindSA,
    string sMallIDSA,
            string sProdInc,
            ref string sPnameD,
            ref string sPnameDDev,
               string sCcode1,
               string sCcode2,
               string sCcode3,
               string sCcode4,
               string sStorySrc,
            ref string sBrand,
            ref string sMaker,
               string sSkuD,
            TextBox txtReplacePrint,
           out string sDicoValue,
           out string sDicoResult,
            ref string sStory)
        {
            // Both out values are set before the early return, so callers get empty strings when
            // rendering is off.
            sDicoValue = string.Empty;
            sDicoResult = string.Empty;

            // Holds the name as received, before any replacement or translation; it is used later
            // for the original-name comment and the headings.
            string sPnameSrc = sPnameD;
            if (!render0setting.RenderTransYes(sMallKind, sMallID)
                || !render0setting.RenderTransMallDetail(sMallKind, sMallID)) { return; }

            StringBuilder sbResult = new StringBuilder();

            //번역치환
            replace_get.ReplaceMainPname("Source", ref sPnameD, ref sbResult);
            replace_get.ReplaceMainBrand("Source", ref sBrand, ref sbResult);
            replace_get.ReplaceMainStory("Source", ref sStory, ref sbResult);
            txtReplacePrint.Text = "Source 치환정보 : " + sbResult.ToString();

            //번역치환
            string sPname = sPnameD;
            // The dictionary and translation passes run on copies, so sStory keeps the replaced
            // source text until one of the branches below overwrites it.
            string sStory1 = sStory;
            renderdic.RenderDicMain(sMallKindSA, sMallIDSA, ref sPname);
            renderdic.RenderDicMain(sMallKindSA, sMallIDSA, ref sStory1);

            //원본 판매처에 따라 신.구분된 번역하기
            render0transdetail.TransDetail(sMallKindSA,
                sMallIDSA,
                sProdInc,
                sCcode1,
                sCcode2,
                sCcode3,
                sCcode4,
                ref sPname,
                ref sBrand,
                ref sMaker,
                ref sSkuD,
                ref sStory1,
                out sDicoValue,
                out sDicoResult);

            sPnameD = sPname;

            //HTML decode...
            if (sPnameDDev.IndexOf("&#") > -1)
            {
                // Decodes only when a numeric character reference such as "&#39;" is present.
                sPnameDDev = HttpUtility.HtmlDecode(sPnameDDev);
            }

            // On the branches that check APIMallNoRenderYes, a true result leaves sStory holding
            // the replaced source text instead of the translation; when StorySrcTransYes holds,
            // the translated name is put in bold above the translated story.
            if (render0setting.PnameSrcTransYes())
            {
                if (render0setting.StorySrcTransYes(sMallKind, sMallID))
                {
                    sStory = "<br><strong>" + sPname + "</strong><br>" + sStory1;
                }
                else
                {
                    if (!render0setting.APIMallNoRenderYes(sMallKind, sMallID))
                    {
                        sStory = "원본상품명: " + sPnameSrc + "<br>" + sStory1;
                    }

                }
            }
            else
            {
                if (!render0setting.APIMallNoRenderYes(sMallKind, sMallID))
                {
                    sStory = sStory1;
                }
            }

            sStory = sStory.Replace("&quot;", string.Empty);
            sStory = sStory.Replace("\\u003c", "<");
            sStory = sStory.Replace("\\u003e", ">");
            sPnameD = sPnameD.Replace("&#34;", string.Empty);

            string sPnameDev = sPnameD;
            sPnameD = sPname;

            string sLoginID = login.GetLoginID();
            string sTransKind = synctranssetting.TransKind();

            StringBuilder sb = new StringBuilder();

            // The original name goes into an HTML comment except for the PostGodo5 and IxriNex
            // transfer kinds.
            if (sPnameSrc.Length > 0 && !sTransKind.Equals("PostGodo5") && !sTransKind.Equals("IxriNex"))
            {
                sb.Append("<!--원본상품명:참조[" + sPnameSrc + "]-->");
            }

            // This login gets both versions in one left-aligned block: a heading (the source name
            // for US malls, the translated name otherwise), the translated story, three [br]
            // placeholders, a marker comment, then the source name and the unmodified sStorySrc.
            if (sLoginID.StartsWith("shopcraft"))
            {
                sb.Append("<br><div align='left'  style='font-size:1.0em; color: black; font-family: 나눔고딕;'>");

                if (sMallKind.Equals("US"))
                {
                    sb.Append("<strong>" + sPnameSrc + "</strong><br>");
                }
                else
                {
                    sb.Append("<strong>" + sPname + "</strong><br>");
                }

                sb.Append(sStory1);
                sb.Append("[br][br][br]");
                sb.Append("<!--◀원본설명▶-->");
                sb.Append("<strong>" + sPnameSrc + "</strong><br>");
                sb.Append(sStorySrc);
                sb.Append("<br>");
                sb.Append("</div>");
            }
            else
            {
                // Appends sStory as composed above rather than sStory1, so any heading or
                // original-name line added there stays ahead of the source section.
                if (render0setting.StorySrcTransYes(sMallKind, sMallID))
                {
                    sb.Append("<div align='left'  style='font-size:1.0em; color: black; font-family: 나눔고딕;'>");
                    sb.Append(sStory);
                    sb.Append("[br][br][br]");
                    sb.Append("<!--◀원본설명▶-->");
                    sb.Append("<strong>" + sPnameSrc + "</strong><br>");
                    sb.Append(sStorySrc);
                    sb.Append("<br>");
                    sb.Append("</div>");
                }
                else { sb.Append(sStory); }
            }

            sStory = sb.ToString();
            // Collapsing "<br><br>" runs before the placeholders are converted, so "[br][br][br]"
            // still becomes three real breaks; in the other order it would shrink to "<br><br>".
            sStory = sStory.Replace("<br><br>", "<br>");
            sStory = sStory.Replace("[br]", "<br>");
        }
    }
}
