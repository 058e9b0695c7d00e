using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WelraLix.cscMakeTable;

namespace WelraLix.Tests
{
    /// <summary>
    /// The database of the tests (the SQL Server stand-in, one per test run, shared by every test
    /// class): tables made by the program's own makers (src/cscMakeTable), as the start and mall
    /// registration leave them; rows of each class under malls of its own.
    /// </summary>
    static class TestDb
    {
        /// <summary>
        /// The stand-in started, the account signed in, and the tables of every start made
        /// (cscMakeInitTable steps 1 to 4: shops, categories, price settings).
        /// </summary>
        public static void Start()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            DialogAnswer.Quiet(() =>
            {
                cscMakeInitTable init = new cscMakeInitTable();
                for (int i = 1; i <= 4; i++)
                {
                    init.InitMakeTable(i);
                }
            });
        }

        /// <summary>
        /// Registers the mall (cgQueryMall) and makes its product tables as the start does for
        /// every shop (cgProd/Price/Color/Size/Still/StoryMain, emptied); then the rows
        /// (ProdInc, PnameD, Lprice, Sprice) of cgProdMain.
        /// </summary>
        public static void MakeMall(string sKind, string sMallID, params object[][] aoProd)
        {
            Start();
            string sX = new cscCommon.cscMallID().GetMallKindID(sKind, sMallID);
            Exec("delete from dbo.cgQueryMall where MallKind = '" + sKind + "' and MallID = '" + sMallID + "'");
            Exec("insert dbo.cgQueryMall (CustID, MallKind, MallID, CreateDate8, CreateDate, CreateOper) values ('welra', '" + sKind + "', '" + sMallID + "', '20260101', getdate(), 'test')");
            Make(() =>
            {
                new cscMakeTable_Prod().MakeTable("F", sKind, sMallID);
                new cscMakeTable_Price().MakeTable("F", sKind, sMallID);
                new cscMakeTable_Color().MakeTable("F", sKind, sMallID);
                new cscMakeTable_Size().MakeTable("F", sKind, sMallID);
                new cscMakeTable_Still().MakeTable("F", sKind, sMallID);
                new cscMakeTable_Story().MakeTable("F", sKind, sMallID);
            });
            foreach (string sT in new[] { "cgProdMain", "cgPriceMain", "cgColorMain", "cgSizeMain", "cgStillMain", "cgStoryMain" })
            {
                Exec("delete from dbo." + sT + sX);
            }
            foreach (object[] ao in aoProd)
            {
                Exec("insert dbo.cgProdMain" + sX + " (ProdInc, CustID, MallKind, MallID, PnameD, Brand, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, CreateDate8)"
                    + " values (" + ao[0] + ", 'welra', '" + sKind + "', '" + sMallID + "', '" + ao[1] + "', 'Brandy', 'SKU" + ao[0] + "', 'http://shop.example/p/" + ao[0] + "',"
                    + " 'http://shop.example/i/" + ao[0] + ".jpg', " + ao[2] + ", " + ao[3] + ", '10', '1010', '20260102')");
            }
        }

        /// <summary>
        /// Runs table makers (a maker skips a table of the list read at the start, so the list is
        /// read again first); a message box on the way fails the test.
        /// </summary>
        public static void Make(Action act)
        {
            DialogAnswer.Quiet(() =>
            {
                new cscMakeInitTable().InitMakeTable(1);
                act();
            });
        }

        public static void Exec(string sqlString)
        {
            cscDB.cscDB db = new cscDB.cscDB();
            using (SqlConnection sconn = db.Open("welra"))
            {
                new SqlCommand(sqlString, sconn).ExecuteNonQuery();
            }
        }

        public static object Value(string sqlString)
        {
            cscDB.cscDB db = new cscDB.cscDB();
            using (SqlConnection sconn = db.Open("welra"))
            {
                return new SqlCommand(sqlString, sconn).ExecuteScalar();
            }
        }

        public static int Scalar(string sqlString)
        {
            return Convert.ToInt32(Value(sqlString));
        }

        /// <summary>The first row of the statement: column name to its text, trimmed (empty when there is none).</summary>
        public static Dictionary<string, string> Row(string sqlString)
        {
            List<Dictionary<string, string>> rows = Rows(sqlString);
            return rows.Count > 0 ? rows[0] : new Dictionary<string, string>();
        }

        /// <summary>Every row of the statement, each as Row gives it.</summary>
        public static List<Dictionary<string, string>> Rows(string sqlString)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            cscDB.cscDB db = new cscDB.cscDB();
            using (SqlConnection sconn = db.Open("welra"))
            using (SqlDataReader rdr = new SqlCommand(sqlString, sconn).ExecuteReader())
            {
                while (rdr.Read())
                {
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        row[rdr.GetName(i)] = rdr[i].ToString().Trim();
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
