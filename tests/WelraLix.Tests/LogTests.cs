/*
 * Checks what the transfer code leaves behind. One test checks the log row and the product stamp
 * that UpdateLogTrans writes. The other checks the page text that TakeCurlValid keeps after
 * loading a URL, served from a temp file through a file URI so that nothing goes over the network.
 */
using System;
using System.IO;
using WelraLix.cscLog;
using WelraLix.cscMakeTable;
using Xunit;
using static WelraLix.Tests.FormCall;

namespace WelraLix.Tests
{
    /// <summary>
    /// What the transfer callers hand on: the transfer log (cscLog_TransMain, as the transfer
    /// classes call it after a post) on US/logus1 (7401), and the page that the finishline URL
    /// check loads.
    /// </summary>
    public class LogTests
    {
        [Fact]
        public void TransferLogKeepsTheNamePricesMemoAndStockSent()
        {
            TestDb.MakeMall("US", "logus1", new object[] { 7401, "Delta Boot", 10m, 20m });
            TestDb.Make(() => new cscMakeInitTable().InitMakeTable(7));

            // Quiet fails the test if the logging call shows any message box.
            DialogAnswer.Quiet(() => new cscLog_TransMain().UpdateLogTrans("F", "US", "logus1", "7401", "Delta Boot", "10.5", "20", "30", "40", "shop's reply", "1"));

            // The logging call must have stamped the product row's TransDate8 with an
            // eight-character value.
            Assert.Equal(8, TestDb.Row("select TransDate8 from dbo.cgProdMain_logus1_US where ProdInc = 7401")["TransDate8"].Length);
            // The mall's newest log row, by Linc, is the one just written.
            var row = TestDb.Row("select top 1 * from dbo.csLogTrans where MallID = 'logus1' order by Linc desc");
            Assert.Equal(new[] { "F", "7401", "Delta Boot", "10.5", "20", "30", "40", "shop's reply", "1" },
                new[] { row["Pkind"], row["ProdInc"], row["Pname"], row["Lprice"], row["Sprice"], row["Lrprice"], row["Srprice"], row["Memo"], row["Stock"] });
        }

        [Fact]
        public void FinishlineUrlCheckKeepsThePageItLoaded()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, "<html>finishline shoe</html>");
            cscTakeCurlValid.cscTakeCurlValid curlvalid = new cscTakeCurlValid.cscTakeCurlValid();

            Assert.True(curlvalid.TakeCurlValid("US", "finishline", new Uri(sFile).AbsoluteUri, out string sMallList));

            // The loaded HTML is read back through the private fields tcurlvalid_F and then
            // thtmlmall_F.
            Assert.Equal("<html>finishline shoe</html>", Field<string>(Field(Field(curlvalid, "tcurlvalid_F"), "thtmlmall_F"), "sDetailHtml"));
        }
    }
}
