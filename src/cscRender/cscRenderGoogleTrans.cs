/*
 * Posts a text to the translation server named in the app settings, with a source language taken
 * from the mall kind and Korean as the target, and returns the reply. On a missing setting, blank
 * text or failure it returns "".
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscRender
{
    /// <summary>
    /// 구글 번역: 번역서버(App.config: RenderGoogleUrl)에 source, target, text 를 보내고 번역문을 받는다
    /// </summary>
    class cscRenderGoogleTrans
    {
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// 몰 나라 말(US/UK en, JP ja, CN/CH zh-CN, DE de, FR fr, 그 밖 auto) → 한국어. 실패하면 ""
        /// </summary>
        public string TransMainGoogle(string sGkind, string sMallKind, string sMallID, string sProdInc, string sValue)
        {
            string sUrl = ConfigurationManager.AppSettings["RenderGoogleUrl"] ?? string.Empty;
            // Nothing is sent when the setting is missing or the text is blank.
            if (sUrl.Length < 1 || (sValue ?? string.Empty).Trim().Length < 1)
            {
                return string.Empty;
            }

            try
            {
                NameValueCollection nvc = new NameValueCollection();
                // For example, mall kind "JP" is sent as source "ja", and an unlisted kind is sent
                // as "auto".
                nvc.Add("source", GetSourceLang(sMallKind));
                nvc.Add("target", "ko");
                // sGkind is passed through unchanged as "kind"; null is sent as an empty string.
                nvc.Add("kind", sGkind ?? string.Empty);
                nvc.Add("text", sValue);

                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    byte[] abResult = wc.UploadValues(sUrl, "POST", nvc);
                    return Encoding.UTF8.GetString(abResult).Trim();
                }
            }
            catch (Exception ex)
            {
                // sMallID and sProdInc are used only here, to identify the product in the error
                // message.
                msgbox.Error("구글 번역하기(" + sMallID + "_" + sMallKind + ":" + sProdInc + "):" + sUrl, ex, true);
            }

            return string.Empty;
        }

        /// <summary>
        /// US, UK and CA map to en; CN and CH map to zh-CN. Any other value, null included, gives
        /// "auto".
        /// </summary>
        private string GetSourceLang(string sMallKind)
        {
            switch (sMallKind)
            {
                case "US":
                case "UK":
                case "CA":
                    return "en";
                case "JP":
                    return "ja";
                case "CN":
                case "CH":
                    return "zh-CN";
                case "DE":
                    return "de";
                case "FR":
                    return "fr";
            }
            return "auto";
        }
    }
}
