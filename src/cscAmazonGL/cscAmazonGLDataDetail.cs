/*
 * Builds a signed item lookup request for one product identifier and returns the cleaned response
 * text. The query string is put together in a fixed order and passed to the signing helper. The
 * signed result is fetched through the HTML helper for the chosen mall kind, then run through the
 * common cleanup routine.
 */
namespace WelraLix.cscAmazonGL
{
    using WelraLix.cscTakeCommon;
    using System;

    internal class cscAmazonGLDataDetail
    {
        private cscAmazonGLAPIHtml alhtml = new cscAmazonGLAPIHtml();
        private cscAmazonGLAPISign alsign = new cscAmazonGLAPISign();
        private cscTakeCommon tcommon = new cscTakeCommon();

        public string GetDetailData(string sASIN, string sRGroup, string sMallKind)
        {
            string str2 = "YOUR_ASSOCIATE_TAG";
            string str3 = "AWSECommerceService";
            string str4 = "2011-08-01";
            string str5 = "ItemLookup";
            string str6 = sASIN;
            string str7 = "Large";
            // An empty response group falls back to Large, while a null sRGroup throws here on
            // Length.
            if (sRGroup.Length > 0)
            {
                str7 = sRGroup;
            }
            string sReqs = "AssociateTag=" + str2;
            sReqs = sReqs + "&Service=" + str3;
            sReqs = sReqs + "&Version=" + str4;
            sReqs = sReqs + "&Operation=" + str5;
            sReqs = sReqs + "&ItemId=" + str6;
            sReqs = sReqs + "&ResponseGroup=" + str7;
            string sSign = this.alsign.Sign(sReqs);
            string sHtml = string.Empty;
            sHtml = this.alhtml.GetHtml(sMallKind, sSign);
            return this.tcommon.ClearCommon(sHtml, true);
        }
    }
}
