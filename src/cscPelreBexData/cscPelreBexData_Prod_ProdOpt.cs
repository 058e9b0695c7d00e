/*
 * Turns an option list into a "prod_color" key holding an array of option objects. Text without ▥
 * is returned as given. Otherwise the text is split into items on ●, each item into fields on ▥,
 * and each item becomes an object of name, price and supply price.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Prod_ProdOpt
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        public string GetProdOpt(string sProdOpt)
        {
            string sProdOpt11 = sProdOpt;
            StringBuilder sbProdOpt11 = new StringBuilder();

            if (sProdOpt.IndexOf("▥") < 0)
            {
                return sProdOpt11;
            }

            sbProdOpt11.Append(@"""prod_color"":[");

            int iCnt = 0;

            foreach (string sitem in sProdOpt.Split('●'))
            {
                // Parsing stops at the first empty item, or at the first item with fewer than four
                // fields, so a trailing ● simply ends the loop.
                if (sitem == null || sitem.Length < 1) { break; }

                string[] sOpt = sitem.Split('▥');
                if (sOpt.Length < 4) { break; }

                string sOpt_Name = sOpt[0];
                string sOpt_Price = sOpt[1];
                string sOpt_Supply_Price = sOpt[2];

                // Items with an empty name or a non-numeric price are skipped and parsing goes on.
                // "Red▥1000▥900▥x●Blue▥a▥0▥y" yields only {"opt_name":"Red",
                // "opt_price":1000,"opt_supply_price":"900"}. The price is unquoted and the supply
                // price quoted.
                if ((sOpt_Name.Length > 0) && common.IsNumeric(sOpt_Price) && common.IsNumeric(sOpt_Supply_Price))
                {
                    iCnt++;
                    if (iCnt > 1) { sbProdOpt11.Append(","); }

                    sbProdOpt11.Append(@"{""opt_name"":""" + sOpt_Name + @""", ""opt_price"":" + sOpt_Price + @",""opt_supply_price"":""" + sOpt_Supply_Price + @"""}");
                }
            }

            sbProdOpt11.Append("]");

            sProdOpt11 = sbProdOpt11.ToString();

            return sProdOpt11;

        }

    }
}
