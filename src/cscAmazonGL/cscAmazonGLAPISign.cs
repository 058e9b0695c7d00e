/*
 * Builds the signed query string: the input pairs are parsed into a name-sorted map, the access
 * key and a UTC timestamp are added, and every pair is encoded into one query. That query, after
 * GET, host and path, is signed with HMAC-SHA256 using the secret key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace WelraLix.cscAmazonGL
{
    /// <summary>
    /// Signs a request of the Amazon product API (signature version 2, HMAC-SHA256) with the
    /// account's key (cscVariAmazonKey).
    /// </summary>
    class cscAmazonGLAPISign
    {
        /// <summary>
        /// Adds AWSAccessKeyId and Timestamp to "Name=value&amp;..." and returns the query in
        /// canonical order, every value encoded, with its Signature last.
        /// </summary>
        public string Sign(string sReqs)
        {
            // Ordinal order sorts names by character code, the canonical order that the signature
            // requires.
            SortedDictionary<string, string> sdParam = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string sPair in (sReqs ?? string.Empty).Split('&'))
            {
                if (sPair.Length < 1)
                {
                    continue;
                }
                int iEq = sPair.IndexOf('=');
                string sName = (iEq < 0) ? sPair : sPair.Substring(0, iEq);
                string sValue = (iEq < 0) ? string.Empty : sPair.Substring(iEq + 1);
                // With duplicate names the last value wins ("a=1&a=2" gives a=2), and a pair
                // without '=' gets an empty value.
                sdParam[sName] = sValue;
            }
            // These are set after parsing, so they override any pair of the same name in the
            // input.
            sdParam["AWSAccessKeyId"] = cscVari.cscVariAmazonKey.gsAcessKeyID;
            sdParam["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

            StringBuilder sbQuery = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in sdParam)
            {
                if (sbQuery.Length > 0)
                {
                    sbQuery.Append("&");
                }
                // Every name and value is escaped here, so input that is already encoded gets
                // encoded twice.
                sbQuery.Append(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
            }
            string sQuery = sbQuery.ToString();

            string sToSign = "GET\n" + cscAmazonGLSetting.gsHost + "\n" + cscAmazonGLSetting.gsPath + "\n" + sQuery;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(cscVari.cscVariAmazonKey.gsSecretKey ?? string.Empty)))
            {
                string sSignature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(sToSign)));
                // Base64 text can hold '+', '/' and '=', so the signature is escaped too.
                return sQuery + "&Signature=" + Uri.EscapeDataString(sSignature);
            }
        }
    }
}
