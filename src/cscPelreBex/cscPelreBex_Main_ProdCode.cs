/*
 * Rewrites the product code for login IDs starting with one prefix, and for every other login
 * leaves the ref value as passed.
 */
using System;
using WelraLix.cscCommon;
using WelraLix.cscCustSet;
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscVari;
using WelraLix.cscTakeCommon;

using WelraLix.cscDB;
using System.Runtime.InteropServices;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdCode
    {
        cscLogin login = new cscLogin();

        public void GetProdCode(string sProdInc, ref string sProdCode)
        {
            if (login.GetLoginID().StartsWith("custecho"))
            {
                string sProdNoadd = "bkbk01";

                // With sProdInc "123", this produces "jm_bkbk01_123".
                sProdCode = "jm_" + sProdNoadd + "_" + sProdInc;
            }
        }
    }
}
