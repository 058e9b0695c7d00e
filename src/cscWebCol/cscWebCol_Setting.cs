/*
 * Lists the malls that get a web-collection table and tests whether a mall belongs to that list.
 * WebColMallList builds a "MallID:MallKind|" string, and WebColMallYes splits it back into pairs
 * and compares both parts.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;

namespace WelraLix.cscWebCol
{
    class cscWebCol_Setting
    {
        private cscLogin login = new cscLogin();

        //웹이미지테이블만들기몰리스트
        public string WebColMallList()
        {
            string sLoginID = login.GetLoginID();

            StringBuilder sbData = new StringBuilder();

            sbData.Append("gebnegozionline" + ":" + "IT");
            sbData.Append("|");
            sbData.Append("jomashop" + ":" + "US");
            sbData.Append("|");
            sbData.Append("kicksusa" + ":" + "US");
            sbData.Append("|");
            sbData.Append("knbsports" + ":" + "KR");
            sbData.Append("|");
            sbData.Append("nordstromrack" + ":" + "US");
            sbData.Append("|");
            sbData.Append("miraitonya" + ":" + "JP");
            sbData.Append("|");
            sbData.Append("lastcall" + ":" + "US");
            sbData.Append("|");
            sbData.Append("lush" + ":" + "UK");
            sbData.Append("|");
            sbData.Append("swimoutlet" + ":" + "US");
            sbData.Append("|");
            sbData.Append("tajimayaoroshi" + ":" + "JP");
            // The trailing "|" leaves an empty last element after Split, which the length check in
            // WebColMallYes skips.
            sbData.Append("|");

            return sbData.ToString();
        }

        //웹이미지테이블만들기
        public bool WebColMallYes(string sMallKind, string sMallID)
        {
            bool bYes = false;

            foreach (string Son1 in this.WebColMallList().Split('|'))
            {
                // Requiring ":" skips any element that is not a pair, so sArray always has at
                // least two parts.
                if (Son1 != null && Son1.Length > 0 && Son1.IndexOf(":") > -1)
                {
                    string[] sArray = Son1.Split(':');
                    string sprMallID = sArray[0];
                    string sprMallKind = sArray[1];

                    // Both parts must match exactly and case-sensitively. For example, a listed
                    // mall ID with MallKind "us" gives false because the list stores "US".
                    if (sMallKind.Equals(sprMallKind) && sMallID.Equals(sprMallID))
                    {
                        bYes = true;
                        break;
                    }
                }
            }

            return bYes;
        }

    }
}
