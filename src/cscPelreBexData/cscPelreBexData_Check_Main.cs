/*
 * Builds an SQL condition fragment requiring 24 columns under the table alias n to be non-empty.
 * Each part begins with " and ", so the fragment must be appended after an existing WHERE
 * condition in a query that defines the alias n. In SQL, "<> ''" is not true for NULL, so rows
 * with NULL in any of these columns are excluded as well as rows with empty strings.
 */
namespace WelraLix.cscPelreBexData
{
    using System.Text;

    internal class cscPelreBexData_Check_Main
    {
        /// <summary>
        /// The string is fixed and contains no parameters, so it is the same on every call.
        /// </summary>
        public string GetCheckFilter()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" and n.ProdSellerID <> ''");
            builder.Append(" and n.ProdCode <> ''");
            builder.Append(" and n.ProdName <> ''");
            builder.Append(" and n.ProdNameOrg <> ''");
            builder.Append(" and n.ProdUrl <> ''");
            builder.Append(" and n.ProdBrand <> ''");
            builder.Append(" and n.PBrand <> ''");
            builder.Append(" and n.ProdPriceType <> ''");
            builder.Append(" and n.ProdImgLink <> ''");
            builder.Append(" and n.ProdCategory <> ''");
            builder.Append(" and n.ProdOptName <> ''");
            builder.Append(" and n.SendProdCode <> ''");
            builder.Append(" and n.ProdLinkageCate <> ''");
            builder.Append(" and n.ProdCateName1 <> ''");
            builder.Append(" and n.ProdCateName2 <> ''");
            builder.Append(" and n.ProdCateCode1 <> ''");
            builder.Append(" and n.ProdCateCode2 <> ''");
            builder.Append(" and n.ProdCateCode3 <> ''");
            builder.Append(" and n.ProdCateCode4 <> ''");
            builder.Append(" and n.ProdCondition <> ''");
            builder.Append(" and n.ProdOrigin <> ''");
            builder.Append(" and n.ProdDealrID <> ''");
            builder.Append(" and n.ProdLinkageID <> ''");
            builder.Append(" and n.ProdOptType <> ''");
            return builder.ToString();
        }
    }
}
