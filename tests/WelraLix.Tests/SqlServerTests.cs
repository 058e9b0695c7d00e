using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscMakeTable;
using WelraLix.velmerixMain;
using Xunit;

namespace WelraLix.Tests
{
    /// <summary>
    /// The program's own SQL through cscDB against the SQL Server stand-in.
    /// </summary>
    public class SqlServerTests
    {
        public SqlServerTests()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
        }

        [Fact]
        public void MakeTableCreatesItsTableAndIndexAndASecondRunLeavesThem()
        {
            string sTname = "cgLinkerSetAdd" + new cscAdd.cscAddCommon().GetAddNumX("0");
            string sIndexName = "ix_" + sTname + "_Sinc";
            Exec("if exists (select name from sysobjects where xtype='U' and name = '" + sTname + "') drop table [dbo].[" + sTname + "]");

            Assert.Empty(DialogAnswer.Said(() => new cscMakeTable_LinkerSetAdd().MakeTable("0")));
            Assert.True(new cscMakeTable_Common().ExistIndexCheck(sTname, sIndexName));
            Exec("insert [dbo].[" + sTname + "] (HeaderTxt, FooterTxt, MemoTxt, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)"
                + " values ('h', 'f', N'메모', convert(varchar,getdate(),112), getdate(), 'md01', convert(varchar,getdate(),112), getdate(), 'md01')");

            Assert.Empty(DialogAnswer.Said(() => new cscMakeTable_LinkerSetAdd().MakeTable("0")));
            Assert.Equal(1, Scalar("select count(*) from sysobjects where xtype = 'U' and name = '" + sTname + "'"));
            Assert.Equal(1, Scalar("select count(*) from sysindexes where name = '" + sIndexName + "'"));
            Assert.Equal("메모", Scalar("select top 1 MemoTxt from [dbo].[" + sTname + "]"));
        }

        [Fact]
        public void SheetRowsSavedByOneCallerBuildTheCategoryTreeOfAnotherOnce()
        {
            CreateCateTables();
            DataTable dt = new DataTable();
            for (int i = 0; i < 12; i++) dt.Columns.Add("c" + i);
            dt.Rows.Add("분류코드", "", "", "", "", "", "", "", "", "", "", "");
            dt.Rows.Add("10", "의류", "1", "20", "상의", "1", "30", "티셔츠", "1", "40", "반팔", "1");
            dt.Rows.Add("10", "의류", "1", "20", "상의", "1", "30", "티셔츠", "1", "41", "긴팔", "2");
            velmerixMain_Add1_CateTelsanor cate = new velmerixMain_Add1_CateTelsanor();
            ListView lvw = new ListView { CheckBoxes = true };

            string[] boxes = DialogAnswer.Said(() =>
            {
                cate.DisplayExcelTelsanorNet(dt, lvw);
                cate.UpdateExcelTelsanorNet(lvw);
                cate.UpdateTelsanorNetToCateCust();
                cate.UpdateTelsanorNetToCateCust();
            });

            Assert.Empty(boxes);
            List<string> tree = new List<string>();
            foreach (object[] row in Rows("select Ccode1+'-'+Ccode2+'-'+Ccode3+'-'+Ccode4, Depth, Cname, CustID from [dbo].cgAddCateCust order by Ccode1, Ccode2, Ccode3, Ccode4"))
                tree.Add(row[0] + " " + row[1] + " " + row[2] + " " + row[3]);
            Assert.Equal(new[] { "10-0-0-0 1 의류 welra", "10-20-0-0 2 상의 welra", "10-20-30-0 3 티셔츠 welra", "10-20-30-40 4 반팔 welra", "10-20-30-41 4 긴팔 welra" }, tree);
        }

        [Fact]
        public void AFailingStatementReachesTheCallersErrorPath()
        {
            Exec("if exists (select name from sysobjects where xtype='U' and name = 'cgAddCateTelsanor') drop table [dbo].cgAddCateTelsanor");

            string[] boxes = DialogAnswer.Said(() => new velmerixMain_Add1_CateTelsanor().InitExcelTelsanorNet());

            string box = Assert.Single(boxes);
            Assert.Contains("truncate table [dbo].cgAddCateTelsanor", box);
            Assert.Contains("Invalid object name 'cgAddCateTelsanor'", box);
        }

        static void CreateCateTables()
        {
            Exec("if exists (select name from sysobjects where xtype='U' and name = 'cgAddCateTelsanor') drop table [dbo].cgAddCateTelsanor");
            Exec("if exists (select name from sysobjects where xtype='U' and name = 'cgAddCateCust') drop table [dbo].cgAddCateCust");
            Exec("CREATE TABLE [dbo].[cgAddCateTelsanor]([Tinc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL, [ServiceID] [varchar](10) NOT NULL,"
                + " [Ccode1] [varchar](20) NOT NULL, [Ccode2] [varchar](20) NOT NULL, [Ccode3] [varchar](20) NOT NULL, [Ccode4] [varchar](20) NOT NULL,"
                + " [Cname1] [nvarchar](100) NOT NULL, [Cname2] [nvarchar](100) NOT NULL, [Cname3] [nvarchar](100) NOT NULL, [Cname4] [nvarchar](100) NOT NULL,"
                + " [Pos1] [varchar](10) NOT NULL, [Pos2] [varchar](10) NOT NULL, [Pos3] [varchar](10) NOT NULL, [Pos4] [varchar](10) NOT NULL,"
                + " [CreateDate] [smalldatetime] NOT NULL, [CreateOper] [varchar](12) NOT NULL,"
                + " CONSTRAINT [PK_cgAddCateTelsanor] PRIMARY KEY CLUSTERED ([Tinc] ASC) ON [PRIMARY]) ON [PRIMARY]");
            Exec("CREATE TABLE [dbo].[cgAddCateCust]([Cinc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL, [ServiceID] [varchar](10) NOT NULL,"
                + " [Ccode1] [varchar](20) NOT NULL, [Ccode2] [varchar](20) NOT NULL, [Ccode3] [varchar](20) NOT NULL, [Ccode4] [varchar](20) NOT NULL,"
                + " [Depth] [tinyint] NOT NULL, [Cname] [nvarchar](100) NOT NULL,"
                + " [CreateDate] [smalldatetime] NOT NULL, [CreateDate8] [char](8) NOT NULL, [CreateOper] [varchar](12) NOT NULL,"
                + " CONSTRAINT [PK_cgAddCateCust] PRIMARY KEY CLUSTERED ([Cinc] ASC) ON [PRIMARY]) ON [PRIMARY]");
        }

        static void Exec(string sql)
        {
            cscDB.cscDB db = new cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            new SqlCommand(sql, sconn).ExecuteNonQuery();
            db.Close(sconn);
        }

        static object Scalar(string sql)
        {
            cscDB.cscDB db = new cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            object v = new SqlCommand(sql, sconn).ExecuteScalar();
            db.Close(sconn);
            return v;
        }

        static List<object[]> Rows(string sql)
        {
            List<object[]> rows = new List<object[]>();
            cscDB.cscDB db = new cscDB.cscDB();
            SqlConnection sconn = db.Open("welra");
            using (SqlDataReader rdr = new SqlCommand(sql, sconn).ExecuteReader())
            {
                while (rdr.Read())
                {
                    object[] row = new object[rdr.FieldCount];
                    rdr.GetValues(row);
                    rows.Add(row);
                }
            }
            db.Close(sconn);
            return rows;
        }
    }
}
