/*
 * Decides per login whether product-name replacement applies, and rewrites a product name using
 * the rules in the shared list cscVari.galPnameReplace. Each rule is stored as mall kind|mall
 * ID|source|target.
 */
using System;
using System.Windows.Forms;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscReplace
{
    class cscReplace_Data_Pname
    {
        cscLogin login = new cscLogin();


        /// <summary>
        /// Returns true only when the login ID starts with a fixed prefix; the mall arguments are
        /// not used.
        /// </summary>
        public bool PnameReplaceYes(string sMallKind, string sMallID)
        {
            bool bResult = false;
            string sLoginID = login.GetLoginID();

            if (sLoginID.StartsWith("shoplambda") == true)
            {
                bResult = true;
            }

            return bResult;
        }

        //상품명변경
        public void GetPnameReplace_Result(string sMallKind, string sMallID, ref string sPnameD)
        {
            // Rules run in list order, each on the result of the one before. Only rules for the
            // given mall kind and mall ID apply.
            foreach (string value in cscVari.cscVari.galPnameReplace)
            {
                if (value != null)
                {
                    if (value.Length >= 1)
                    {
                        string[] sPnameReplace_Item = value.Split('|');
                        if (sPnameReplace_Item.Length >= 4)
                        {
                            string sMK = sPnameReplace_Item[0];
                            string sMI = sPnameReplace_Item[1];
                            string sPname = sPnameReplace_Item[2];
                            string sPname_Final = sPnameReplace_Item[3];

                            if ((sMK.Equals(sMallKind) == true) && (sMI.Equals(sMallID) == true))
                            {
                                if (sPname.Length >= 1)
                                {
                                    // "[B]" and "[]" in a rule's texts are turned into spaces
                                    // before matching.
                                    sPname = sPname.Replace("[B]", " ");
                                    sPname = sPname.Replace("[]", " ");

                                    sPname_Final = sPname_Final.Replace("[B]", " ");
                                    sPname_Final = sPname_Final.Replace("[]", " ");

                                    string sPnameD_Upper = sPnameD.ToUpper();
                                    string sPname_Upper = sPname.ToUpper();
                                    string sPname_Final_Upper = sPname_Final.ToUpper();
                                    // Matching ignores case. On a match, the whole name is
                                    // replaced by its upper-case form with the target put in, so
                                    // "Blue Shirt" with the rule shirt→tee becomes "BLUE TEE".
                                    if (sPnameD_Upper.IndexOf(sPname_Upper) > -1)
                                    {
                                        sPnameD = sPnameD_Upper.Replace(sPname_Upper, sPname_Final_Upper);
                                    }

                                }
                            }

                        }

                    }
                }

            }

            //예외값 변경 
            sPnameD = sPnameD.Replace("[B]", " ");
            sPnameD = sPnameD.Replace("[b]", " ");

            // Runs of spaces are shortened in three passes. Five spaces become two after the first
            // pass and one after the last.
            sPnameD = sPnameD.Replace("    ", " ");
            sPnameD = sPnameD.Replace("   ", " ");
            sPnameD = sPnameD.Replace("  ", " ");
        }

       


    }
}
