/*
 * Runs the program's start-up table building against the database and checks the result. It covers
 * a first start that must create the fixed tables and indexes and end on the main window, and a
 * second start that must change nothing. It also covers a shop added to cgQueryMall getting its
 * tables on the next start, an essay index being remade only where missing, a missing column being
 * added to an older table, and the per-store detail table. RunStart drives the real start through
 * the message loop, while RunSteps calls the ten steps directly. The database is queried through
 * sysobjects and sysindexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraLix;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscMakeTable;
using Xunit;
using static WelraLix.Tests.TestDb;

namespace WelraLix.Tests
{
    /// <summary>
    /// The start builds the database: csfInitEssay runs cscMakeInitTable's steps, then the window
    /// opens. Database tests: they need the SQL Server stand-in.
    /// </summary>
    public class InitTableTests
    {
        /// <summary>
        /// The tables that every start makes, whatever shops there are.
        /// </summary>
        static List<string> FixedTables()
        {
            cscAddCommon addcommon = new cscAddCommon();
            cscAddNum addnum = new cscAddNum();
            // The NH and CBT table names carry a suffix built from the program's numbers, so the
            // expected names are built the same way.
            string sNH = addcommon.GetAddTnameX(addnum.GetAddNumPostNH());
            string sCBT = addcommon.GetAddTnameX(addnum.GetAddNumPostCBT());
            return new List<string> {
                "cgQueryMall", "cgAddMall", "vwcgPriceCate", "cgConfigCateCode",
                "cgPriceProd", "cgPriceProdWeight", "cgPriceProfitM", "cgPriceResultDetail",
                "cgPriceSaleKeyword", "cgPriceSaleMain", "cgPriceShipping", "cgPriceWeight",
                "cgNHConfig", "cgNHDeliFeeCate", "cgNHDeliFeeWeight", "cgNHMall" + sNH, "cgNHProtMall",
                "cgLinkerFormat" + sNH, "csLogTrans_NHCustMall", "cgCBTFormat" + sCBT,
                "cgBestProd", "cgImgRemoveMall", "cgOptCode", "cgOptCode3", "cgOptCode4" };
        }

        /// <summary>
        /// The tables that a shop of cgQueryMall gets.
        /// </summary>
        static List<string> ShopTables(string sMallKind, string sMallID)
        {
            string sLoginID = new cscLogin().GetLoginID();
            string sKindID = new cscMallID().GetMallKindID(sMallKind, sMallID);
            cscAddCommon addcommon = new cscAddCommon();
            cscAddNum addnum = new cscAddNum();
            string sNH = addcommon.GetAddTnameX(addnum.GetAddNumPostNH());
            string sCBT = addcommon.GetAddTnameX(addnum.GetAddNumPostCBT());
            List<string> ls = new List<string>();
            // Six kinds, each with a Main and a Stock table: 12 names, then 7 more below, 19 in
            // all for one shop.
            foreach (string sName in new[] { "Prod", "Price", "Color", "Size", "Still", "Story" })
            {
                // Per-shop tables end in the mall kind/ID suffix from GetMallKindID. The NH and
                // CBT names also put their number suffix before it.
                ls.Add("cg" + sName + "Main" + sKindID);
                ls.Add("cg" + sName + "Stock" + sKindID);
            }
            ls.AddRange(new[] { "cgAPIMall" + sKindID, "cgWebCol" + sKindID, "cgNHMain" + sNH + sKindID,
                "cgNHStock" + sNH + sKindID, "csNHSum_" + sLoginID + sKindID, "csNHMain_" + sLoginID + sKindID,
                "cgCBTMain" + sCBT + sKindID });
            return ls;
        }

        [Fact]
        public void FirstStartCreatesTheTablesAndIndexesThenOpensTheWindow()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            foreach (string sTname in FixedTables())
            {
                // The fixed tables are dropped first, so the start under test must create each
                // one.
                Exec("if exists (select name from sysobjects where xtype = 'U' and name = '" + sTname + "') drop table [dbo].[" + sTname + "]");
            }

            Form form = RunStart();

            // The window that follows csfInitEssay is expected to be csfWel.
            Assert.IsType<csfWel>(form);
            foreach (string sTname in FixedTables())
            {
                Assert.True(TableExists(sTname), sTname);
            }
            Assert.True(IndexExists("cgQueryMall", "ix_cgQueryMall_MallKindMallID"), "ix_cgQueryMall_MallKindMallID");
            Assert.True(IndexExists("cgBestProd", "ix_cgBestProd_BID"), "ix_cgBestProd_BID");
            Assert.True(IndexExists("cgNHConfig", "ix_cgNHConfig_Cinc"), "ix_cgNHConfig_Cinc");
        }

        [Fact]
        public void SecondStartLeavesTablesIndexesAndRowsAsTheyWere()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            // A first run makes sure every table exists, so the snapshot below is of a built
            // database.
            RunSteps();
            Exec("insert [dbo].cgBestProd (CustID, BID, MallKind, MallID, ProdInc, PnameD, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4,"
                + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)"
                + " values ('welra', 'b1', 'US', 'shop', 7, 'p', '', '', '', 0, 0, '', '', '', '', '20260101', getdate(), 'test', '20260101', getdate(), 'test')");
            // The ProdInc comes from the clock and is kept below one million.
            Exec("insert [dbo].cgPriceProd (ProdInc, CustID, Prate) values (" + (DateTime.Now.Ticks % 1000000) + ", 'welra', 1.2)");
            string sBefore = Snapshot();

            RunSteps();

            // The table and index names and both row counts must come out the same after the
            // second run.
            Assert.Equal(sBefore, Snapshot());
        }

        [Fact]
        public void ShopOfQueryMallGetsItsTablesAtTheNextStart()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            // The first run builds the fixed tables, including cgQueryMall, before a shop row is
            // inserted into it.
            RunSteps();
            Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID) values ('welra', 'US', 'initshopa')");

            RunSteps();

            foreach (string sTname in ShopTables("US", "initshopa"))
            {
                Assert.True(TableExists(sTname), sTname);
            }
            // initshopb was never added to cgQueryMall, so none of its tables may exist.
            // DoesNotContain with a predicate passes only when no name satisfies TableExists.
            Assert.DoesNotContain(ShopTables("US", "initshopb"), TableExists);
            string sProdMain = "cgProdMain" + new cscMallID().GetMallKindID("US", "initshopa");
            // The new shop's product table also gets its category index, named after the table.
            Assert.True(IndexExists(sProdMain, "ix_" + sProdMain + "_Ccode"));
        }

        /// <summary>
        /// The essay tables of two shops carry indexes of the same names: each is looked for on its
        /// own table, made when missing there, and left when present.
        /// </summary>
        [Fact]
        public void EssayIndexIsMadeOnEachShopTableOnlyWhenMissing()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            RunSteps();
            Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID) values ('welra', 'KR', 'essay1')");
            Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID) values ('welra', 'KR', 'essay2')");
            string sT1 = "cgEssayMain" + new cscMallID().GetMallKindID("KR", "essay1");
            string sT2 = "cgEssayMain" + new cscMallID().GetMallKindID("KR", "essay2");
            // One instance serves both calls, so the second call runs on the same object as the
            // first.
            cscMakeInitTable makeinittable = new cscMakeInitTable();

            DialogAnswer.Quiet(makeinittable.InitMakeTableEssay);
            Assert.True(TableExists("cgEssayForm"));
            Assert.True(IndexExists(sT1, "ix_cgEssayMain_Pname"));
            Assert.True(IndexExists(sT2, "ix_cgEssayMain_Pname"));

            // The index is dropped on the second shop only. The second call must remake it there
            // and keep the first one.
            Exec("drop index ix_cgEssayMain_Pname on [dbo].[" + sT2 + "]");
            DialogAnswer.Quiet(makeinittable.InitMakeTableEssay);
            Assert.True(IndexExists(sT1, "ix_cgEssayMain_Pname"));
            Assert.True(IndexExists(sT2, "ix_cgEssayMain_Pname"));
        }

        /// <summary>
        /// A shop's cgNHMain of an older version lacks CMVer: the start adds it, empty for the rows there.
        /// </summary>
        [Fact]
        public void StartAddsTheMissingColumnToAnOlderTableAndKeepsItsRows()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            RunSteps();
            string sNHMain = "cgNHMain" + new cscAddCommon().GetAddTnameX(new cscAddNum().GetAddNumPostNH())
                + new cscMallID().GetMallKindID("US", "oldshop");
            // The table of this name is replaced by one that has no CMVer column.
            Exec("if exists (select name from sysobjects where xtype = 'U' and name = '" + sNHMain + "') drop table [dbo].[" + sNHMain + "]");
            Exec("create table [dbo].[" + sNHMain + "] ([Ninc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL,"
                + " [MallKind] [varchar](10) NOT NULL, [MallID] [varchar](30) NOT NULL, [ProdInc] [bigint] NOT NULL)");
            Exec("insert [dbo].[" + sNHMain + "] (CustID, MallKind, MallID, ProdInc) values ('welra', 'US', 'oldshop', 11)");
            Exec("insert [dbo].cgQueryMall (CustID, MallKind, MallID) values ('welra', 'US', 'oldshop')");

            RunSteps();

            // ToString turns a database null into an empty string too, so either an empty value or
            // a null in the added column passes.
            Assert.Equal("", Value("select CMVer from [dbo].[" + sNHMain + "] where ProdInc = 11").ToString());
        }

        /// <summary>
        /// The product-detail initialiser makes cgLazaMain of each store of the list (mall ID in
        /// column 1, mall kind in column 6).
        /// </summary>
        [Fact]
        public void LazaMainInitMakesTheDetailTableOfEachListedStore()
        {
            SqlServerStandIn.EnsureStarted();
            Program.SignIn();
            ListView lvwMall = new ListView();
            // Seven subitems, so index 1 holds the mall ID and index 6 the kind.
            lvwMall.Items.Add(new ListViewItem(new[] { "", "lazashop", "", "", "", "", "US" }));

            DialogAnswer.Quiet(() => new cscMakeTable_LazaMain_Init().MakeTableCommon(lvwMall));

            Assert.True(TableExists("cgLazaMain" + new cscMallID().GetMallKindID("US", "lazashop")));
        }

        /// <summary>
        /// The start as Main runs it, until the window that follows csfInitEssay is shown; that
        /// window is closed and returned. A message box met on the way fails the test.
        /// </summary>
        static Form RunStart()
        {
            // The step counter is static. It is reset so the start begins at its first step even
            // after another test has run it.
            csfInitEssay.piIndex = 0;
            // Empty settings and no arguments are passed, so the start runs as a plain launch.
            ApplicationContext context = Program.StartContext(string.Empty, new string[0]);
            Form shown = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Polling every 50 ms, the timer waits until the main form is something other
                    // than csfInitEssay and is visible. Closing that form ends Application.Run.
                    if (context.MainForm is csfInitEssay == false && context.MainForm.Visible)
                    {
                        timer.Stop();
                        shown = context.MainForm;
                        shown.Close();
                    }
                };
                timer.Start();
                DialogAnswer.Quiet(() => Application.Run(context));
            }
            return shown;
        }

        /// <summary>
        /// The ten steps of the start, as csfInitEssay's timer calls them.
        /// </summary>
        static void RunSteps()
        {
            cscMakeInitTable makeinittable = new cscMakeInitTable();
            DialogAnswer.Quiet(() =>
            {
                for (int i = 1; i <= 10; i++)
                {
                    // The steps run in their order, 1 to 10, since later steps may rely on tables
                    // made by earlier ones.
                    makeinittable.InitMakeTable(i);
                }
            });
        }

        static string Snapshot()
        {
            // The left join keeps tables with no index, with an empty index name. The ordering
            // makes two snapshots comparable line by line.
            List<string> ls = Rows("select t=o.name, i=isnull(i.name, '') from sysobjects o left outer join sysindexes i on i.id = o.id"
                + " where o.xtype = 'U' order by o.name, i.name").Select(r => r["t"] + "." + r["i"]).ToList();
            ls.Add(Value("select count(*) from [dbo].cgBestProd").ToString());
            ls.Add(Value("select count(*) from [dbo].cgPriceProd").ToString());
            return string.Join("\n", ls);
        }

        static bool TableExists(string sTname)
        {
            // xtype 'U' limits the match to user tables.
            return Scalar("select count(*) from sysobjects where xtype = 'U' and name = '" + sTname + "'") > 0;
        }

        static bool IndexExists(string sTname, string sIndexName)
        {
            // The index is looked for on the named table only, so indexes of the same name on
            // other tables do not count.
            return Scalar("select count(*) from sysindexes i inner join sysobjects o on i.id = o.id"
                + " where o.name = '" + sTname + "' and i.name = '" + sIndexName + "'") > 0;
        }
    }
}
