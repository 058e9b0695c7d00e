/*
 * Runs the sync's database steps against SQL Server, prepared by TestDb.Start in the constructor.
 * xUnit builds a new instance for each test, so each test gets its own mall ID, "c4" plus eight
 * hex characters of a new GUID. That keeps the tables built by the program's own makers private to
 * the test. MakeProductTables seeds product 7 with a product row and three sizes, one of them
 * deleted; most tests build on that seed. The rest cover the LG save, the result write-back and
 * the account settings row. Two transfer paths end the file: one failing, one whose HTTP post is
 * captured by a loopback proxy. Exec, Row and Value come from TestDb through the static using.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WelraLix.cscSyncTrans;
using Xunit;
using static WelraLix.Tests.TestDb;

namespace WelraLix.Tests
{
    /// <summary>
    /// Against the database (needs the SQL Server stand-in): the transfer values that the
    /// sync reads from the product tables and the account's settings row, each with and without
    /// its row; and what a transfer reports or posts. Every test makes its tables (through the
    /// program's makers) for a mall of its own.
    /// </summary>
    public class SyncDbTests
    {
        private readonly cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        /// <summary>
        /// Ten characters in all; table names such as cgProdMain_&lt;id&gt;_US are built from it,
        /// so tests do not share product tables.
        /// </summary>
        private readonly string sMallID = "c4" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public SyncDbTests()
        {
            // Runs before every test, because xUnit builds the class once per test.
            TestDb.Start();
        }

        private void MakeProductTables()
        {
            TestDb.Make(() =>
            {
                new cscMakeTable.cscMakeTable_Prod().MakeTable("F", "US", sMallID);
                new cscMakeTable.cscMakeTable_Size().MakeTable("F", "US", sMallID);
            });
            // TransDate8 starts empty, so a later test can check that a result write fills it.
            // Nation holds the "CT:0.6" part that GetTransValue copies into the device info.
            Exec("insert [dbo].cgProdMain_" + sMallID + "_US (ProdInc, Brand, PnameD, Nation, TransYes, TransDate8, TransDate)"
               + " values (7, 'Nike', 'Air Max', 'USD:1.0|CT:0.6|', 0, '', getdate())");
            // S and M are live sizes.
            Exec("insert [dbo].cgSizeMain_" + sMallID + "_US (ProdInc, SizeTxt, DeleteYes) values (7, 'S', 0)");
            Exec("insert [dbo].cgSizeMain_" + sMallID + "_US (ProdInc, SizeTxt, DeleteYes) values (7, 'M', 0)");
            // L is marked deleted and must not be counted, so the option count read for product 7
            // is 2.
            Exec("insert [dbo].cgSizeMain_" + sMallID + "_US (ProdInc, SizeTxt, DeleteYes) values (7, 'L', 1)");
        }

        [Fact]
        public void TransValueTakesNameBrandAndOptionCountFromTheProductRow()
        {
            MakeProductTables();
            string sCustID, sNation, sDevInfo, sSizeLength, sBrand, sPname;
            // Weight "1.2" becomes "W:1.2|", CT comes from the row's Nation, and "SP:110|" carries
            // the last of the four price arguments. The option count is 2 because the deleted size
            // is skipped.
            synctranscommon.GetTransValue("US", sMallID, "7", "", "", "", "", "", "", "", "90", "100", "120", "110",
                "", "", "1.2", true, out sCustID, out sNation, out sDevInfo, out sSizeLength, out sBrand, out sPname);
            Assert.Equal("welra", sCustID);
            Assert.Equal("Nike|Air Max|2", sBrand + "|" + sPname + "|" + sSizeLength);
            Assert.Equal("USD:1.0|CT:0.6|", sNation);
            Assert.Equal("W:1.2|CT:0.6|SP:110|", sDevInfo);

            // A passed brand and name win over the row's.
            synctranscommon.GetTransValue("US", sMallID, "7", "", "", "", "", "KR", "", "", "90", "100", "120", "110",
                "Adidas", "Run", "1.2", false, out sCustID, out sNation, out sDevInfo, out sSizeLength, out sBrand, out sPname);
            // With the flag false and "KR" passed as the nation, the device info holds only the
            // weight part.
            Assert.Equal("Adidas|Run|KR|W:1.2|", sBrand + "|" + sPname + "|" + sNation + "|" + sDevInfo);
        }

        [Fact]
        public void TransValueWithoutProductRowKeepsThePassedValues()
        {
            MakeProductTables();
            string sCustID, sNation, sDevInfo, sSizeLength, sBrand, sPname;
            synctranscommon.GetTransValue("US", sMallID, "8", "", "", "", "", "", "", "90", "100", "120", "110",
                "", "Name", "", false, out sCustID, out sNation, out sDevInfo, out sSizeLength, out sBrand, out sPname);
            // No row exists for product 8: the passed name is kept, the option count is 0, the
            // nation is empty and the device info is a bare "W:".
            Assert.Equal("|Name|0||W:|", sBrand + "|" + sPname + "|" + sSizeLength + "|" + sNation + "|" + sDevInfo);
        }

        /// <summary>
        /// The LG product save binds its values as parameters: a name and a description with an
        /// apostrophe are stored as given.
        /// </summary>
        [Fact]
        public void LGSaveStoresAnApostropheAsGiven()
        {
            string sAddNum = new cscAdd.cscAddNum().GetAddNumPostLG();
            // The table name is built the same way the save builds it: "cgLGMain", then a piece
            // derived from the add number, then the mall's kind ID.
            string sTname = "cgLGMain" + new cscAdd.cscAddCommon().GetAddTnameX(sAddNum) + new cscCommon.cscMallID().GetMallKindID("US", sMallID);
            TestDb.Make(() => new cscMakeTable.cscMakeTable_QuaneZoMain().MakeTable(sAddNum, "US", sMallID));
            string sQuery;
            DialogAnswer.Quiet(() => new cscQuaneZo.cscQuaneZo_Save_Main().SaveQueryProd(sAddNum, "US", sMallID, "7", "F",
                "1", "0", "", "0", "", "", "", "Men's Shoe", "",
                "", "", "", "", "",
                "", "", "", "", "", "", "",
                "", "0", "0", "0",
                "", "", "", "", "", "0", "Tom's pick", "", "", "", "", "",
                "",
                "", "", "", "", "", "", "", "", false, out sQuery));
            // Reads the stored row back to check both apostrophes arrived unchanged.
            var row = Row("select ProductName, ProductDesc from [dbo].[" + sTname + "] where ProdInc = 7");
            Assert.Equal("Men's Shoe|Tom's pick", row["ProductName"] + "|" + row["ProductDesc"]);
        }

        [Fact]
        public void SendResultIsWrittenToTheProductRowOnly()
        {
            MakeProductTables();
            synctranscommon.UpdateTransYes_To_ProdMain("US", sMallID, "7", "1");
            // Product 9 has no row; the update must not create one, so the count below stays 1.
            synctranscommon.UpdateTransYes_To_ProdMain("US", sMallID, "9", "1");
            // A later call with "done" leaves the stored TransYes at 1.
            synctranscommon.UpdateTransYes_To_ProdMain("US", sMallID, "7", "done");
            Assert.Equal("1", Value("select TransYes from [dbo].cgProdMain_" + sMallID + "_US where ProdInc = 7").ToString());
            Assert.Equal("1", Value("select count(*) from [dbo].cgProdMain_" + sMallID + "_US").ToString());
            // TransDate8 was seeded empty, so eight trimmed characters show the write-back filled
            // it.
            Assert.Equal(8, Value("select TransDate8 from [dbo].cgProdMain_" + sMallID + "_US where ProdInc = 7").ToString().Trim().Length);
        }

        [Fact]
        public void AccountSettingsComeFromItsLiveCustSetRow()
        {
            var vari = new cscVari.cscVari();
            // csCustSet is not per mall, so the account's rows are cleared first and again at the
            // end.
            Exec("delete from [dbo].csCustSet where CustID = 'welra'");
            // With no row at all, the URL getter returns an empty string.
            Assert.Equal("", vari.GetCustSetMyShopUrlMain());

            Exec("insert [dbo].csCustSet (CustID, MyShopID, MyShopKey, MyShopUrlMain, MyShopUrlImg, MyCafeID, MyCafeKey, MyCafeServiceType, MyCafeImgUrl, TransKind, DeleteYes)"
               + " values ('welra', 'id', 'key0', 'http://127.0.0.1/old/', '', 'cafe', 'auth', 'A', '', '', 1)");
            // A row with DeleteYes 1 is ignored, so the result is still empty.
            Assert.Equal("", vari.GetCustSetMyShopUrlMain());

            Exec("insert [dbo].csCustSet (CustID, MyShopID, MyShopKey, MyShopUrlMain, MyShopUrlImg, MyCafeID, MyCafeKey, MyCafeServiceType, MyCafeImgUrl, TransKind, DeleteYes)"
               + " values ('welra', 'id', 'key1', 'http://127.0.0.1/shop/', 'http://127.0.0.1/img/', 'cafe', 'auth', 'A', '', 'BlueRibbon', 0)");
            // Only the live row with DeleteYes 0 supplies the settings, including key1 and the
            // transfer kind.
            Assert.Equal("http://127.0.0.1/shop/", vari.GetCustSetMyShopUrlMain());
            Assert.Equal("key1|cafe|auth|BlueRibbon", vari.GetCustSetMyShopKey() + "|" + vari.GetMyCafeSetCafeMallID()
                         + "|" + vari.GetMyCafeSetAuthCode() + "|" + vari.GetCustSetTransKind());
            Exec("delete from [dbo].csCustSet where CustID = 'welra'");
        }

        [Fact]
        public void GbbTransferThatFailsIsNotReportedAsCompleted()
        {
            // The database has no cgcSyncTransGBB_Update_Trans, so the update fails.
            string sList = null;
            // DialogAnswer.Said runs the transfer and returns the texts of the message boxes it
            // showed; exactly one is expected.
            string[] asBox = DialogAnswer.Said(() => new cscSyncTransGBB().TransGBB("US", sMallID, "7", out sList));
            Assert.Single(asBox);
            // The report line names product, nation and mall, followed by the error marker and a
            // newline, instead of a completion line.
            Assert.StartsWith("상품코드:7:US:" + sMallID + "-전송오류\n", sList);
        }

        /// <summary>
        /// The detail page puts the zoom images of the colours in one img src: each colour's image
        /// gets a tag of its own, in both the product and the stock copy.
        /// </summary>
        [Fact]
        public void DetailPageShowsEveryColourZoomImageInATagOfItsOwn()
        {
            TestDb.Make(() =>
            {
                new cscMakeTable.cscMakeTable_Color().MakeTable("F", "US", sMallID);
                new cscMakeTable.cscMakeTable_Color().MakeTable("S", "US", sMallID);
            });
            // Each string is a table name plus its key column: ProdInc for the product table,
            // Pcode for the stock table. The inserts below complete the column list.
            foreach (string sT in new[] { "cgColorMain_" + sMallID + "_US (ProdInc", "cgColorStock_" + sMallID + "_US (Pcode" })
            {
                Exec("insert [dbo]." + sT + ", ColorTxt, Zimg1, DeleteYes) values (7, 'Red', 'http://img/r.jpg', 0)");
                Exec("insert [dbo]." + sT + ", ColorTxt, Zimg1, DeleteYes) values (7, 'Blue', 'http://img/b.jpg', 0)");
            }
            string sTags = "<img src = 'http://img/r.jpg' width ='500' align = 'center'><br><img src = 'http://img/b.jpg' width ='500' align = 'center'>";
            // GetZimg1 returns the first URL, a closing tag fragment, a "<br>" and the opening of
            // the next tag, so wrapping it in one outer tag yields one tag per colour.
            Assert.Equal(sTags, "<img src = '" + new cscSyncTransPostTelsanorTVSave().GetZimg1("US", sMallID, "7") + "' width ='500' align = 'center'>");
            Assert.Equal(sTags, "<img src = '" + new cscSyncStock.cscSyncStockTransPostTelsanorTVSave().GetZimg1("US", sMallID, "7") + "' width ='500' align = 'center'>");
        }

        [Fact]
        public void MangoTransferPostsTheMallKindMallIdAndProductNumber()
        {
            // A proxy on 127.0.0.1 takes the post and keeps its body.
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            IWebProxy proxyOld = WebRequest.DefaultWebProxy;
            // Pointing the default proxy at the listener sends the transfer's web request here;
            // the old proxy is restored in finally.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)tcp.LocalEndpoint).Port);
            string sBody = null;
            // A minimal HTTP server: it reads header lines up to the blank one, then reads exactly
            // Content-Length characters of body.
            Thread th = new Thread(() =>
            {
                using (TcpClient client = tcp.AcceptTcpClient())
                using (NetworkStream ns = client.GetStream())
                {
                    StreamReader rdr = new StreamReader(ns, Encoding.ASCII);
                    int iLen = 0;
                    for (string s = rdr.ReadLine(); s.Length > 0; s = rdr.ReadLine())
                    {
                        // 15 is the length of "Content-Length:", so the rest of the line is the
                        // number.
                        if (s.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) iLen = int.Parse(s.Substring(15).Trim());
                    }
                    char[] ac = new char[iLen];
                    // Read may return fewer characters than asked, so the loop advances by what
                    // was read until the body is complete.
                    for (int i = 0; i < iLen; i += rdr.Read(ac, i, iLen - i)) { }
                    sBody = new string(ac);
                    // A 200 reply with "Connection: close" lets the transfer finish its request.
                    byte[] ab = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
                    ns.Write(ab, 0, ab.Length);
                }
            }) { IsBackground = true };
            th.Start();
            try
            {
                string sList;
                new cscSyncTransGaldario_Backup().TransExcuteMango("US", sMallID, "7", out sList);
                // Waits up to ten seconds for the captured body before asserting.
                th.Join(10000);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxyOld;
                tcp.Stop();
            }
            // The body must be form-encoded with exactly the mall kind, mall ID and product
            // number.
            Assert.Equal("MallKind=US&MallID=" + sMallID + "&ProdInc=7", sBody);
        }
    }
}
