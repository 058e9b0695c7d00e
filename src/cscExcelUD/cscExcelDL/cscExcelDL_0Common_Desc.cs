/*
 * Declares an empty class that has no fields or methods.
 */
using System.Data.OleDb;
using System.Net.Http;
using System.Net.Http.Headers;



namespace WelraLix.cscExcelUD.cscExcelDL
{
    class cscExcelDL_0Common_Desc
    {
    }
}
